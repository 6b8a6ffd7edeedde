/*
 * Builds two holiday-activity panels, a lucky-box panel and a recharge-return panel, plus the data
 * holders and an item store they use. LuckyBoxPanel builds its widgets once in InitUI from the
 * shared luckyBoxData, then sends "sGetLuckBoxInfo"; ChangeUI and the narrower Update* entry
 * points later repaint labels, button styles and glow effects from that data and push a red-point
 * flag to BaseHoliDayWindow. RechargeBackProfitPanel creates one RechargeProfitCell per entry in
 * rechargeProfitData.listCell, and each cell maps its vo's state code to a button or icon and
 * sends "sGetPayReturn" with its id. Every claim or open click here sends a notification only
 * while endTime is above zero; CloseActivity sets it to zero. RechargeProfitData and
 * BonusWareHouse are lazily created singletons, and the warehouse is a uuid-keyed dictionary that
 * ignores duplicate adds and unknown updates.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using msg;



/// <summary>
/// Panel for the LuckyBox activity; the widget fields below are created in InitUI and repainted by
/// the Update* methods, so none of those methods may run before InitUI.
/// </summary>
public class LuckyBoxPanel : HoliDayBasePanel
{
    /// <summary>
    /// Container placed at (615, -267) under the panel; every widget of this panel hangs below it.
    /// </summary>
    private GameObject currentBG;

    /// <summary>
    /// Taken from HoliDayActivityManager in OnStart; the panel reads it and also writes the
    /// refreshed itemCount values back into payInfo and comsumInfo.
    /// </summary>
    private LuckyBoxData luckBoxData;

    /// <summary>
    /// Labels and button of the pay section (panel1): total paid, key count, progress toward
    /// conditionMoney, and claim button.
    /// </summary>
    private UILabel payMoneyNumber;
    private UILabel maxCountName;
    private UILabel myCount;

    /// <summary>
    /// Its GameObject name doubles as state: UpdateOpenBoxState names it "btnclose" while the box
    /// is not open, and OpenBoxClick ignores clicks under that name.
    /// </summary>
    private UISprite btnOpenBox;
    private UILabel btnOpenBoxlab;
    private UILabel maxCount;
    private UILabel maxMsg;
    private UILabel keyCount_1;
    private UILabel payCount;
    private Button_State btnKey_1;

    /// <summary>
    /// Widgets of the consume section (panel2), mirroring the pay section.
    /// </summary>
    private UILabel comsumMoneyNumber;
    private UILabel keyCount_2;
    private UILabel comsumCount;
    private Button_State btnKey_2;
    /// <summary>
    /// Set true by InitUI and false by dispose; nothing in this class reads it.
    /// </summary>
    public bool isopen = false;



    public  LuckyBoxPanel() : base()
    {

    }

    /// <summary>
    /// type is assigned before base.OnStart runs, and luckBoxData is fetched before InitUI, which
    /// dereferences it for baseInfo, item ids and bonusList.
    /// </summary>
    protected override void OnStart()
    {
        
        type = HoliDayActivity_Enum.LuckyBox;
        base.OnStart();
        luckBoxData = HoliDayActivityManager.getInstance().luckyBoxData;
        InitUI();

    }

    /// <summary>
    /// Builds the layout in order: background, chest image, open button with its count label, the
    /// record labels, the pay panel, the consume panel, then the bonus preview strip. Finally it
    /// requests data; until ChangeUI or an Update* method runs, the labels show their zero
    /// placeholders.
    /// </summary>
    public void InitUI()
    {
        isopen = true;
        currentBG = UICreate.createGameObject(gameObject, 615f, -267f);

        var bg = UICreate.createSimpleBg(currentBG.gameObject,UrlManager.GetImagesPath("bg/xybx_bj.png"),-9,44,730,427);
        bg.depth = 1;
        simpleMsg.gameObject.SetActive(false);
        if (msgBtn != null)
        {
            // msgBtn is optional; it is moved and raised above the background only when present.
            msgBtn.setLocation(45, -485, -10);
            msgBtn.depth = 3;
        }

        var treasureBox = UICreate.createSimpleBg(currentBG.gameObject, UrlManager.GetImagesPath("bg/Jhs_icon1.png"), -197, 36, 180, 150);
        treasureBox.depth = 4;
        UpdateActivityTime(luckBoxData.baseInfo);
        ahk.transform.localPosition = new Vector2(75, -488);
        ahk.fontSize = 24;

        // Starts with the "btn19" sprite and the name "OpenBtn"; UpdateOpenBoxState rewrites both
        // once data arrives.
        btnOpenBox = UICreate.createUISprite(currentBG.gameObject, "btn19", -203f, -90f, OpenBoxClick);
        btnOpenBox.gameObject.name = "OpenBtn";
        btnOpenBox.SetDimensions(145, 54);
        btnOpenBox.depth = 2;
        btnOpenBoxlab = UICreate.createLabel(btnOpenBox.gameObject, LanUtil.getValue(310143), -30, 0, 100, 30);
        btnOpenBoxlab.depth = 5;
        btnOpenBoxlab.fontSize = 24;
        // Open-count label: text from key 299001 followed by 0, placed 50 units below the button
        // centre; ChangeUI replaces the 0 with luckBoxData.openCount.
        myCount = UICreate.createLabel(btnOpenBox.gameObject, LanUtil.getValue("299001") + 0, 0, 0, 100, 30);
        myCount.pivot = UIWidget.Pivot.Center;
        myCount.transform.localPosition = new Vector2(0, -50);
        myCount.depth = 2;

        // Record-holder and record-count labels start with bare captions; UpdateMaxCountInfo
        // appends the name and the count.
        maxCountName = UICreate.createLabel(currentBG.gameObject, "[3c646e]" + LanUtil.getValue("299002"), -360, 212, 100, 30);
        maxCountName.depth = 2;
        maxCount = UICreate.createLabel(currentBG.gameObject, "[3c646e]" + LanUtil.getValue("299003"), -360, 166, 100, 30);
        maxCount.depth = 2;
        maxMsg = UICreate.createLabel(currentBG.gameObject, LanUtil.getValue("299004"), -22, -148, 100, 30, 17);
        maxMsg.depth = 2;

        // Pay section box at y -60, 390x131. Its children use depth panel1.depth + 1 so they draw
        // over the box.
        UISprite panel1 = UICreate.createUISprite(currentBG.gameObject, "board5_1", 167f, -60f);
        panel1.depth = 2;
        panel1.SetDimensions(390, 131);
        var paymsg = UICreate.createLabel(panel1.gameObject, LanUtil.getValue("299005"), -177, 40, 100, 30);
        paymsg.depth = 2;
        var payMoney = UICreate.createUISprite(paymsg.gameObject, "money_3", 90f, 0f);
        payMoney.depth = 2;
        payMoneyNumber = UICreate.createLabel(payMoney.gameObject, "0", 25, 0, 100, 30);
        payMoneyNumber.depth = 2;
        var paykeymsg = UICreate.createLabel(panel1.gameObject, LanUtil.getValue("299006"), 60, 40, 100, 30);
        paykeymsg.depth = 2;
        // The pay item's ToolVO supplies the small key icon url; a lookup that returns null would
        // throw at vo.url.
        ToolVO vo = MoreUtil.getVoById(luckBoxData.payItemId);
        var payKey = UICreate.createUIAtlasImage(paykeymsg.gameObject, "", 70, 0, 50, 50);
        payKey.setDepth(2);
        payKey.Url = vo.url;
        payKey.setSize(30, 30);
        keyCount_1 = UICreate.createLabel(payKey.gameObject, "0", 22, 0, 100, 30);
        keyCount_1.depth = 2;

        var paykeyCount = UICreate.createLabel(panel1.gameObject, string.Format(LanUtil.getValue("299007"), luckBoxData.payInfo.conditionMoney), -180, -10, 100, 30);
        paykeyCount.depth = panel1.depth + 1;

        // Progress text starts red as "0/condition"; with conditionMoney 100 it shows 0/100 until
        // UpdatePay recolours it.
        payCount = UICreate.createLabel(paykeyCount.gameObject, "[e61e1e]0[-][3c646e]/" + luckBoxData.payInfo.conditionMoney, 0, 0, 100, 30);
        payCount.depth = panel1.depth + 1;
        payCount.pivot = UIWidget.Pivot.Center;
        payCount.transform.localPosition = new Vector2(75, -25);

        var packimage_zengsong = UICreate.create<PackImage>(panel1.gameObject, 20, -25);
        packimage_zengsong.Value = MoreUtil.getVoById(luckBoxData.payItemId);
        packimage_zengsong.setPackImageDepth(panel1.depth + 1);
        packimage_zengsong.cellType = PackConfig.cellClickType.DEFAULT;
        packimage_zengsong.ChangeItemFramSize(65, 65);

        // Claim button for the pay reward; its style is switched between orange and gray by
        // UpdatePay.
        btnKey_1 = UICreate.createButton_State(panel1.gameObject, LanUtil.getValue("299008"),125,-25,154,56,24,false);
        btnKey_1.onClick = GetPayItem;
        btnKey_1.setDepth(panel1.depth + 1);
        btnKey_1.setSize(115, 54);


        // Consume section box at y 71, the same size and layout as the pay box but bound to
        // comsumItemId and comsumInfo.
        UISprite panel2 = UICreate.createUISprite(currentBG.gameObject, "board5_1", 167f, 71f);
        panel2.depth = 2;
        panel2.SetDimensions(390, 131);
        var comsummsg = UICreate.createLabel(panel2.gameObject, LanUtil.getValue("299009"), -177, 40, 100, 30);
        comsummsg.depth = 2;
        var comsumMoney = UICreate.createUISprite(comsummsg.gameObject,"money_3",90f,0f);
        comsumMoney.depth = 2;
        comsumMoneyNumber = UICreate.createLabel(comsumMoney.gameObject, "0", 25, 0, 100, 30);
        comsumMoneyNumber.depth = 2;
        var comsumkeymsg = UICreate.createLabel(panel2.gameObject, LanUtil.getValue("299010"), 60, 40, 100, 30);
        comsumkeymsg.depth = 2;
        var keys = UICreate.createUIAtlasImage(comsumkeymsg.gameObject, "", 70, 0, 50, 50);
        keys.setDepth(2);
        ToolVO key = MoreUtil.getVoById(luckBoxData.comsumItemId);
        keys.Url = key.url;
        keys.setSize(30, 30);
        keyCount_2 = UICreate.createLabel(keys.gameObject, "0", 22, 0, 100, 30);
        keyCount_2.depth = 2;

        var comsumkeyCount = UICreate.createLabel(panel2.gameObject, string.Format(LanUtil.getValue("299011"), luckBoxData.comsumInfo.conditionMoney), -180, -10, 100, 30);
        comsumkeyCount.depth = panel2.depth + 1;

        comsumCount = UICreate.createLabel(comsumkeyCount.gameObject, "[e61e1e]0[-][3c646e]/" + luckBoxData.comsumInfo.conditionMoney, 0, 0, 100, 30);
        comsumCount.depth = panel1.depth + 1;
        comsumCount.pivot = UIWidget.Pivot.Center;
        comsumCount.transform.localPosition = new Vector2(75, -25);

        var packimage_comsum = UICreate.create<PackImage>(panel2.gameObject, 20, -25);
        packimage_comsum.Value = MoreUtil.getVoById(luckBoxData.comsumItemId);
        packimage_comsum.setPackImageDepth(panel2.depth+1);
        packimage_comsum.cellType = PackConfig.cellClickType.DEFAULT;
        packimage_comsum.ChangeItemFramSize(65, 65);

        btnKey_2 = UICreate.createButton_State(panel2.gameObject, LanUtil.getValue("299008"), 125, -25, 154, 56, 24, false);
        btnKey_2.SetStyleName("ButtonCheng");
        btnKey_2.onClick = GetComsumItem;
        btnKey_2.setDepth(panel2.depth + 1);
        btnKey_2.setSize(115, 54);

        // Header bar over the bonus preview strip.
        UISprite titlePanel = UICreate.createUISprite(currentBG.gameObject, "board1",165f,234f);
        titlePanel.SetDimensions(393,40);
        titlePanel.depth = 3;
        var msgLabel = UICreate.createLabel(titlePanel.gameObject, "[3c646e]" + LanUtil.getValue("299012"), -180, 0, 100, 30);
        msgLabel.depth = titlePanel.depth + 1;

        GameObject showheadPanel = UICreate.createGameObject(titlePanel.gameObject, 0, -50, 0);
        // Horizontal scroll view clipped to 380x75 with its own panel depth from PopupUtil, so the
        // preview items are cut off at the strip edges.
        var ScrollView = UICreate.create<UIScrollView>(showheadPanel.gameObject, 0, -10, 0);
        ScrollView.movement = UIScrollView.Movement.Horizontal;
        ScrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        ScrollView.panel.baseClipRegion = new Vector4(0, 0, 380, 75);
        ScrollView.panel.depth = PopupUtil.getNewDepth();
        // Grid spaced 70 units per cell and started at x -140 so the first items line up with the
        // left of the strip.
        var grid = UICreate.create<UIGrid>(ScrollView.gameObject, -140, 0, 0);
        grid.cellWidth = 70f;
        grid.cellHeight = 70f;



        // One preview cell per bonusList entry. UIDragScrollView lets a drag that starts on an
        // item scroll the strip; an empty list leaves the strip blank.
        for (int i = 0; i < luckBoxData.bonusList.Count; i++)
        {
            PackImage item = UICreate.create<PackImage>(grid.gameObject, 0, 0);
            item.Value = luckBoxData.bonusList[i];
            item.ChangeItemFramSize(65, 65);
            item.cellType = PackConfig.cellClickType.DEFAULT;
            item.gameObject.AddComponent<UIDragScrollView>();
        }


        // Asks for the current lucky-box state; this method repaints nothing itself.
        AppFacade.getInstance().SendNotification("sGetLuckBoxInfo");
    }

    /// <summary>
    /// Requests the consume reward. Only endTime is checked here; a gray button style does not
    /// block the click.
    /// </summary>
    private void GetComsumItem(GameObject go)
    {
        if (endTime > 0)
        {
            AppFacade.getInstance().SendNotification("sGetComsumeBonus");
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(296018));
        }
    }


    /// <summary>
    /// Requests the pay reward under the same endTime gate; otherwise it shows the text for key
    /// 296018.
    /// </summary>
    private void GetPayItem(GameObject go)
    {
        if (endTime > 0)
        {
            AppFacade.getInstance().SendNotification("sGetPayBonus");
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(296018));
        }
    }


    /// <summary>
    /// A button named "btnclose" (box not open) does nothing. Otherwise the open request is sent
    /// while endTime is above zero, else the 296018 message is shown.
    /// </summary>
    private void OpenBoxClick(GameObject go)
    {
        if (go.name == "btnclose")
        {

        }
        else
        {
            if (endTime > 0)
            {
                AppFacade.getInstance().SendNotification("sGetOpenLuckBox");
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(296018));
            }
        }
    }

    /// <summary>
    /// Empty override: this panel shows no currency of its own.
    /// </summary>
    public override void UpdateMoney()
    {
        
    }

    /// <summary>
    /// Hides the panel without destroying it, so its widgets and effects remain for the next time
    /// it is shown.
    /// </summary>
    public override void dispose()
    {
        isopen = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Full repaint. UpdatePay and UpdateComsum each call UpdateOpenBoxState as well, so one
    /// ChangeUI runs UpdateOpenBoxState three times and updates the red point five times.
    /// </summary>
    internal void ChangeUI()
    {
        myCount.text = LanUtil.getValue("299001") + luckBoxData.openCount;
        UpdateMaxCountInfo();
        UpdatePay();
        UpdateComsum();
        UpdateOpenBoxState();
    }
    /// <summary>
    /// When mostCount is 0, no holder name is shown and the text for key 299013 is used instead;
    /// otherwise maxCount_playerName is shown in gold. The count label always appends mostCount, so
    /// it shows 0 in the first case.
    /// </summary>
    private void UpdateMaxCountInfo()
    {
        if (luckBoxData.mostCount == 0)
        {
            maxCountName.text = "[3c646e]" + LanUtil.getValue("299002") + LanUtil.getValue("299013");
        }
        else
        {
            maxCountName.text = "[3c646e]" + LanUtil.getValue("299002") + "[-][c88700]" + luckBoxData.maxCount_playerName + "[-]";
        }
        maxCount.text = "[3c646e]" + LanUtil.getValue("299003")+luckBoxData.mostCount;
    }

    /// <summary>
    /// Glow on the open button. It is created the first time the box is open and only toggled after
    /// that.
    /// </summary>
    private UIEffect effect3;
    /// <summary>
    /// Uses "btn3" and the name "OpenBtn" when bigBox_Open is true, and "btn19" and "btnclose" when
    /// it is false. The label is brown (130,70,10) when open and gray (130,130,130) when closed.
    /// </summary>
    private void UpdateOpenBoxState()
    {
        if (luckBoxData == null)
            return;
        if (btnOpenBox != null)
        {
            btnOpenBox.spriteName = luckBoxData.bigBox_Open ? "btn3" : "btn19";
            btnOpenBox.name = luckBoxData.bigBox_Open ? "OpenBtn" : "btnclose";

            btnOpenBoxlab.color = !luckBoxData.bigBox_Open ? new Color32(130, 130, 130, 255) : new Color32(130, 70, 10, 255);
        }
        if (luckBoxData != null && luckBoxData.bigBox_Open)
        {
            if (effect3 == null)
            {
                effect3 = UICreate.createEffect(btnOpenBox.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0, null);
            }
            else
            {
                effect3.gameObject.SetActive(true);
            }
        }
        else
        {
            if (effect3 != null)
            {
                effect3.gameObject.SetActive(false);
            }
        }
        // Red point for the LuckyBox tab comes from luckBoxData.CheckRedPoint after the open-box
        // state is applied.
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.LuckyBox, luckBoxData.CheckRedPoint());
    }

    /// <summary>
    /// Repaints the consume section. The item count is re-read from PackListUtil and cached in
    /// comsumInfo.itemCount, which UpdateItemCount later displays.
    /// </summary>
    private void UpdateComsum()
    {
        UpdateOpenBoxState();
        comsumMoneyNumber.text = "[c88700]" + luckBoxData.comsumInfo.totleNumber;
        luckBoxData.comsumInfo.itemCount = PackListUtil.getInstance().getDragInfoVO(luckBoxData.comsumItemId, true).counts;
        keyCount_2.text = "[c88700]" + luckBoxData.comsumInfo.itemCount;
        // Progress is red while remainNumber < conditionMoney and green otherwise. For example, 30
        // and 100 give red "30/100", and 100 and 100 give green "100/100".
        comsumCount.text = luckBoxData.comsumInfo.remainNumber < luckBoxData.comsumInfo.conditionMoney ? "[e61e1e]" + luckBoxData.comsumInfo.remainNumber + "[-][3c646e]/" + luckBoxData.comsumInfo.conditionMoney : "[007819]" + luckBoxData.comsumInfo.remainNumber + "[-][3c646e]/" + luckBoxData.comsumInfo.conditionMoney;

        btnKey_2.SetStyleName(luckBoxData.comsumInfo.isGet ? "ButtonOrange" : "ButtonGray");
        if (luckBoxData.comsumInfo.isGet) //如果可以领取
        {
            if (effect_2 == null)
            {
                // The effect is squeezed to 0.75 width to fit the 115-wide claim button; later
                // calls only toggle it.
                effect_2 = UICreate.createEffect(btnKey_2.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0, null);
                effect_2.transform.localScale = new Vector2(0.75f, 1f);
            }
            else
            {
                effect_2.gameObject.SetActive(true);
            }
        }
        else
        {
            if (effect_2 != null)
            {
                effect_2.gameObject.SetActive(false);
            }
        }
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.LuckyBox, luckBoxData.CheckRedPoint());
    }
    /// <summary>
    /// effect_2 belongs to the consume claim button and effect_1 to the pay claim button, each
    /// created lazily on the first claimable refresh.
    /// </summary>
    private UIEffect effect_2;
    private UIEffect effect_1;

    /// <summary>
    /// Same steps as UpdateComsum for the pay section: the key count is cached into
    /// payInfo.itemCount, then progress, button style, glow and red point are refreshed.
    /// </summary>
    private void UpdatePay()
    {
        UpdateOpenBoxState();
        payMoneyNumber.text = "[c88700]" + luckBoxData.payInfo.totleNumber;
        luckBoxData.payInfo.itemCount = PackListUtil.getInstance().getDragInfoVO(luckBoxData.payItemId, true).counts;
        keyCount_1.text = "[c88700]" + luckBoxData.payInfo.itemCount;
        payCount.text = luckBoxData.payInfo.remainNumber < luckBoxData.payInfo.conditionMoney ? "[e61e1e]" + luckBoxData.payInfo.remainNumber + "[-][3c646e]/" + luckBoxData.payInfo.conditionMoney : "[007819]" + luckBoxData.payInfo.remainNumber + "[-][3c646e]/" + luckBoxData.payInfo.conditionMoney;
        btnKey_1.SetStyleName(luckBoxData.payInfo.isGet ? "ButtonOrange" : "ButtonGray");
        if (luckBoxData.payInfo.isGet) //如果可以领取
        {
            if (effect_1 == null)
            {
                effect_1 = UICreate.createEffect(btnKey_1.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0, null);
                effect_1.transform.localScale = new Vector2(0.75f,1f);
            }
            else
            {
                effect_1.gameObject.SetActive(true);
            }
        }
        else
        {
            if (effect_1 != null)
            {
                effect_1.gameObject.SetActive(false);
            }
        }
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.LuckyBox, luckBoxData.CheckRedPoint());
    }

    /// <summary>
    /// Entry points for outside callers after a single section changed; they repaint only that
    /// part.
    /// </summary>
    internal void UpdatePayState()
    {
        UpdatePay();
    }

    internal void UpdateComsumState()
    {
        UpdateComsum();
    }

    internal void UpDataOpenBoxMaxInfo()
    {
        UpdateMaxCountInfo();
    }

    /// <summary>
    /// Shows the cached itemCount for whichever section owns id, checking the pay item first. It
    /// does not re-read the pack, so the cached value must already be current. An id matching
    /// neither section changes nothing.
    /// </summary>
    internal void UpdateItemCount(string id)
    {
        if (luckBoxData.payItemId == id)
        {
            keyCount_1.text = "[c88700]" + luckBoxData.payInfo.itemCount;
        }
        else if (luckBoxData.comsumItemId == id)
        {
            keyCount_2.text = "[c88700]" + luckBoxData.comsumInfo.itemCount;
        }
    }


    /// <summary>
    /// Zeroing endTime makes all three click handlers show the 296018 message instead of sending
    /// requests.
    /// </summary>
    internal void CloseActivity()
    {
        endTime = 0;
    }
}







/// <summary>
/// Recharge-return panel. The static instance is what each RechargeProfitCell reads to check
/// endTime.
/// </summary>
public class RechargeBackProfitPanel : HoliDayBasePanel
{
    private UISprite currentBG;
    public static RechargeBackProfitPanel instance;
    private RechargeProfitData rechargeProfitData;
    private List<RechargeProfitCell> cellList;

    /// <summary>
    /// instance is set first, so the cells created during InitUI can reach it when clicked.
    /// </summary>
    protected override void OnStart()
    {
        instance = this;
        type = HoliDayActivity_Enum.RechargeBackProfit;
        base.OnStart();
        rechargeProfitData = HoliDayActivityManager.getInstance().rechargeProfitData;
        InitUI();
    }

    /// <summary>
    /// Builds a 740x510 background with banner images, then a vertically scrolling list of one cell
    /// per listCell entry, kept in cellList for UpdatePayBack.
    /// </summary>
    public void InitUI()
    {
        currentBG = UICreate.createUISprite(gameObject, "board2_cheng", 615f, -267f);
        currentBG.depth = 0;
        currentBG.SetDimensions(740, 510);
        var bg = UICreate.createSimpleBg(currentBG.gameObject, UrlManager.GetImagesPath("holiDay/xybx_tu.png"),0,204,743,100);
        bg.depth = currentBG.depth + 1;
        var bg_2 = UICreate.createSimpleBg(bg.gameObject, UrlManager.GetImagesPath("holiDay/xybx_tm.png"),-95,-15,551,70);
        bg_2.depth = currentBG.depth + 2;

        // Raises simpleMsg above the background and its two banner layers.
        simpleMsg.depth = currentBG.depth + 3;


        if (msgBtn != null)
        {
            msgBtn.setLocation(965, -90, -10);
            msgBtn.depth = currentBG.depth + 3;
        }
        UpdateActivityTime(rechargeProfitData.baseInfo);
        ahk.transform.localPosition = new Vector3(255, -55, 0);




        

        var scrollView = UICreate.create<UIScrollView>(currentBG.gameObject, 0, 0, 0);
        // Clip window 734x400 centred 50 units below the background centre, under the banner.
        scrollView.panel.baseClipRegion = new Vector4(0, -50, 734, 400);
        scrollView.panel.depth = PopupUtil.getNewDepth();
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scrollView.movement = UIScrollView.Movement.Vertical;

        var grid = UICreate.create<UIGrid>(scrollView.gameObject, 0, 95, 0);
        // One cell per row gives a single column; rows are 105 apart and start at y 95.
        grid._maxPerLine = 1;
        grid.cellHeight = 105;
        cellList = new List<RechargeProfitCell>();
        for (int i = 0; i < rechargeProfitData.listCell.Count; i++)
        {
            var cell = UICreate.create<RechargeProfitCell>(grid.gameObject, 0, 0);
            cell.SetUI(rechargeProfitData.listCell[i]);
            cellList.Add(cell);
        }

    }

    public override void UpdateMoney()
    {
       
    }

    /// <summary>
    /// Hides the panel only when InitUI has already created the background.
    /// </summary>
    public override void dispose()
    {
        if (currentBG != null)
            gameObject.SetActive(false);
    }

    internal void CloseActivity()
    {
        endTime = 0;
    }

    /// <summary>
    /// Matches p against each cell's id turned into a string, so "3" redraws the cell with id 3;
    /// SetState reads the shared vo, which must already hold the new state. The red point is
    /// recomputed over all entries afterwards.
    /// </summary>
    internal void UpdatePayBack(string p)
    {
        for (int i = 0; i < cellList.Count; i++)
        {
            if (cellList[i].data.id.ToString() == p)
            {
                cellList[i].SetState();
            }
        }
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.RechargeBackProfit, rechargeProfitData.UpdateRedPoint());
    }
}






/// <summary>
/// One row of the recharge-return list. It keeps a reference to its vo, builds widgets once in
/// SetUI, and redraws them in SetState.
/// </summary>
public class RechargeProfitCell : MonoBehaviour
{
    private FinishLabel iconState;
    private FinishLabel finishIconState;
    private Button_State giveBtn;
    private UILabel msgLab;
    public RechargeProfitVo data;
    private UIEffect effect;
    private UILabel getCount;



    /// <summary>
    /// The box collider sized 720x100 plus UIDragScrollView make a drag anywhere on the row scroll
    /// the list. The button and both finish labels sit at the same spot (260, 0), and SetState
    /// shows one of them.
    /// </summary>
    public void SetUI(RechargeProfitVo data)
    {
        this.data = data;
        UISprite msg = UICreate.createUISprite(gameObject, "r_board6", 0, 0);
        msg.gameObject.AddComponent<UIDragScrollView>();
        msg.SetDimensions(720, 100);
        msg.gameObject.AddComponent<BoxCollider>().size = new Vector3(msg.width, msg.height);
        msg.depth = 1;

        msgLab = UICreate.createLabel(msg.gameObject, "", -345, 0, 100, 30);
        msgLab.depth = msg.depth + 1;
        var giveImg = UICreate.createImage(msg.gameObject, UrlManager.GetImagesPath("holiDay/czfl_yb.png"),-60, 0, 101,51);
        giveImg.setDepth(msg.depth + 1);
        giveImg.setEnable(false, false);

        giveBtn = UICreate.createButton_State(msg.gameObject, LanUtil.getValue("300001"), 260, 0, 154, 56, 28);
        giveBtn.onClick = GetBonusClick;
        giveBtn.SetStyleName("ButtonCheng");
        giveBtn.setDepth(msg.depth + 1);
        iconState = UICreate.createfinishlabel(msg.gameObject, 3, 260, 0f, -0.01f);
        iconState.setDepth(msg.depth + 1);
        finishIconState = UICreate.createfinishlabel(msg.gameObject, 0, 260, 0f, -0.01f);
        finishIconState.setDepth(msg.depth + 1);
        getCount = UICreate.createLabel(msg.gameObject, string.Format(LanUtil.getValue("300002"), data.getCount, data.maxGetCount), 5, 0, 100, 30);
        getCount.depth = msg.depth + 1;

        // The ClipPanel callback passes the created effect object to EffectUtil.SetClip.
        effect = UICreate.createEffect(giveBtn.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0, ClipPanel);

        SetState();
    }
    private void ClipPanel(GameObject go)
    {
        EffectUtil.SetClip(go);
    }
    /// <summary>
    /// First shows the button, effect and iconState, then hides parts per state code. Code 1 shows
    /// the button with state false and the glow, and only this code turns on the red point. Code 2
    /// shows only finishIconState. Code 3 shows only iconState. Code 4 shows the button with state
    /// true and no glow. Any other code leaves button, effect and iconState visible.
    /// </summary>
    public void SetState()
    {
        iconState.gameObject.SetActive(true);
        giveBtn.gameObject.SetActive(true);
        effect.gameObject.SetActive(true);
        // Profit is formatted with "%+" appended; conditionMoney 100 and profit 5 pass 100 and
        // "5%+" to the 300003 text.
        msgLab.text = string.Format(LanUtil.getValue("300003"), data.conditionMoney, data.profit + "%+");
        switch (data.state)
        {
            case 1:
                giveBtn.state = false;
                giveBtn.SetBtnGrayAndLabel(false);
                iconState.gameObject.SetActive(false);
                effect.gameObject.SetActive(true);
                finishIconState.gameObject.SetActive(false);
                break;
            case 2:
                giveBtn.gameObject.SetActive(false);
                finishIconState.gameObject.SetActive(true);
                iconState.gameObject.SetActive(false);
                effect.gameObject.SetActive(false);
                break;
            case 3:
                giveBtn.gameObject.SetActive(false);
                finishIconState.gameObject.SetActive(false);
                iconState.gameObject.SetActive(true);
                effect.gameObject.SetActive(false);
                break;
            case 4:
                giveBtn.state = true;
                giveBtn.SetBtnGrayAndLabel(true);
                iconState.gameObject.SetActive(false);
                finishIconState.gameObject.SetActive(false);
                effect.gameObject.SetActive(false);
                break;
        }
        // When maxGetCount is positive, the label shows getCount/maxGetCount except in state 3,
        // where the previous text stays. When it is -1, the result of looking up key 310144 is
        // itself used as the lookup key. Any other value keeps the text from SetUI.
        if(data.maxGetCount > 0)
        {
            if(data.state != 3)
                getCount.text = string.Format(LanUtil.getValue("300002"), data.getCount, data.maxGetCount);
        }
        else if(data.maxGetCount == -1)
        {
            getCount.text = LanUtil.getValue(LanUtil.getValue(310144));
        }
    }


    /// <summary>
    /// Reads endTime through the static panel instance and sends the request with this row's id.
    /// </summary>
    private void GetBonusClick(GameObject go)
    {
        if(RechargeBackProfitPanel.instance.endTime > 0)
        {
            AppFacade.getInstance().SendNotification("sGetPayReturn", data.id);
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(296018));
        }

    }



}







/// <summary>
/// Lazily created singleton for the recharge-return activity; listCell and baseInfo are public and
/// are not filled by this class.
/// </summary>
public class RechargeProfitData
{

    private static RechargeProfitData instance;
    public List<RechargeProfitVo> listCell;

    public static RechargeProfitData getInstance()
    {

        if (instance == null)
        {

            instance = new RechargeProfitData();
        }
        return instance;
    }
    private RechargeProfitData()
    {

    }

    public msg.ActivityBase baseInfo;


    /// <summary>
    /// Returns true on the first entry whose state is 1; an empty list gives false.
    /// </summary>
    public bool UpdateRedPoint()
    {
        for (int i = 0; i < listCell.Count; i++)
        {
            if (listCell[i].state == 1)
            {
                return true;
            }
        }
        return false;
    }
}



/// <summary>
/// One reward tier. RechargeProfitCell.SetState interprets state as codes 1 to 4, and a maxGetCount
/// of -1 selects a different count text.
/// </summary>
public class RechargeProfitVo
{
    public int id;
    /// <summary>
    /// 已领次数
    /// </summary>
    public int getCount;
    public int getGold;
    public int maxGetCount;
    /// <summary>
    /// 消费条件
    /// </summary>
    public int conditionMoney;
    public float profit;
    public int state;
}



/// <summary>
/// Lazily created singleton holding items by uuid.
/// </summary>
public class BonusWareHouse
{
    private static BonusWareHouse instance;

    public GameObject[] WareHouseSize;
    /// <summary>
    /// 道具库存
    /// </summary>
    public Dictionary<string, ToolVO> cjItemList = new Dictionary<string, ToolVO>();
    /// <summary>
    /// 最大数量
    /// </summary>
    public int maxCount;

    public static BonusWareHouse GetInstance()
    {
        if (instance == null)
        {
            instance = new BonusWareHouse();
        }
        return instance;
    }

    private BonusWareHouse()
    {
    }

    /// <summary>
    /// Uses the dictionary indexer, so an unknown uuid throws KeyNotFoundException instead of
    /// returning null.
    /// </summary>
    public IToolVO GetDataByUUID(string uuid)
    {
        return cjItemList[uuid];
    }

    /// <summary>
    /// The first vo stored for a uuid wins; a later add with the same uuid is ignored.
    /// </summary>
    public void AddBonusItem(string uuid, ToolVO vo)
    {
        if (!cjItemList.ContainsKey(uuid))
        {
            cjItemList.Add(uuid, vo);
        }
    }

    /// <summary>
    /// Removing a uuid that is not stored does nothing.
    /// </summary>
    public void DelBonusItem(string uuid)
    {
        if (cjItemList.ContainsKey(uuid))
        {
            cjItemList.Remove(uuid);
        }
    }

    /// <summary>
    /// Replaces the entry keyed by vo.uuid only when it already exists; it never adds a new one.
    /// </summary>
    public void UpdateItem(ToolVO vo)
    {
        if (cjItemList.ContainsKey(vo.uuid))
        {
            cjItemList[vo.uuid] = vo;
        }
    }

}
