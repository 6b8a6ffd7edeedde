/*
 * Runs a spinning-wheel prize draw window, plus a score exchange list and a plain message popup.
 * RotatePanelWindow builds its UI from the RotatePanelManager singleton. It sends
 * "sGiveLuckyBonus" with a draw count of 1 or 10, and the result arrives through BackGiveLucky.
 * That result either goes straight to the reward view or first drives two chained iTween
 * rotations. Those rotations finish through the AnimationEnd1, AnimationEnd2 and ShowBonueWindow
 * callbacks. Shared state sits in the static instance and in the static changeLuckyScore delegate,
 * which lets BackExchangeItem refresh an open exchange window. SystemMsgWindow needs SetOpenData
 * to supply its SystemMsgData before OnStart reads it.
 */
using UnityEngine;
using System.Collections;
using msg;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class RotatePanelWindow : HintWindow
{
    private RotatePanelMediator mediator;
    public SimpleBg bgCurrent;
    public static RotatePanelWindow instance;

    #region
    /// <summary>
    /// Degrees of the first, fast spin stage; the default 7200 is twenty full turns, applied as a
    /// negative z rotation over 3 seconds.
    /// </summary>
    public float rotateSatrt=7200;
    /// <summary>
    /// Duration in seconds of the second, slowing spin stage started by AnimationEnd1.
    /// </summary>
    public float overTime = 4;
    /// <summary>
    /// Recomputed in AnimationEnd1 as 1440 minus the adjusted target angle, so its field value is
    /// overwritten before each use.
    /// </summary>
    public float overRoatet = 1440;
    #endregion

    private UILabel msgLab;
    private GameObject rotateParent;
    private UILabel totleMoney;
    private UILabel scoreLab;
    private GameObject startActive;
    private List<RotateBonusUnit> luckyItemCells=new List<RotateBonusUnit>();
    public CheckBox dotOne;
    public CheckBox dotTen;
    private RotatePanelManager data_instance;
    private UILabel timeTxt;
    /// <summary>
    /// Remaining activity time; UpdateLuckyTime lowers it by 60 per tick, and a value at or below
    /// zero makes IsSend refuse draws and exchanges.
    /// </summary>
    private long endTime;
    private UILabel myGold;
    private TweenPosition tweenPos;
    private UILabel labbtn;
    private UISprite imgRotate;
    private UISprite getBonusBtn;
    private CheckBox dotEffect;
    Hashtable args;
    /// <summary>
    /// Target pointer angle copied from the matching cell's Angles_Z; AnimationEnd1 lowers it by
    /// one before using it.
    /// </summary>
    public float setRotate;
    public float totleTime;
    FloprewardView m_view;
    public ActivityAwardList GiveLucky_data;
    /// <summary>
    /// Cells hit by the latest draw, rebuilt on each BackGiveLucky; AnimationEnd2 plays an effect
    /// on each one.
    /// </summary>
    private List<GameObject> effectList_go;

    protected override void OnStart()
    {
        // The static instance lets ScoreExchangeCell call IsSend; destroy clears it.
        instance = this;
        hideBg = true;
        // The mediator is registered here and removed by name in destroy, so each opened window
        // has exactly one registered mediator.
        mediator = new RotatePanelMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        this.gameObject.name = "RotatePanelWindow";
        InitUI();
    }

    private void InitUI()
    {
        this.isAnyKey = false;
        data_instance = RotatePanelManager.getInstance();

        this.bgCurrent =  UICreate.createSimpleBg(this.content, UrlManager.GetImagesPath("bg/xydjc_diban.png"), 0, 0, 1136, 549, 0);
        this.bgCurrent.depth = 2;
        this.bgCurrent.gameObject.AddComponent<BoxCollider>().size = new Vector3(854, 564, 0);

        UISprite closeBtn = UICreate.createUISprite(this.bgCurrent.gameObject, "WindowBtn_close2", 482, 180, CloseWindow, null);
        closeBtn.depth = bgCurrent.depth + 1;

        UISprite CostMoney = UICreate.createUISprite(this.bgCurrent.gameObject, "money_3", 400, -101);
        CostMoney.depth = bgCurrent.depth + 1;
        UILabel costLab = UICreate.createLabel(CostMoney.gameObject, LanUtil.getValue(310136), -95, 0, 100, 30, 20);
        costLab.depth = 5;

        totleMoney = UICreate.createLabel(CostMoney.gameObject, "[82460a]" + data_instance.poolTotleGold.ToString(), 20, 0, 100, 30, 20);
        totleMoney.depth = CostMoney.depth + 1;

        
        UILabel introduceTxt = UICreate.createLabel(this.bgCurrent.gameObject, "[82460a]" + LanUtil.getValue(292002), 40, 137, 100, 30, 24);
        introduceTxt.depth = bgCurrent.depth + 1;

        UISprite helpBtn=UICreate.createUISprite(this.bgCurrent.gameObject, "yiwen", 465, -145, ShowActivetyMsg);
        helpBtn.depth=bgCurrent.depth+1;

        // Score text is formatted from localized string 292003 with totleScore; UpdateLuckyScore
        // repeats this exact format when the score changes.
        scoreLab = UICreate.createLabel(this.bgCurrent.gameObject, string.Format(LanUtil.getValue(292003), data_instance.totleScore), 65, -58, 100, 30, 20);
        scoreLab.depth = bgCurrent.depth + 1;
       
        
      

        UIScrollView scroView = UICreate.create<UIScrollView>(this.bgCurrent.gameObject, 190, -5, 0);
        scroView.gameObject.name = "scrollView_Msg";
        scroView.panel.baseClipRegion = new Vector4(18, 38, 340, 128);
        scroView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scroView.movement = UIScrollView.Movement.Vertical;
        scroView.panel.depth = this.getParentDepth() + 1;

        // Builds the winner announcement text with one line per msgList entry, each line ending in
        // "\n"; a null list leaves the label empty.
        string msgConnter = "";
        if (data_instance.msgList != null)
        {
            for (int i = 0; i < data_instance.msgList.Count; i++)
            {
                LuckyBonusMsg cellmsg = data_instance.msgList[i];
                msgConnter += string.Format(LanUtil.getValue(287018), cellmsg.name, PackListUtil.getInstance().getVoInBag(cellmsg.itemId).name, cellmsg.count) + "\n";
            }
        }
        msgLab = UICreate.createLabel(scroView.gameObject, msgConnter, -145, 95, 100, 30, 16);
        // ResizeHeight lets the label grow with its text, and StartPlayAnimation uses that height
        // to decide whether to scroll it.
        msgLab.overflowMethod = UILabel.Overflow.ResizeHeight;
        msgLab.width = 325;
        msgLab.pivot = UIWidget.Pivot.TopLeft;
        msgLab.transform.localPosition = new Vector2(-145,95);
        msgLab.spacingY = 10;
        StartPlayAnimation();

        // getNowTick() / 1000 is subtracted from closeTm to give the time left, and the clock is
        // then cut by 10. For example, closeTm 10000 and a tick of 9,000,000 give 1000 -
        // 9000/1000... that is, 10000 - 9000 = 1000, then 990.
        endTime = data_instance.baseInfo.closeTm - TimeUtil.getNowTick() / 1000;
        endTime -= 10;
        timeTxt = UICreate.createLabel(this.bgCurrent.gameObject, "[00ff00]", -93, -187, 100, 30, 20);
        timeTxt.depth=bgCurrent.depth+1;
        // Refreshes the countdown at once and then every 60 seconds until UpdateLuckyTime cancels
        // it.
        InvokeRepeating("UpdateLuckyTime", 0, 60);

        UISprite MyMoney_bg = UICreate.createUISprite(this.bgCurrent.gameObject,"btnsmall_kuang",400,137);
        MyMoney_bg.depth = bgCurrent.depth + 1;
        MyMoney_bg.SetDimensions(150, 25);

        UISprite MyMoney = UICreate.createUISprite(MyMoney_bg.gameObject, "money_3", -70, 0);
        MyMoney.depth = MyMoney_bg.depth + 1;
        myGold = UICreate.createLabel(MyMoney.gameObject,PlayerData.getInstance().data.moneyData.gold.ToString(), 20, 0, 100, 30, 20);
        myGold.depth = CostMoney.depth + 1;

        CreateRotateImg();

        startActive = UICreate.createGameObject(this.bgCurrent.gameObject, 177, -50, 0);
        startActive.name = "startActive";
        UISprite sprite = UICreate.createUISprite(this.bgCurrent.gameObject, "xydcj_cj", -275, 3);
        sprite.SetDimensions(131, 72);
        sprite.depth = 6;
        GameObject oneCost_go = UICreate.createGameObject(startActive, 0, -75, 0);

        UISprite CostOneMoney = UICreate.createUISprite(oneCost_go.gameObject, "money_3", -90, 25);
        CostOneMoney.depth = bgCurrent.depth + 3;
        UILabel oneLab = UICreate.createLabel(CostOneMoney.gameObject, "[82460a]"+data_instance.oneGold.ToString(), 20, 0, 100, 30, 20);
        oneLab.depth = bgCurrent.depth + 3;

        UISprite CostTenMoney = UICreate.createUISprite(oneCost_go.gameObject, "money_3", 40, 25);
        CostTenMoney.depth = bgCurrent.depth + 3;
        UILabel tenLab = UICreate.createLabel(CostTenMoney.gameObject, "[82460a]"+data_instance.tenGold.ToString(), 20, 0, 100, 30, 20);
        tenLab.depth = bgCurrent.depth + 3;
        // dotOne and dotTen share groupName "count". dotOne starts selected, and GetBonusClick
        // charges tenGold for ten draws only when dotTen is selected.
        dotOne = UICreate.createCheckBox(oneCost_go.gameObject, "[3c646e]" + LanUtil.getValue("292006"), -90, -20);
        dotOne.setDepth(bgCurrent.depth + 3);
        dotOne.Selected = true;
        dotOne.groupName = "count";
        dotOne.styleName = "CheckBox";

        dotTen = UICreate.createCheckBox(oneCost_go.gameObject, "[3c646e]" + LanUtil.getValue("292007"), 45, -20);
        dotTen.setDepth(bgCurrent.depth + 3);
        dotTen.groupName = "count";
        dotTen.styleName = "CheckBox";
        //--------------------------------------------------------------------
        dotEffect = UICreate.createCheckBox(this.bgCurrent.gameObject, "[82460a]" + LanUtil.getValue("292008"), 220, -59);
        dotEffect.setDepth(bgCurrent.depth + 1);
        dotEffect.styleName = "CheckBox";
        Button btn = UICreate.createButton(this.bgCurrent.gameObject, LanUtil.getValue("292005"), 290, -230);
        btn.styleName = "ButtonCheng";
        btn.setDepth(bgCurrent.depth + 1);
        btn.onClick = OpenExchangeWindow;

        // The sprite's name doubles as a state flag: "gonow" means a draw may start, and "cancel"
        // means one is in progress.
        getBonusBtn = UICreate.createUISprite(this.bgCurrent.gameObject, "btn6", 90, -230, GetBonusClick);
        getBonusBtn.SetDimensions(154, 56);
        getBonusBtn.depth = bgCurrent.depth + 1;
        getBonusBtn.name = "gonow";
        labbtn = UICreate.createLabel(getBonusBtn.gameObject, "", -35, 0, 100, 30, 20);
        labbtn.fontSize = 28;
        labbtn.text = LanUtil.getValue(310137);
        labbtn.depth = 6;
        
    }
    /// <summary>
    /// 活动公告内容滚动
    /// </summary>
    private void StartPlayAnimation()
    {
        // Scrolls the label only when it is taller than 160, about the height of the 128-high clip
        // region. It loops from y = -30 up to the label height + 128 over 100 seconds. A later
        // call reuses the same tween, moving its end point to the new height and replaying it.
        if (msgLab.height > 160)
        {
            if (tweenPos == null)
            {
                tweenPos = msgLab.gameObject.AddComponent<TweenPosition>();
                tweenPos.from = new Vector2(-145, -30);
                tweenPos.to = new Vector2(-145, msgLab.localSize.y + 128);
                tweenPos.duration = 100;
                tweenPos.style = UITweener.Style.Loop;
            }
            else
            {
                tweenPos.to = new Vector2(-145, msgLab.localSize.y + 128);
                tweenPos.PlayForward();
            }
        }
    }

    private void UpdateLuckyTime()
    {
        // The label shows the closed text once endTime reaches zero, and the repeating call stops.
        // For example, 130 is shown and becomes 70, then 70 is shown and becomes 10, then 10 is
        // shown and becomes -50, and the next tick shows the closed text.
        if (endTime <= 0)
        {
            timeTxt.text = LanUtil.getValue("292012");
            CancelInvoke("UpdateLuckyTime");
            return;
        }
        // Display happens before the 60-second decrement, so each tick shows the time left at the
        // start of that minute.
        ChangeTimeLab();
        endTime -= 60;
    }
    /// <summary>
    /// 更新活动时间文字
    /// </summary>
    private void ChangeTimeLab()
    {
        // Negative day, hour or minute parts are shown as zero, so the label never shows negative
        // numbers.
        var ts = TimeUtil.getLimitTime(this.endTime);
        int dayInt = 0;
        int hour = 0;
        int min = 0;
        if (ts.Days > 0)
        {
            dayInt = ts.Days;
        }
        if (ts.Hours > 0)
        {
            hour = ts.Hours;
        }
        if (ts.Minutes > 0)
        {
            min = ts.Minutes;
        }
        timeTxt.text = string.Format(LanUtil.getValue(292001), dayInt, hour, min);
    }

    private void CreateRotateImg()
    {
        rotateParent = UICreate.createGameObject(this.bgCurrent.gameObject, -275, 0, 0);
        rotateParent.name = "rotateParent";

        imgRotate = UICreate.createUISprite(rotateParent, "xydcj_zz", 0, 40);
        imgRotate.SetDimensions(153, 218);
        imgRotate.depth = 5;
        // The same collider size and center set here are restored by TweenPlayBonus before the
        // spin and by AnimationEnd2 after it.
        Rigidbody rig=imgRotate.gameObject.AddComponent<Rigidbody>();
        rig.useGravity=false;
        imgRotate.gameObject.name="imgRotate";
        BoxCollider boxCoil = imgRotate.gameObject.AddComponent<BoxCollider>();
        boxCoil.size =new Vector3(5,50,5);
        boxCoil.center = new Vector3(-3, 110, 600);
    }
    /// <summary>
    /// 活动奖励介绍
    /// </summary>
    /// <param name="go"></param>
    private void ShowActivetyMsg(GameObject go)
    {
        // Opens SystemMsgWindow through "menuOpen", with localized text 292011 as the body and
        // 287014 as the title, in the "SubWindowActvity" style at 580x363.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, new SystemMsgData(LanUtil.getValue(292011),LanUtil.getValue(287014),"SubWindowActvity",580,363,0)));
    }

    private void OpenExchangeWindow(GameObject go)
    {
        // Exchange opening is refused with a floating message once the countdown has ended.
        if (!IsSend()) return;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RotateScoreExchangeWindow",0,0,null,null)); 
    }

    public bool IsSend()
    {
        if (endTime <= 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("292012"));
            return false;
        }
        return true;
    }
    /// <summary>
    /// 领取奖励
    /// </summary>
    /// <param name="go"></param>
    private void GetBonusClick(GameObject go)
    {
        // Ignores clicks after the activity ends, and also while the button is named "cancel",
        // that is, while a draw is already pending.
        if (!IsSend()||go.name=="cancel")
        {
            return;
        }
        int count = 1;
        int gold = data_instance.oneGold;
        if (dotTen.Selected)
        {
            count = 10;
            gold = data_instance.tenGold;
        }
        // The check is against the selected cost, so gold 90 with a cost of 100 opens the charge
        // prompt for 100 and sends nothing.
        if (PlayerData.getInstance().data.moneyData.gold - gold < 0)
        {
            ChargePromptWindow.getInstance().ShowWindow(gold, 1, null);
            return;
        }
        // The request carries only the draw count; the server result comes back through
        // BackGiveLucky.
        AppFacade.getInstance().SendNotification("sGiveLuckyBonus", count);
        getBonusBtn.spriteName = "btn19";
        labbtn.text = LanUtil.getValue(310138);
        // Renaming to "cancel" blocks repeat clicks. ShowBonueWindow, or the no-animation branch
        // of BackGiveLucky, sets the name back to "gonow".
        getBonusBtn.name = "cancel";
    }

    private void TweenPlayBonus()
    {
        BoxCollider boxCoil = imgRotate.gameObject.GetComponent<BoxCollider>();
        boxCoil.size = new Vector3(5, 50, 5);
        boxCoil.center = new Vector3(-3, 110, 600);
        // Resetting to zero first makes the final angle depend only on the two added rotations,
        // not on any earlier spin.
        rotateParent.transform.localEulerAngles = Vector3.zero;
       
        startActive.gameObject.SetActive(false);
        args = iTween.Hash();
        args.Add("x", 0);
        args.Add("y", 0);
        args.Add("LoopType", "loop");
        args.Add("islocal", true);
        args.Add("easetype", iTween.EaseType.linear);
        // First stage: a linear 7200-degree negative z turn over 3 seconds, then AnimationEnd1 on
        // this object.
        args.Add("z", -rotateSatrt);
        args.Add("time", 3);
        args.Add("oncomplete", "AnimationEnd1");
        args.Add("oncompleteparams", "end");
        args.Add("oncompletetarget", this.gameObject); 
        iTween.RotateAdd(rotateParent.gameObject, args);
    }
    /// <summary>
    /// 比随机停止角度的整数大一倍的角度转一圈
    /// </summary>
    private void AnimationEnd1()
    {
        // Second stage: the total is 7200 + 1440 - setRotate. The 8640 part is exactly 24 full
        // turns, so the pointer stops at z equal to setRotate. For example, Angles_Z 90 becomes
        // setRotate 89, this stage turns -1351, and the total -8551 is 89 degrees modulo 360.
        args.Clear();
        overRoatet = 1440;
        // setRotate is only reassigned when Change_SetRotateAngle finds a match, so without one
        // this decrement repeats on the old value.
        setRotate--;
        overRoatet -= setRotate;
        args = iTween.Hash();
        args.Add("x",0);
        args.Add("y", 0);
        args.Add("z", -overRoatet);
        args.Add("time", overTime);
        args.Add("islocal", true);
        args.Add("oncomplete","AnimationEnd2");
        args.Add("oncompleteparams", "end");
        args.Add("oncompletetarget", this.gameObject);
        args.Add("onupdate", "AnimationUpdate");
        args.Add("onupdatetarget", this.gameObject);
        iTween.RotateAdd(rotateParent.gameObject, args);
    }
    /// <summary>
    /// 随机停止
    /// </summary>
    private void AnimationEnd2()
    {
        totleTime = 0;
        // Places a highlight effect on each won cell and destroys it after 2 seconds; a cell won
        // twice gets two effects.
        for (int i = 0; i < effectList_go.Count; i++)
		{
            UIEffect effect = UICreate.createEffect(effectList_go[i], UrlManager.ModelPath("GUI_kuangbao","effects/mainUI"), 10, -25, 0);
            GameObject.Destroy(effect.gameObject, 2);
		}
        BoxCollider boxCoil = imgRotate.gameObject.GetComponent<BoxCollider>();
        boxCoil.size = new Vector3(5, 50, 5);
        boxCoil.center = new Vector3(-3, 110, 600);
        // The half-second delay lets the stop settle before the reward view opens and the wheel is
        // reset.
        Invoke("ShowBonueWindow", 0.5f);
    }

    

    private void ShowBonueWindow()
    {
         
        OpenAwaredWindow();
        getBonusBtn.spriteName = "btn6";
        labbtn.text = LanUtil.getValue(310137);
        getBonusBtn.name = "gonow";
        startActive.gameObject.SetActive(true);
        // The wheel is returned to zero after the reward view opens, ready for the next
        // TweenPlayBonus.
        rotateParent.transform.localEulerAngles = Vector3.zero;
    }
    /// <summary>
    /// 打开奖励界面
    /// </summary>
    private void OpenAwaredWindow()
    {
        if (m_view == null)
        {
            // Fetched once and cached for later draws.
            m_view = FloprewardView.getInstance();
        }
        
        for (int i = 0; i < GiveLucky_data.awardList.Count; i++)
        {
            // Any award whose id has fewer than 11 decimal digits is shown with the fixed id
            // 3990040000003. For example, id 12345 is replaced, while an 11-digit id is kept. The
            // change is made on GiveLucky_data itself.
            if (GiveLucky_data.awardList[i].itemId.ToString().Length < 11)
            {
                GiveLucky_data.awardList[i].itemId = 3990040000003;
            }
        }
        
        m_view.SetData(GiveLucky_data.awardList);
    }

    void CloseWindow(GameObject go)
    {
        // Closing goes through destroy, which clears the static instance and unregisters the
        // mediator.
        destroy();
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // The prize cells are built here, after base start-up, rather than in InitUI.
        SetUIData();
    }

    public override void destroy()
    {
        instance = null;
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }

    internal void BackGiveLucky(object body)
    {
        effectList_go = new List<GameObject>();
        // body must be an ActivityLuckyAward; its itemList is kept in GiveLucky_data for
        // OpenAwaredWindow.
        ActivityLuckyAward data = body as ActivityLuckyAward;
        GiveLucky_data = data.itemList;
        for (int i = 0; i < data.itemList.awardList.Count; i++)
		{
            // For each award, only the first cell with the same index is collected.
            for (int j = 0; j < luckyItemCells.Count; j++)
			{
                if (luckyItemCells[j].vo.index == data.itemList.awardList[i].index)
                {
                    effectList_go.Add(luckyItemCells[j].gameObject);
                    break;
                }
			}
		}
       

        if (!dotEffect.Selected)
        {
            // The wheel aims at the only award, or at the last award of a ten-draw result. This
            // needs at least one award in the list.
            int _index = data.itemList.awardList[0].index;
            if (data.itemList.awardList.Count > 1)
            {
                _index = data.itemList.awardList[data.itemList.awardList.Count - 1].index;
            }
            Change_SetRotateAngle(_index);
            TweenPlayBonus();
        }
        else
        {
            // Without the animation, the result is shown at once and the button is returned to its
            // ready state here, instead of in ShowBonueWindow.
            OpenAwaredWindow();
            getBonusBtn.spriteName = "btn6";
            labbtn.text = LanUtil.getValue(310137);
            getBonusBtn.name = "gonow";
        }
    }
    /// <summary>
    /// 根据格子 index设置角度 z
    /// </summary>
    /// <param name="_index"></param>
    public void Change_SetRotateAngle(int _index)
    {
        // There is no break, so if several cells share the index, the last one's Angles_Z wins; if
        // none match, setRotate keeps its old value.
        for (int i = 0; i < luckyItemCells.Count; i++)
        {
            if (luckyItemCells[i].vo.index == _index)
            {
                setRotate = luckyItemCells[i].vo.Angles_Z;
            }
        }
    }
    /// <summary>
    /// 兑换完物品返回
    /// </summary>
    /// <param name="data"></param>
    internal void BackExchangeItem(object data)
    {
        // The delegate is non-null only while a RotateScoreExchangeWindow is open, because its
        // OnStart sets it and its destroy clears it.
        if (RotateScoreExchangeWindow.changeLuckyScore != null)
        {
            RotateScoreExchangeWindow.changeLuckyScore();
        }
    }
    internal void SetUIData()
    {
        // Destroys the old cells before rebuilding, so repeated calls do not stack duplicates;
        // there is one cell per rotateBonusList entry.
        for (int i = 0; i < luckyItemCells.Count; i++)
        {
            Destroy(luckyItemCells[i].gameObject);
        }
        luckyItemCells.Clear();
        for (int i = 0; i < data_instance.rotateBonusList.Count; i++)
        {
            RotateBonusUnit bonusCell = UICreate.create<RotateBonusUnit>(bgCurrent.gameObject, 0, 0, 0);
            bonusCell.SetUI(data_instance.rotateBonusList[i]);
            luckyItemCells.Add(bonusCell);
        }
    }

    internal void CloseActive()
    {
        endTime = 0;
        UpdateLuckyTime();
    }
    /// <summary>
    /// 中奖公告追加文字
    /// </summary>
    internal void AddGiveMsgList()
    {
        data_instance = RotatePanelManager.getInstance();
        // Takes the newest message only, that is, the last entry of msgList.
        LuckyBonusMsg cellmsg = data_instance.msgList[data_instance.msgList.Count-1];
        string str = string.Format(LanUtil.getValue(287018), cellmsg.name, PackListUtil.getInstance().getVoInBag(cellmsg.itemId).name, cellmsg.count) + "\n";
        string msgTxt = msgLab.text;
        // Once msgList holds 50 or more entries, the first line of the label is dropped before the
        // new one is added, and empty pieces are discarded. For example, "a\nb\n" splits into "a",
        // "b" and "", which leaves "b\n".
        if (data_instance.msgList.Count >= 50)
        {
            string[] nodei = { "\n" };
            string[] para = msgTxt.Split(nodei, StringSplitOptions.None);
            msgTxt = "";
            for (int i = 1; i < para.Length; i++)
            {
                if (!String.IsNullOrEmpty(para[i]))
                {
                    msgTxt += para[i] + "\n";
                }
            }
        }
        msgTxt += str;
        msgLab.text = msgTxt;
        // Resizes the scroll tween for the new label height.
        StartPlayAnimation();
    }
    internal void UpdateGoldPoolNumber()
    {
        // The singleton is fetched again before reading the updated pool total.
        data_instance = RotatePanelManager.getInstance();
        totleMoney.text = "[82460a]"+data_instance.poolTotleGold.ToString();
    }
    /// <summary>
    /// 更新个人幸运值
    /// </summary>
    internal void UpdateLuckyScore()
    {
        data_instance = RotatePanelManager.getInstance();
        scoreLab.text = string.Format(LanUtil.getValue(292003), data_instance.totleScore);
    }
    /// <summary>
    /// 更新玩家人物元宝
    /// </summary>
    internal void UpdateMoney()
    {
        // Reads the current gold from PlayerData, the same source that GetBonusClick checks the
        // cost against.
        myGold.text = PlayerData.getInstance().data.moneyData.gold.ToString();
    }
}
/// <summary>
/// Lists the score exchange entries two per row and shows the player's total score. It exposes
/// SetTotleScore through the static changeLuckyScore delegate so that
/// RotatePanelWindow.BackExchangeItem can refresh the total after an exchange.
/// </summary>
public class RotateScoreExchangeWindow : SubWindow
{
    public static ChangeLuckyScore changeLuckyScore;
    RotatePanelManager managerData;
    UILabel scoreTxt;
    List<ScoreExchangeVo> listVo;
    protected override void OnStart()
    {

        // Registering here is what lets RotatePanelWindow.BackExchangeItem reach this window;
        // destroy sets the delegate back to null.
        changeLuckyScore = SetTotleScore;
        managerData = RotatePanelManager.getInstance();
        listVo = managerData.scoreExchangeList;
        this.styleName = styleType;
        this.setSize(870, 515);

        UISprite scroBack = UICreate.createUISprite(content, "board2_cheng", 435, -165);
        scroBack.SetDimensions(845, 440);
        scroBack.depth = bg.depth + 1;
        UIScrollView scroView = UICreate.create<UIScrollView>(scroBack.gameObject, -210, -160, 0);
        scroView.movement=UIScrollView.Movement.Vertical;
        scroView.panel.depth = this.getParentDepth() + 1;
        scroView.gameObject.name = "scrollView";
        scroView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scroView.panel.baseClipRegion = new Vector4(210,160,840,440);

        GameObject goCell = UICreate.createGameObject(scroView.gameObject, 0, 320, 0);
        goCell.name = "posGo";
        // The grid is two columns of 415x113 cells, and each cell is 405x105, which leaves a gap
        // between them.
        UIGrid scrolGrid = UICreate.create<UIGrid>(goCell, 0, 0, 0);
        scrolGrid._maxPerLine = 2;
        scrolGrid.gameObject.name = "UIGrid";
        scrolGrid.cellHeight = 113;
        scrolGrid.cellWidth = 415;

        // One ScoreExchangeCell is created per scoreExchangeList entry, in list order.
        for (int i = 0; i < listVo.Count; i++)
        {
            ScoreExchangeCell cell = UICreate.create<ScoreExchangeCell>(scrolGrid.gameObject, 0, 0, 0);
            cell.SetUIData(listVo[i]);
        }
        GameObject totleScore=UICreate.createGameObject(content, 105, -415, 0);
        scoreTxt = UICreate.createLabel(totleScore.gameObject, string.Format(LanUtil.getValue(292003), managerData.totleScore), -85, 0, 100, 30, 20);
        scoreTxt.depth = bg.depth + 2;

    }

    public void SetTotleScore()
    {
        // Uses the same 292003 format as the main window's score label.
        scoreTxt.text = string.Format(LanUtil.getValue(292003), managerData.totleScore);
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        this.titlenameUILabel.text = LanUtil.getValue(292010);
    }
    public override void destroy()
    {
        changeLuckyScore = null;
        base.destroy();
    }
    public delegate void ChangeLuckyScore();
   
}
/// <summary>
/// Shows one exchangeable item with its score cost and sends "sExchangeScoreItem" with the entry's
/// index when clicked.
/// </summary>
public class ScoreExchangeCell : MonoBehaviour
{
    ScoreExchangeVo data;
    private void Start()
    {

    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="_data"></param>
    public void SetUIData(ScoreExchangeVo _data)
    {
        this.data = _data;
        UISprite back = UICreate.createUISprite(this.gameObject, "board3_1", 0, 0);
        back.SetDimensions(405, 105);
        // The drag component and the collider let a drag that starts on a cell scroll the list
        // instead of being swallowed by the cell.
        back.gameObject.AddComponent<UIDragScrollView>();
        back.gameObject.AddComponent<BoxCollider>().size = new Vector3(405, 105, 0);
        PackImage image = UICreate.create<PackImage>(back.gameObject, -145, 0, 0);
        image.cellType = PackConfig.cellClickType.DEFAULT;
        image.Value = data.vo;

        string nameColor = ToolUtil.getItemNameWithColorById(data.vo.id);
        // The count is appended only for stacks of more than one. For example, counts 3 gives the
        // colored name followed by "X3".
        if (data.vo.counts > 1)
        {
            nameColor += "[3c646e]X" + data.vo.counts;
        }
        UILabel nameLab = UICreate.createLabel(back.gameObject,nameColor, -95, 25, 100, 30, 20);
        nameLab.depth = back.depth + 1;

        UILabel scoreLab = UICreate.createLabel(back.gameObject, "[ffff00]"+string.Format(LanUtil.getValue(292003),data.score), -95, -20, 100, 30, 20);
        scoreLab.depth=back.depth+1;

        Button buyBtn = UICreate.createButton(back.gameObject, LanUtil.getValue(292009), 135, -15, 154, 56, 28);
        buyBtn.setDepth(back.depth + 1);
        buyBtn.setSize(115, 54);
        buyBtn.styleName = "ButtonCheng";
        buyBtn.onClick = ExchangeItemClick;
    }
    /// <summary>
    /// 兑换物品
    /// </summary>
    /// <param name="go"></param>
    private void ExchangeItemClick(GameObject go)
    {
        // Needs RotatePanelWindow.instance to be set, so it relies on the draw window being open;
        // an ended activity blocks the exchange.
        if (!RotatePanelWindow.instance.IsSend()) return;
        // The local score check only blocks sending; the score itself changes elsewhere, and this
        // window's label is refreshed through changeLuckyScore.
        if (RotatePanelManager.getInstance().totleScore < data.score)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("292013"));
            return;
        }
        AppFacade.getInstance().SendNotification("sExchangeScoreItem", data.index);
    }
}

/// <summary>
/// Shows a titled, scrollable block of text sized from the SystemMsgData given to SetOpenData.
/// </summary>
public class SystemMsgWindow : SubWindow
{
    protected SystemMsgData data;
   
    protected UIScrollView scrollView;
    protected override void OnStart()
    {
        // data must already be set by SetOpenData, because style, size and text all come from it.
        this.styleName = data.windowStyle;
        this.setSize(data.width, data.height);
        z = -500;
        string imgName;
        imgName = "board2";
        UISprite imgBg = UICreate.createUISprite(this.content, imgName);
        imgBg.depth = this.bg.depth + 1;
        imgBg.pivot = UIWidget.Pivot.TopLeft;
        // The inner board is 45 narrower and 80 shorter than the window, so 580x363 gives 535x283.
        imgBg.SetDimensions(data.width - 45, data.height - 80);
        imgBg.transform.localPosition = new Vector2(21, 35);

        scrollView = UICreate.createGameObject(imgBg.gameObject, 0, 0, 0).AddComponent<UIScrollView>();
        scrollView.panel.depth = this.getParentDepth() + 1;
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scrollView.panel.baseClipRegion = new Vector4(271, -143, 540, 282);
        scrollView.movement = UIScrollView.Movement.Vertical;

        UILabel contentLabel = UICreate.createLabel(scrollView.gameObject, data.msgTxt, 0, 0, 100, 30, 20);
        contentLabel.depth = imgBg.depth + 1;
        contentLabel.pivot = UIWidget.Pivot.TopLeft;
        contentLabel.transform.localPosition = new Vector3(5, -10);
        contentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        // The text wraps at the window width minus 70, which is 510 for a 580-wide window, and
        // grows downward from its top-left pivot.
        contentLabel.width = data.width - 70;
        contentLabel.spacingY = 5;
        contentLabel.effectStyle = UILabel.Effect.None;
        contentLabel.color = new Color32(60, 100, 110, 255);
        if (contentLabel.localSize.x > 225)
        {
            // Makes the text itself a drag handle for the scroll view when the check passes.
            contentLabel.gameObject.AddComponent<UIDragScrollView>();
            BoxCollider collider1 = contentLabel.gameObject.AddComponent<BoxCollider>();
            collider1.size = new Vector3(data.width-50, contentLabel.localSize.x, 1);
            collider1.center = new Vector3((data.width - 50) / 2, -contentLabel.localSize.x / 2, 0);
        }

        Vector3 aLocPosition = this.getParent().localPosition;
        this.getParent().localPosition = new Vector3(aLocPosition.x, aLocPosition.y, 500f);
        
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        this.updateReaderQ(3600);
        this.titlenameUILabel.text = data.titleStr;
    }

    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            this.data = data as SystemMsgData;
        }
        else
        {
            // With no data, the window opens with empty text, the title "SubWindow" and the
            // default 580x363 size.
            this.data = new SystemMsgData("", "SubWindow", "SubWindow", 580, 363, 0);
        }
    }

    public override void destroy()
    {
        base.destroy();
    }
}

/// <summary>
/// Holds the popup settings: the text, the title, the window style name, and x, y, z stored as
/// width, height and depth.
/// </summary>
public class SystemMsgData
{
    public string titleStr;
    public int width;
    public int height;
    public string windowStyle;
    public int depth;
    public string msgTxt = "";
    public SystemMsgData(string str, string titleTxt = "", string style = "SubWindow", int x = 580, int y = 363, int z = 0)
    {
        this.windowStyle = style;
        this.msgTxt = str;
        // An empty title is replaced with localized string 103007, so the popup never shows a
        // blank title.
        if (titleTxt == "")
        {
            this.titleStr = LanUtil.getValue(103007);
        }
        else
        {
            titleStr = titleTxt;
        }
        this.width = x;
        this.height = y;
        this.depth = z;
    }

}
