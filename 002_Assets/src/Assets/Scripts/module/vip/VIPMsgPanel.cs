/*
 * Builds the VIP tab inside BuyVipWindow. It shows a header with the current level sprite and a
 * remaining-time countdown, an experience bar, a vertical list of level buttons, and one hidden
 * detail panel for each entry of BuyVipWindow.instance.vipList. A button click shows the matching
 * panel by comparing object names of the form "VIP" plus a number. Pressing a perk icon shows one
 * shared tooltip whose text comes from IconAddTips. The countdown takes remainTime and subtracts
 * 60 for each tick counted in the static updateTimerCount, so ressetTime or ResetVipMsg must be
 * called to restart it from new data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class VIPMsgPanel : BasePanel
{

    /// <summary>
    /// 底图
    /// </summary>
    private UISprite ContentBG;
    /// <summary>
    /// vip信息板块
    /// </summary>
    private GameObject vipUI;
    private UISprite lvImg;
    /// <summary>
    /// vip时间
    /// </summary>
    private UILabel timeInfo;
    /// <summary>
    /// VIP进度条
    /// </summary>
    private UISlider vipTimeSlider;
    private UILabel ExpTxt;
    /// <summary>
    /// VIP等级
    /// </summary>
    private UISprite levelInfoBg;

    private UISprite VIPname;
    /// <summary>
    /// Vip按钮列表
    /// </summary>
    private List<UISprite> vipBtnList;
    /// <summary>
    /// Vip容器
    /// </summary>
    private List<GameObject> vipLevelList;
    //滑动类
    private DragList levelDragList;


    private UISprite tipsBG;
    private UILabel tipsLab;

    /// <summary>
    /// Static, so it is shared by every panel instance. It is reset to 0 whenever the countdown
    /// restarts, and each SetTime call adds one.
    /// </summary>
    private static int updateTimerCount = 0;

    protected override void OnStart()
    {
        this.gameObject.name = "VIPMsgPanel";
        ContentBG = UICreate.createUISprite(gameObject, "board2", 500f, -236);
        ContentBG.SetDimensions(965, 440);
        // Every depth here is an offset from BuyVipWindow.instance.myDepth, so
        // BuyVipWindow.instance must exist before OnStart runs.
        ContentBG.depth = BuyVipWindow.instance.myDepth + 1;
        //Vip信息模块
        vipUI = UICreate.createGameObject(ContentBG.gameObject, -6f, 0f, 0f);
        vipUI.name = "vipUI";

        SimpleBg bg = UICreate.createSimpleBg(vipUI, UrlManager.GetImagesPath("bg/VIP_bg.png"), 7, 106, 960, 224);
        bg.depth = BuyVipWindow.instance.myDepth + 1;

        //----------------------------------第一行----------------------------------
        UISprite vipBg = UICreate.createUISprite(bg.gameObject, "VIP_ditu", -358, 48);
        vipBg.depth = BuyVipWindow.instance.myDepth + 3;
        UISprite vipTittle = UICreate.createUISprite(vipBg.gameObject, "VIP", -30, -32);
        vipTittle.depth = vipBg.depth + 1;
        string lvName = GetVipLevel();
        lvImg = UICreate.createUISprite(vipBg.gameObject, lvName, 25, -32);
        lvImg.depth = vipBg.depth + 1;

        // Resetting before the first SetTime makes the first reading the full remainTime; SetTime
        // then leaves the counter at 1.
        updateTimerCount = 0;
        string NewTime = SetTime();

        timeInfo = UICreate.createLabel(vipBg.gameObject, "", 138, 36);
        // No time left but some experience counts as the lapsed case. It is tinted with
        // Color(0,1,1) and gets no countdown. With no time and no experience the else branch runs,
        // and SetTime returns its fallback text.
        if (VipInfoVO.getInstance().remainTime <= 0 && VipInfoVO.getInstance().vipExp > 0)
        {
            vipBg.color = new Color(0, 1, 1);
            vipTittle.color = new Color(0, 1, 1);
            lvImg.color = new Color(0, 1, 1);
            timeInfo.text = LanUtil.getValue("109412");
        }
        else {
            timeInfo.text = string.Format(LanUtil.getValue("109405"), NewTime);
            //倒计时功能
            CancelInvoke("UpdateVipTime");
            InvokeRepeating("UpdateVipTime", 0f, 60);
        }

        //----------------------------------第二行----------------------------------
        UISprite timeSliderBg = UICreate.createUISprite(bg.gameObject, "s-jindudi", 56, 53);
        timeSliderBg.SetDimensions(560, 25);
        vipTimeSlider = timeSliderBg.gameObject.AddComponent<UISlider>();
        // The float cast avoids integer division, which would show 0 for any experience below the
        // maximum; for example 250/1000 gives 0.25.
        vipTimeSlider.value = VipInfoVO.getInstance().vipExp / (float)VipInfoVO.getInstance().maxExp;
        timeSliderBg.depth = BuyVipWindow.instance.myDepth + 2;
        UISprite timeSliderFg = UICreate.createUISprite(timeSliderBg.gameObject, "bar_fg_1", 0, 0);
        timeSliderFg.SetDimensions(558, 20);
        vipTimeSlider.foregroundWidget = timeSliderFg;
        timeSliderFg.depth = timeSliderBg.depth + 1;
        ExpTxt = UICreate.createLabel(timeSliderFg.gameObject, VipInfoVO.getInstance().vipExp + "/" + VipInfoVO.getInstance().maxExp, -200, 0);
        ExpTxt.pivot = UIWidget.Pivot.Center;
        ExpTxt.transform.localPosition = Vector2.zero;
        UICreate.createLabel(bg.gameObject, LanUtil.getValue("109413"), -223, 13);

        //----------------------------------第三行----------------------------------
        UISprite levelBtnBg = UICreate.createUISprite(bg.gameObject, "board2", -362,  -161);
        levelBtnBg.SetDimensions(220, 310);
        levelBtnBg.depth = BuyVipWindow.instance.myDepth + 2;
        levelDragList = new DragList(levelBtnBg.gameObject,new Vector4(0, -121, 220, 300),DragList.Horizontal,"VipLevelBtnList");
        levelDragList.isHorizontalPage = false;
        levelDragList.depth = BuyVipWindow.instance.getParentDepth() + 1;
        levelDragList.setLocation(0, 120, 0);
        // One button per line with 62 units of cell height stacks the level buttons into a single
        // column.
        levelDragList.getTileList._maxPerLine = 1;
        levelDragList.getTileList.cellWidth = 0;
        levelDragList.getTileList.cellHeight = 62;
        levelInfoBg = UICreate.createUISprite(bg.gameObject, "board9", 115, -161);
        levelInfoBg.SetDimensions(713, 310);
        levelInfoBg.depth = BuyVipWindow.instance.myDepth + 2;
        VIPname = UICreate.createUISprite(levelInfoBg.gameObject, "VIP", -43, 125);
        VIPname.depth = 1;
        vipBtnList = new List<UISprite>();
        vipLevelList = new List<GameObject>();

        // Each vipList entry gets a detail container and a button, both named "VIP"+(i+1).
        // SrtLevelBtn matches them by that name, and index i in vipBtnList and vipLevelList refers
        // to the same level.
        for (int i = 0; i < BuyVipWindow.instance.vipList.Count; i++)
        {
            GameObject vipGo = UICreate.createGameObject(levelInfoBg.gameObject);
            vipGo.name = "VIP" + (i + 1);
            vipLevelList.Add(vipGo);
            UISprite btnSprite = UICreate.createUISprite(levelDragList.getTileList.gameObject, "tab01", 0, 0, VIPClick);
            btnSprite.gameObject.name = "VIP" + (i + 1);
            btnSprite.width = 200;
            btnSprite.height = 55;
            // Lets a drag that starts on a button scroll the list instead of being swallowed by
            // the button.
            UIDragPanelContents dop =  btnSprite.gameObject.AddComponent<UIDragPanelContents>();
            btnSprite.depth = 1;
            UISprite vipImg = UICreate.createUISprite(btnSprite.gameObject, "VIP", -10, 0);
            vipImg.SetDimensions(58, 30);
            vipImg.depth = btnSprite.depth+1;
            UISprite vipLv = UICreate.createUISprite(btnSprite.gameObject, "VIPwords_" + (i + 1), 30, 0);
            vipLv.SetDimensions(24, 27); 
            vipLv.depth = btnSprite.depth + 1;
            vipBtnList.Add(btnSprite);
        }
        // createVipInfo fills every container and hides it, so the next line shows only the
        // current level. That indexing relies on vipLevel being between 1 and the number of
        // entries.
        createVipInfo();
        vipLevelList[VipInfoVO.getInstance().vipLevel - 1].SetActive(true);
        ReSetVipBtn();

        //前往购买按钮
        Button ContinueBuyBtn = UICreate.createButton(vipUI, LanUtil.getValue("109414"), 413, -255);
        ContinueBuyBtn.onClick = new UIEventListener.VoidDelegate(ContinueBuy);
        // When BuyVipWindow.showEffect is set, the renewal window opens on its own after a 0.2
        // second delay.
        if (BuyVipWindow.showEffect)
        {
            Invoke("OpenRenewalWindow", 0.2f);
        }
    }
    /// <summary>
    /// The "none" default stands for the player's current level, built as "VIP"+vipLevel.
    /// </summary>
    private void ReSetVipBtn(string name = "none")
    {
        if (name == "none")
        {
            name = "VIP" + VipInfoVO.getInstance().vipLevel;
        }
        SrtLevelBtn(name);
    }
    //升级提醒
    private void OpenRenewalWindow() {
        ContinueBuy(null);
    }
    //倒计时方法
    void UpdateVipTime()
    {
        timeInfo.text = string.Format(LanUtil.getValue("109405"), SetTime());
    }
    private void ContinueBuy(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_VipRenewalWindow"));
    }
    private void SrtLevelBtn(string btnName)
    {
        // Exactly the container whose name matches gets shown and its button gets "tab02"; all
        // others are hidden with "tab01". A name that matches nothing leaves every panel hidden.
        for (int i = 0; i < vipLevelList.Count; i++)
        {
            if (vipLevelList[i].name != btnName)
            {
                vipLevelList[i].SetActive(false);
                vipBtnList[i].spriteName = "tab01";
            }
            else
            {
                vipLevelList[i].SetActive(true);
                vipBtnList[i].spriteName = "tab02";
            }
        }
        // Index 3 is the first character after "VIP". Levels 6 to 9 move the list up to y 255 and
        // shift the clip centre to -380 so the lower buttons are in view. "VIP10" has '1' there
        // and takes the default top position.
        switch (btnName[3])
        {
            case '6':
            case '7':
            case '8':
            case '9':
                {
                    levelDragList.myDragScrollList.transform.localPosition = new Vector3(0, 255, 0);
                    levelDragList.uiPanel.baseClipRegion = new Vector4(0, -380, 220, 300);
                    levelDragList.uiPanel.clipOffset = Vector2.zero;
                    break;
                }
            default:
                {
                    levelDragList.myDragScrollList.transform.localPosition = new Vector3(0, 0, 0);
                    levelDragList.uiPanel.baseClipRegion = new Vector4(0, -120, 220, 300);
                    levelDragList.uiPanel.clipOffset = Vector2.zero;
                    break;
                }
        }
    }
    private void VIPClick(GameObject go)
    {
        // Button objects are named "VIPn", so a click selects that level's panel.
        ReSetVipBtn(go.name);
    }

    private void createVipInfo()
    {
        for (int i = 0; i < BuyVipWindow.instance.vipList.Count; i++)
        {
            // The title sprite uses vipList[i].level, while the container name uses i+1, so both
            // agree only when entries are listed in level order from 1.
            SetRightInfo("VIPwords_" + BuyVipWindow.instance.vipList[i].level, BuyVipWindow.instance.vipList[i].msg, BuyVipWindow.instance.vipList[i].desArr, BuyVipWindow.instance.vipList[i].niceImg, vipLevelList[i]);
            vipLevelList[i].SetActive(false);
        }
    }
    //设置vip信息后面的vip板块
    private void SetRightInfo(string tittleLevel, string msg1, List<VipLevelInfo.des> DesArr, string niceName,GameObject parent)
    {
        UISprite tittleTxt = UICreate.createUISprite(parent, tittleLevel, 10, 126);
        tittleTxt.depth = 1;

        UISprite niceImg = UICreate.createUISprite(parent, niceName,160, 100);
        niceImg.depth = 2;

        // msg1 must contain '&'. Text before the first '&' becomes the gradient label, and the
        // text after it is coloured red by the NGUI [ff0000] tag, e.g. "A&B" gives "A" and
        // "[ff0000]B". Without '&', msgArr[1] throws.
        string[] msgArr = msg1.Split('&');

        UILabel msg_1 = UICreate.createLabel(parent, msgArr[0],-330,80);
        UILabel msg_2 = UICreate.createLabel(parent, "[ff0000]"+msgArr[1], -125, 80);

        msg_1.applyGradient = true;
        msg_1.gradientTop = new Color(1, 0.85f, 0.588f);
        msg_1.gradientBottom = new Color(0.86f, 0.43f, 0.04f);
        msg_1.effectStyle = UILabel.Effect.Outline8;
        msg_1.effectColor = new Color(0, 0.04f, 0.04f);

        GameObject gameObjectScroll = UICreate.createGameObject(parent,-290,15,0);
        UIScrollView scrollView = gameObjectScroll.AddComponent<UIScrollView>();
        // This is the UIPanel that NGUI's UIScrollView depends on; clipping it is what hides icons
        // outside the 700x210 window.
        UIPanel uiPanel = scrollView.GetComponent<UIPanel>();
        scrollView.movement = UIScrollView.Movement.Horizontal;
        uiPanel.clipping = UIDrawCall.Clipping.SoftClip;
        uiPanel.depth = BuyVipWindow.instance.getParentDepth()+1;
        uiPanel.baseClipRegion = new Vector4(290, -55, 700, 210);

        UIGrid grid = scrollView.gameObject.AddComponent<UIGrid>();
        grid.cellHeight = 105;
        grid.cellWidth = 115;
        // Icons fill rows of six in 115-wide, 105-tall cells and scroll horizontally inside the
        // clip.
        grid.maxPerLine = 6;

        for (int i = 0; i < DesArr.Count; i++)
        {
            // The key is the level sprite name plus the icon, so a repeated icon within one level
            // is shown once and keeps its first tip text. The same icon under different levels
            // gets separate keys.
            if (IconAddTips.ContainsKey(tittleLevel + DesArr[i].icon))
                continue;
            IconAddTips.Add(tittleLevel + DesArr[i].icon,DesArr[i].tipsDes);
            UISprite equip = UICreate.createUISprite(grid.gameObject,DesArr[i].icon,0,0);
            equip.name = tittleLevel + DesArr[i].icon;
            //增加碰撞盒用于响应事件
            BoxCollider boxCollider = equip.gameObject.AddComponent<BoxCollider>();
            // The collider matches the sprite size so that presses on the icon reach OnPressTips.
            boxCollider.size = equip.localSize;
            equip.gameObject.AddComponent<UIDragScrollView>();
            UILabel label = UICreate.createLabel(equip.gameObject,DesArr[i].name,0,0,100,30,18);
            label.pivot = UIWidget.Pivot.Center;
            label.effectStyle = UILabel.Effect.None;
            label.transform.localPosition = new Vector2(0,-50);

            // NGUI calls onPress with true when the press starts and false on release.
            UIEventListener.Get(equip.gameObject).onPress = OnPressTips;
        }
    }
    #region tips
    /// <summary>
    /// Maps an icon object's name to its tip text. SetRightInfo fills it, and OnPressTips looks it
    /// up by the pressed object's name, which SetRightInfo set to the same key.
    /// </summary>
    private Dictionary<string, string> IconAddTips = new Dictionary<string, string>();
    //进入/退出tips事件
    private void OnPressTips(GameObject go,bool state)
    {
        if (state)
        {
            if (tipsBG == null)
            {
                tipsBG = UICreate.createUISprite(go, "tips", 0, 0);
                tipsBG.pivot = UIWidget.Pivot.TopLeft;
                tipsBG.depth = 2;
            }
            else
            {
                tipsBG.transform.parent = go.transform;
                tipsBG.gameObject.SetActive(true);
            }
            if (tipsLab == null)
            {
                tipsLab = UICreate.createLabel(tipsBG.gameObject, IconAddTips[go.name],0,0,100,30,16);
                tipsLab.pivot = UIWidget.Pivot.TopLeft;
                tipsLab.depth = 3;
            }
            else {
                tipsLab.text = IconAddTips[go.name];
            }
            // MakePixelPerfect sizes the label to its text first, so the background height follows
            // it: label height plus 20, with a fixed width of 150.
            tipsLab.MakePixelPerfect();
            tipsBG.SetDimensions(150,tipsLab.height + 20);
            // With 115-wide cells, only the sixth column at x 575 passes 460. For those icons the
            // tooltip anchors top-right and grows leftwards, and the -140 label offset keeps the
            // text inside the 150-wide background.
            if (go.transform.localPosition.x > 460)
            {
                tipsBG.pivot = UIWidget.Pivot.TopRight;
                tipsLab.transform.localPosition = new Vector2(-140, -10);
            }
            else {
                tipsBG.pivot = UIWidget.Pivot.TopLeft;
                tipsLab.transform.localPosition = new Vector2(10, -10);
            }
            // The pivot is set before zeroing the position, so the chosen corner of the tooltip
            // lands on the icon's origin.
            tipsBG.transform.localPosition = Vector2.zero;
        }
        else {
            tipsBG.gameObject.SetActive(false);
        }
    }

    #endregion

    #region 计时器

    private string SetTime()
    {
        //模拟时间流
        long newTime = VipInfoVO.getInstance().remainTime;
        // Each earlier tick takes 60 away, and the result is clamped at 0. For example, remainTime
        // 7200 with the counter at 3 gives 7020.
        long updataTime = newTime - (updateTimerCount * 60);
        updataTime = updataTime <= 0 ? 0 : updataTime;
        //更新次数增加
        updateTimerCount++;

        TimeSpan limitTime = TimeUtil.getLimitTime(updataTime);
        //x天x时x分
        string oneTime = LanUtil.getValue("109406");
        //x时x分
        string twoTime = LanUtil.getValue("109407");
        //x分
        string threeTime = LanUtil.getValue("109408");
        //返回值
        string endTimer = "";
        // The largest non-zero unit picks the format: days use the day-hour-minute format, then
        // hours with minutes, then minutes alone.
        if (limitTime.Days > 0)
        {
            endTimer = string.Format(oneTime, limitTime.Days, limitTime.Hours, limitTime.Minutes);
        }
        else if (limitTime.Hours > 0)
        {
            endTimer = string.Format(twoTime, limitTime.Hours, limitTime.Minutes);
        }
        else if (limitTime.Minutes > 0)
        {
            endTimer = string.Format(threeTime, limitTime.Minutes);
        }
        // Less than one minute left, including zero, leaves endTimer empty, and the fallback text
        // is used instead.
        return endTimer == "" ? LanUtil.getValue("109409") : endTimer;
    }
    //重新开始计时
    public void ressetTime()
    {
        // Restarts the countdown from the full remainTime and re-selects the current level's tab,
        // without refreshing the experience bar or the level sprite.
        CancelInvoke("UpdateVipTime");
        updateTimerCount = 0;
        InvokeRepeating("UpdateVipTime", 0f, 60);
        ReSetVipBtn();
    }
    public void ResetVipMsg() 
    {
        CancelInvoke("UpdateVipTime");
        updateTimerCount = 0;
        // Refreshes the countdown text at once, then restarts the timer and re-reads experience
        // and level from the singleton.
        string NewTime = SetTime();
        timeInfo.text = string.Format(LanUtil.getValue("109405"), NewTime);
        InvokeRepeating("UpdateVipTime", 0f, 60);
        vipTimeSlider.value = VipInfoVO.getInstance().vipExp / (float)VipInfoVO.getInstance().maxExp;
        ExpTxt.text = VipInfoVO.getInstance().vipExp + "/" + VipInfoVO.getInstance().maxExp;
        lvImg.spriteName = "VIPwords_" + VipInfoVO.getInstance().vipLevel;

    }
    private string GetVipLevel()
    {
        // Uses the same sprite naming as the level buttons, so the header shows the digits sprite
        // for the current level.
        return "VIPwords_" + VipInfoVO.getInstance().vipLevel;
    }

    #endregion

    public override void dispose()
    {
        base.dispose();
    }
}
