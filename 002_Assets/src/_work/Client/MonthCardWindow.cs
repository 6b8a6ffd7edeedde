/*
 * Builds and refreshes the month-card investment window, which shows currency labels, bound reward
 * icons and a scrolling list of rebate rows. OnStart registers a MonthCardMediator, reads the
 * bind-item ids for the current VIP level, then runs InitUI, which builds the static parts and
 * sends "sGetMonthCard". SetMonthCardInfo rebuilds the action button and every rebate row from
 * GoldInrestData; it can run repeatedly because it destroys its previous button and grid first.
 * Row buttons, the invest button and the jump button send notifications through AppFacade, and
 * destroy unregisters the mediator. The static isAutoEnter flag makes one opening show a floating
 * hint.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class MonthCardWindow : Window
{
    /// <summary>
    /// Created and registered in OnStart; destroy removes it by MediatorName, so it must exist
    /// before destroy runs.
    /// </summary>
    private MonthCardMediator mediator;

    private LuaButtonList buttonList;
    /// <summary>
    /// Ids from the "bindBuyItem" entry of the current VIP level's "monthCard" config; InitUI draws
    /// one ToolImage per entry.
    /// </summary>
    private List<System.Object> bindItems;

    //vip字体图集
    private UIAtlas vipAtlas;

    private UILabel goldLab;

    private UILabel bindGoldLab;

    /// <summary>
    /// Holds the vertical scroll view; SetMonthCardInfo replaces its grid child on every call.
    /// </summary>
    private GameObject touZiInfo;

    private UIScrollView yueKaScroll;

    private UIPanel panel;

    /// <summary>
    /// Shared anchor for the currency icons, the action button and the floating hint, so they all
    /// move together relative to content.
    /// </summary>
    private GameObject toRightGo;

    /// <summary>
    /// Kept so SetMonthCardInfo can destroy the previous button before making a new one.
    /// </summary>
    private Button touZiBtn;


    /// <summary>
    /// Grid of rebate rows under touZiInfo, replaced on each SetMonthCardInfo call.
    /// </summary>
    private UIGrid grid;
    //月卡相关
    public static bool isAutoEnter = false;


    private GoldInrestData instanceGoldRebate;

    public MonthCardWindow()
    {

    }

    protected override void OnStart()
    {
        name = "MonthCardWindow";
        styleName = styleType;
        setSize(1000, 527);
        // Registration comes before InitUI, so the mediator is already in place when InitUI sends
        // "sGetMonthCard".
        mediator = new MonthCardMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        System.Object vipInfo = JsonUtil.getMiniObject(VipConfig.getVipLevel(), "monthCard");

        bindItems = JsonUtil.getMiniObject(vipInfo, "bindBuyItem") as List<System.Object>;
        InitUI();
    }

    private void loadVipAtlas(LoadParam param)
    {
        vipAtlas = param.uiatlas;
        InitUI();
    }

    private void InitUI()
    {
        GameObject buttonListGo = new GameObject("ButtonList");
        buttonList = buttonListGo.AddComponent<LuaButtonList>();
        buttonListGo.name = "ButtonList";
        buttonListGo.layer = content.layer;
        buttonListGo.transform.parent = content.transform;
        buttonList.setType(19, "MonthCardWindow", "ButtonSwitch");


        UISprite kapai = UICreate.createUISprite(content, "board2", 501f, -233f, null, null);
        kapai.SetDimensions(965, 440);
        kapai.depth = abu.depth + 1;


        Image imgMonthcard = UICreate.createImage(content, UrlManager.GetImagesPath("bg/tzfl_bg2.png"), 600, -233, 766, 437);
        imgMonthcard.setEnable(false,false);
        imgMonthcard.isChangeColor = false;

        toRightGo = UICreate.createGameObject(content, 632f, -128f);

        //金币
        UISprite iconGold = UICreate.createUISprite(toRightGo, "money_3", -587f, -356f, null, null);
        iconGold.depth = 1;
        UISprite iconGoldBg = UICreate.createUISprite(iconGold.gameObject, "iconx_kuang", 76f, 0f, null, null);
        iconGoldBg.SetDimensions(156, 34);
        iconGoldBg.depth = -1;

        // The label is a right-pivoted child of the gold icon, so the number grows leftward from x
        // 132.
        goldLab = UICreate.createLabelType(iconGold.gameObject, "" + PlayerData.getInstance().data.moneyData.gold, 132, 79, 0, 1, 1, 18);
        goldLab.pivot = UIWidget.Pivot.Right;
        //元宝
        UISprite iconBindGold = UICreate.createUISprite(toRightGo, "money_2", -400f, -356f, null, null);
        iconBindGold.depth = 1;

        UISprite iconBindGoldBg = UICreate.createUISprite(iconBindGold.gameObject, "iconx_kuang", 76f, 0f, null, null);
        iconBindGoldBg.SetDimensions(156, 34);
        iconBindGoldBg.depth = -1;

        bindGoldLab = UICreate.createLabelType(iconBindGold.gameObject, "" + PlayerData.getInstance().data.moneyData.bind_gold, 132, 79, 0, 1, 1, 18);
        bindGoldLab.pivot = UIWidget.Pivot.Right;



        touZiInfo = UICreate.createGameObject(content, 258f, -47f);
        touZiInfo.name = "touZiInfo";
        // UIScrollView requires a UIPanel, so GetComponent on the next line finds the panel that
        // was added with it.
        yueKaScroll = touZiInfo.AddComponent<UIScrollView>();
        yueKaScroll.movement = UIScrollView.Movement.Vertical;
        panel = yueKaScroll.GetComponent<UIPanel>();
        panel.depth = getParentDepth() + 1;
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        // Soft clip centred at (53, -187) with size 584 by 434; rows scrolled outside it are faded
        // out.
        panel.baseClipRegion = new Vector4(53f, -187f, 584f, 434f);

        // Only the data request is sent here; the rebate rows are drawn later by SetMonthCardInfo.
        AppFacade.getInstance().SendNotification("sGetMonthCard");


        UICreate.createLabelType(kapai.gameObject, LanUtil.getValue(310833), 126, 160, -75, 300, 25, 24);

        for (int i = 0; i < bindItems.Count; i++)
        {
            // Icons step 110 apart from x 180, so the first three sit at 180, 290 and 400.
            ToolImage toolImg = UICreate.create<ToolImage>(kapai.gameObject, 180 + i * 110, -150f);
            toolImg.isCountLabelShow = false;
            toolImg.cellType = PackConfig.cellClickType.DEFAULT;
            toolImg.Value = MoreUtil.getVoById(bindItems[i].ToString());
        }
    }

    public void UpdateMoney()
    {
        // Writes plain numbers, while setMoney appends the NGUI "[-]" colour-closing tag.
        goldLab.text = PlayerData.getInstance().data.moneyData.gold.ToString();
        bindGoldLab.text = PlayerData.getInstance().data.moneyData.bind_gold.ToString();
    }


    /// <summary>
    /// Picks the action button from touzi and VipConfig.isInvest, then rebuilds all rebate rows
    /// from GoldInrestData.listMonthCard.
    /// </summary>
    public void SetMonthCardInfo(bool touzi)
    {
        // Destroying the old button first keeps repeated calls from stacking buttons at the same
        // spot.
        if (touZiBtn != null) Destroy(touZiBtn.gameObject);
        // With touzi false the button starts the investment through LoginGive.
        if (!touzi)
        {
            touZiBtn = UICreate.createButton(toRightGo, LanUtil.getValue(310828), 257, -357, 155, 53, 28);
            touZiBtn.styleName = "ButtonOrange";
            touZiBtn.onClick = LoginGive;
            touZiBtn.FontSize = 24;
        }
        else
        {
            // With touzi true and isInvest set, the button is grayed and gets no onClick handler;
            // with isInvest clear it opens GoldInrestWindow.
            if (VipConfig.isInvest)
            {
                touZiBtn = UICreate.createButton(toRightGo, LanUtil.getValue(310834), 257, -357, 155, 53, 28);
                touZiBtn.styleName = "ButtonOrange";
                touZiBtn.SetBtnGray(true);
                touZiBtn.enabled = true;
                touZiBtn.FontSize = 18;
            }
            else
            {
                touZiBtn = UICreate.createButton(toRightGo, LanUtil.getValue(310834), 257, -357, 155, 53, 28);
                touZiBtn.styleName = "ButtonOrange";
                touZiBtn.onClick = jumpYuanBaopanel;
                touZiBtn.FontSize = 18;
            }


        }
        touZiBtn.setDepth(1);
        setMoney();

        if (grid != null)
        {
            Destroy(grid.gameObject);
        }

        // Rows are 105 high and the vertical cellHeight is 110, which leaves a 5-unit gap between
        // rows.
        grid = NGUITools.AddChild<UIGrid>(touZiInfo);
        grid.arrangement = UIGrid.Arrangement.Vertical;
        grid.transform.localPosition = new Vector2(50f, -25f);
        grid.cellHeight = 110;
        grid.cellWidth = 0;

        instanceGoldRebate = GoldInrestData.getInstance();
        // monthCardId ends up as the list position of the first row in state 1; later claimable
        // rows leave it unchanged.
        bool isIdle = true;
        int monthCardId = 0;
        
        #region 
        UISprite bg3_1 = null;
        for (int i = 0; i < instanceGoldRebate.listMonthCard.Count; i++)
        {
            //精灵
            bg3_1 = UICreate.createUISprite(grid.gameObject, "board3_1", 0f, 0f);
            // The row name holds the entry's index as text; GiveRebateClick parses it back through
            // the button's parent, so it must stay numeric.
            bg3_1.name = instanceGoldRebate.listMonthCard[i].index.ToString();
            bg3_1.SetDimensions(562, 105);
            bg3_1.depth = -1;

            //道具
            GameObject itemICone = UICreate.createGameObject(bg3_1.gameObject, -228f, 0f, 0f);
            ToolImage img = itemICone.AddComponent<ToolImage>();
            img.Value = MoreUtil.PackVo(instanceGoldRebate.listMonthCard[i].icon_id);
            //描述
            UILabel goldInInfo = UICreate.createLabel(bg3_1.gameObject, instanceGoldRebate.listMonthCard[i].info, -175, 20, 100, 30, 20);
            goldInInfo.effectStyle = UILabel.Effect.None;
            //元宝

            UILabel goldInNum = UICreate.createLabel(bg3_1.gameObject, "[1e1e1e]" + instanceGoldRebate.listMonthCard[i].gold.ToString(), -172, -20, 100, 30, 22);
            goldInNum.pivot = UIWidget.Pivot.Right;
            goldInNum.fontSize = 24;
            goldInNum.depth = 3;
            goldInNum.overflowMethod = UILabel.Overflow.ResizeFreely;
            goldInNum.effectStyle = UILabel.Effect.None;

            UISprite iconbindGold = UICreate.createUISprite(goldInNum.gameObject, "money_2", -152f, -20f);
            iconbindGold.pivot = UIWidget.Pivot.Right;
            iconbindGold.depth = 3;
            // goldInNum resizes to fit its text, so width plus 3 leaves a 3-unit gap after the
            // number; a 40-wide label puts the icon at x 43.
            iconbindGold.transform.localPosition = new Vector3(goldInNum.width + 3, 0, 0);


            FinishLabel finish = UICreate.createfinishlabel(bg3_1.gameObject, 2, 220f, 0f, -0.01f);

            //状态0不可以领取 1可领取 2已领取 3领取完
            if (instanceGoldRebate.listMonthCard[i].state == 0)
            {
                finish.gameObject.SetActive(true);
                finish.changefinish(9);
                goldInInfo.color = new Color32(130, 130, 130, 255);
            }
            else if (instanceGoldRebate.listMonthCard[i].state == 1)
            {
                bg3_1.spriteName = "board3_2";
                goldInInfo.color = new Color32(60, 100, 110, 255);
                finish.gameObject.SetActive(false);
                // The button is a direct child of the row sprite, which GiveRebateClick relies on
                // to find the row name.
                Button button = UICreate.createButton(bg3_1.gameObject, LanUtil.getValue(109307), 186, 0, 154, 56, 28);
                button.setSize(155, 55);
                button.styleName = "ButtonOrange";
                button.onClick = GiveRebateClick;
                if (isIdle)
                {
                    monthCardId = i;
                    isIdle = false;
                }
            }
            else if (instanceGoldRebate.listMonthCard[i].state == 2)
            {
                bg3_1.spriteName = "board4_3";
                goldInInfo.color = new Color32(130, 70, 10, 255);
                finish.gameObject.SetActive(true);
                finish.changefinish(0);
            }
            else
            {
                bg3_1.spriteName = "board3_1";
                goldInInfo.color = new Color32(130, 130, 130, 255);
                finish.gameObject.SetActive(true);
                finish.changefinish(6);
            }
            
            // A collider sized to the sprite plus UIDragScrollView lets a drag that starts on a
            // row scroll the list.
            bg3_1.gameObject.AddComponent<BoxCollider>().size = new Vector2(bg3_1.width, bg3_1.height);

            bg3_1.gameObject.AddComponent<UIDragScrollView>();
        }
        #endregion
        // Lays all rows out once after the loop, stacking them by cellHeight.
        grid.Reposition();
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        if (isAutoEnter)
        {
            // Delays the hint by half a second.
            Invoke("CreateFloatPanel", 0.5f);
        }
    }

    private void CreateFloatPanel()
    {
        UISprite bg = UICreate.createUISprite(toRightGo.gameObject, "z-xuanz5", 50f, 0f, null, null);
        bg.SetDimensions(400, 100);
        // The bubble is mirrored by a 180-degree turn around Y; the label gets the same turn,
        // which adds up to a full turn, so its text reads normally.
        bg.transform.localEulerAngles = new Vector3(0f, -180f, 0f);
        bg.depth = 5;
        UILabel label = UICreate.createLabel(bg.gameObject, LanUtil.getValue("109424"), 0, -10, 100, 30, 20);
        label.transform.localEulerAngles = new Vector3(0f, -180f, 0f);
        label.overflowMethod = UILabel.Overflow.ResizeFreely;
        label.effectStyle = UILabel.Effect.None;
        label.SetDimensions(365, 55);
        label.depth = bg.depth + 1;
        label.pivot = UIWidget.Pivot.Center;
        label.transform.localPosition = new Vector3(0f, -10f, 0f);
        TweenPosition tp = bg.gameObject.AddComponent<TweenPosition>();
        tp.from = new Vector3(50f, 0f);
        tp.to = new Vector3(50f, 10f);
        // PingPong makes the bubble bob between y 0 and y 10.
        tp.style = UITweener.Style.PingPong;
        // Clearing the static flag means the hint appears only once each time isAutoEnter is set.
        isAutoEnter = false;
    }

    //领取月卡返利
    private void GiveRebateClick(GameObject go)
    {
        // go is the row button and its parent is the row sprite named after the entry index, so a
        // row named "15" sends 15; int.Parse throws on a non-numeric name.
        int monthDay = int.Parse(go.transform.parent.name);
        AppFacade.getInstance().SendNotification("sGetMonthCardRebate", monthDay);
    }

    private void jumpYuanBaopanel(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GoldInrestWindow"));
    }

    private void LoginGive(GameObject go)
    {
        // At 300 gold or more, a cancellable confirmation leads to investOK; below that, the
        // charge prompt opens with the same 300.
        if (PlayerData.getInstance().data.moneyData.gold >= 300)
        {
            MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(LanUtil.getValue(109438), investOK);
        }
        else
        {
            ChargePromptWindow.getInstance().ShowWindow(300);
        }
    }
    private void investOK()
    {
        AppFacade.getInstance().SendNotification("sInvestMonthCard");//yueka
    }

    private void PlayMessage(GameObject go)
    {
        string info = JsonUtil.getString(VipConfig.getVipConfig(), "yueKaMsg");
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, new SystemMsgData(info, LanUtil.getValue(109422), "SubWindowActvity", 600, 350)));
    }

    private void setMoney()
    {
        // "[-]" closes an NGUI colour tag, so no earlier colour carries into the number.
        goldLab.text = PlayerData.getInstance().data.moneyData.gold + "[-]";
        bindGoldLab.text = PlayerData.getInstance().data.moneyData.bind_gold + "[-]";
    }
    public override void destroy()
    {
        // Red-point state 127 is turned off when VipProxy.isInvestMonthcard is false, before the
        // mediator is removed and the base teardown runs.
        if (!VipProxy.isInvestMonthcard)
        {
            RedPointManager.GetInstance().SetState(127,false);
        }
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }


}
