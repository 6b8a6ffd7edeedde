/*
 * Builds and runs the activity window. On start it registers its mediator and sizes itself. It
 * then lays out a scrolling column of small-pack cells on the left, and on the right the big
 * pack's icon, prices, buy button, item strip and a countdown. All figures come from the shared
 * manager, which must already hold baseInfo, dataBig and dataSmall before SetUIData runs. Mediator
 * notifications then drive partial refreshes: one small cell by index, the big pack's button, a
 * reset of buy counts, or the end of the countdown. Purchases go out as notifications only after a
 * gold check, and destroy unregisters the mediator.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class JuHuaSuanWindow : ActvityBaseWindow {

    private JuHuaSuanMediator mediator;
    private JuHuaSuanManager dataManager;

    /// <summary>
    /// Points at the window whose OnStart ran most recently.
    /// </summary>
    public static JuHuaSuanWindow instance;

    /// <summary>
    /// One cell per small pack, in dataSmall order; SetUIData destroys and rebuilds them, and the
    /// update methods search this list by pack index.
    /// </summary>
    private List<JHSCell> cellList = new List<JHSCell>();

    /// <summary>
    /// bg按钮
    /// </summary>
    private LuaButtonList m_buttonList = null;

    public UnityEngine.GameObject leftBG;
    GameObject rightBG;//右侧bg
    SimpleBg rightBG1;//时间背景
    UILabel activeTime;//活动剩余时间

    UIGrid grid;//列表
    Image img;//大礼包icon
    /// <summary>
    /// Remaining seconds of the activity, lowered by 60 on each timer tick rather than recomputed
    /// from the clock.
    /// </summary>
    long endTime; //结束时间
    GameObject tipsBG;

    /// <summary>
    /// 购买
    /// </summary>
    UIEffect effect;
    Button btnBuy;


    protected override void OnStart() {

        styleName = styleType;
        instance = this;
        mediator = new JuHuaSuanMediator(this);
        // Matched by the removal in destroy; without it the window receives none of the mediator's
        // notifications.
        AppFacade.getInstance().RegisterMediator(mediator);

        titleRes = LanUtil.getValue(289016);

        setSize(1000, 570);

        InitUI();
    }


    /// <summary>
    /// Builds the fixed frame first and calls SetUIData last, because SetUIData parents its widgets
    /// to grid and rightBG and sets depths from rightBG1.
    /// </summary>
    void InitUI() {

        rightBG = UICreate.createGameObject(content, 720, -265);

        rightBG1 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/Jhs_bg1.png"), 720, -72);
        rightBG1.setSize(530, 122);
        //leftBG
        leftBG = UICreate.createGameObject(content, 233, -265);
        UISprite boardBG = UICreate.createUISprite(leftBG, "window_board", 269, 8, null, null);
        boardBG.SetDimensions(964, 496);
        boardBG.depth = -5;
        UISprite jiangeBG = UICreate.createUISprite(leftBG, "window_jiange", 200, 8, null, null);
        jiangeBG.SetDimensions(40, 496);
        jiangeBG.depth = -5;
        //滚动条背景
        Image scrollView = UICreate.createImage(rightBG, UrlManager.GetImagesPath("bg/bgdb_4.png")
            , -101, -68, 400, 300);
        scrollView.setDepth(-2);
        scrollView.setEnable(false, false);
        //积分不足背景
        Image jifenbuzu = UICreate.createImage(rightBG, UrlManager.GetImagesPath("bg/bgdb_3.png")
            , -109, -149, 292, 73);
        jifenbuzu.enable = false;
        //距结束时间
        activeTime = UICreate.createLabel(rightBG.gameObject, LanUtil.getValue(310156), -45, 157, 100, 30, 20);
        activeTime.depth = rightBG1.depth + 1;

        //小道具-scrollview
        UIScrollView scroll = UICreate.create<UIScrollView>(leftBG.gameObject, 0, 0);
        // The clipped panel sits one above the parent depth, so the cells draw over the window
        // frame.
        scroll.panel.depth = (base.getParentDepth() + 1);
        scroll.gameObject.name = "scrollView";
        scroll.panel.baseClipRegion = new Vector4(0, 6, 436, 504);
        scroll.movement = UIScrollView.Movement.Vertical;
        scroll.panel.clipping = UIDrawCall.Clipping.SoftClip;
        //小道具-grid
        grid = UICreate.create<UIGrid>(scroll.gameObject, 0, 0);
        // One cell per line with 163-unit rows gives a single vertical column; each cell
        // background is 160 high, which leaves a small gap.
        grid._maxPerLine = 1;
        grid.cellHeight = 163;
        grid.gameObject.name = "grid";
        grid.gameObject.transform.localPosition = new Vector3(0f, 168f, 0f);


        //底
        UIAtlasSimpleBg wb = UICreate.createUIAtlasSimpleBg(rightBG.gameObject, UrlManager.ModuleAtlasPath("vip", "VIP_bg0"), 0, 77, 1, 1, 0f);
        wb.setSize(460, 115);
        wb.depth = 0;

        //套装属性
        UILabel suitLab = UICreate.createLabelType(rightBG.gameObject, LanUtil.getValue(289017), 101024, -100, -214, 1, 1, 20);

        SetUIData();



    }



    protected override void OnLaterStart() {
        base.OnLaterStart();
    }
    /// <summary>
    /// 设置UI
    /// </summary>
    public void SetUIData() {
        dataManager = JuHuaSuanManager.GetInstance();

        // getNowTick is divided by 1000 before subtracting, e.g. closeTm 1,000,000 and a tick of
        // 999,400,000 give 600 seconds, then 590 after the ten-second margin below.
        endTime = dataManager.baseInfo.closeTm - TimeUtil.getNowTick()/1000; 
        endTime -= 10;
        // Cancelling first keeps repeated SetUIData calls from stacking several 60-second timers;
        // the first tick fires at once.
        CancelInvoke("UpdateJHSTime");
        InvokeRepeating("UpdateJHSTime", 0, 60);

        //小道具
        //销毁item
        for (int i = 0; i < cellList.Count; i++) {
            Destroy(cellList[i].gameObject);
        }
        cellList.Clear();
        //创建item        
        for (int i = 0; i < dataManager.dataSmall.Count; i++) {
            JHSCell cell = UICreate.create<JHSCell>(grid.gameObject, 0, 0);
            cell.SetUIdate(dataManager.dataSmall[i]);
            cellList.Add(cell);
        }
        grid.Reposition();

        //大礼包
        if (img == null) {
            //大礼包icon
            img = UICreate.createImage(rightBG, UrlManager.GetImagesPath("bg/Jhs_icon1.png"), -117, -90, 180, 150);
            img.enabled = true;
            img.depth = 20;
            //礼包价格
            UILabel oldPriceLabel = UICreate.createLabel(rightBG.gameObject,
                string.Format(LanUtil.getValue(289004), dataManager.dataBig.priceOld), 82, -44, 100, 30, 20);
            oldPriceLabel.depth = rightBG1.depth + 1;
            oldPriceLabel.fontSize = 24;
            UISprite icon_1 = UICreate.createUISprite(oldPriceLabel.gameObject, "money_3", 74, 0);
            icon_1.depth = oldPriceLabel.depth + 1;

            // A bar 6 units high and ten units wider than the old price label, drawn over that
            // label.
            UISprite sp1 = UICreate.createUISprite(icon_1.gameObject, "Guaiwu_blood", 10, 0);
            sp1.depth = icon_1.depth + 1;
            sp1.SetDimensions(oldPriceLabel.width + 10, 6);

            UILabel nowPriceLabel = UICreate.createLabel(rightBG.gameObject,
                string.Format(LanUtil.getValue(289005), dataManager.dataBig.priceNew), 82, -100, 100, 30, 20);
            nowPriceLabel.depth = rightBG1.depth + 1;
            nowPriceLabel.fontSize = 24;
            UISprite icon_2 = UICreate.createUISprite(nowPriceLabel.gameObject, "money_3", 74, 0);
            icon_2.depth = nowPriceLabel.depth + 1;
        }
        

        //购买
        if (btnBuy == null) {
            btnBuy = UICreate.createButton(rightBG.gameObject, LanUtil.getValue(289009), 160, -178, 154, 56, 28);
            btnBuy.setDepth(rightBG1.depth + 1);
            btnBuy.SetStyleName("ButtonGray");
            btnBuy.onClick = BuyBigClick;
        }

        //特效
        effect = UICreate.createEffect(btnBuy.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0f, 0f, 0f, null, true);

        // UpdateBigPack uses btnBuy and effect, so it must run after both exist.
        UpdateBigPack();
        ShowTips();
    }

    /// <summary>
    /// Lays the big pack's items in a horizontal scroll strip 250 wide and shifts the grid left as
    /// the item count grows: 0 for one item, -44 for two, -75 for three or more.
    /// </summary>
    void ShowTips() {
        tipsBG = UICreate.createGameObject(gameObject, 710, -233);
        UIScrollView tipsGrid = UICreate.create<UIScrollView>(tipsBG.gameObject, 0, -25f);
        // Three above the parent depth keeps the strip above the cell list panel, which sits at
        // one above.
        tipsGrid.panel.depth = (base.getParentDepth() + 3);
        tipsGrid.movement = UIScrollView.Movement.Horizontal;
        tipsGrid.panel.baseClipRegion = new Vector4(0, 0, 250, 100);
        tipsGrid.panel.clipping = UIDrawCall.Clipping.SoftClip;
		
	
        UIGrid tipsDes = UICreate.create<UIGrid>(tipsGrid.gameObject, 0, 0f);
	    int locationnumber=0;
	    if(dataManager.dataBig.prizeList.Count == 2)
        {
		   locationnumber=-44;
	    }else if(dataManager.dataBig.prizeList.Count >=3)
        {
		   locationnumber=-75;
	    }
	    tipsDes.transform.localPosition = new Vector3(locationnumber,0f,0f);
	    tipsDes.cellHeight = 90;
        tipsDes.cellWidth = 90;
        for (int i = 0; i < dataManager.dataBig.prizeList.Count; i++) {
            ToolImage prizeTools = UICreate.create<ToolImage>(tipsDes.gameObject, 0, 0f);
            prizeTools.cellType = PackConfig.cellClickType.DEFAULT;
            // Lets a drag that starts on an item scroll the strip.
            prizeTools.gameObject.AddComponent<UIDragScrollView>();
            prizeTools.Value = dataManager.dataBig.prizeList[i];
        }
    }
    void CloseTips(GameObject go) {
        tipsBG.gameObject.SetActive(false);
    }
    /// <summary>
    /// 刷新按钮
    /// </summary>
    public void UpdateBigPack() {
        // canBuy alone picks the state: orange with the effect when buyable; otherwise gray with
        // no effect, using one text when buyCount is zero and another when it is not.
        if (dataManager.dataBig.canBuy) {
            btnBuy.setText(LanUtil.getValue(LanUtil.getValue(310157)));
            btnBuy.SetStyleName("ButtonOrange");
            effect.gameObject.SetActive(true);
            //不限购
            FloatTextControl.addCenterMulti(LanUtil.getValue(289012));
        }else{
            btnBuy.SetStyleName("ButtonGray");
            if (dataManager.dataBig.buyCount == 0) {
                //label_noBuy
                btnBuy.setText(LanUtil.getValue(LanUtil.getValue(310065)));
            } else {
                //label_buyed
                btnBuy.setText(LanUtil.getValue(LanUtil.getValue(310158)));
            }
            effect.gameObject.SetActive(false);
        }
        
        
    }
    void BuyBigClick(GameObject go) {

        // Only a buyable pack checks gold. The shortfall is passed as an int to the charge prompt,
        // e.g. price 300 with 120 gold gives 180. With enough gold the purchase goes out as a
        // notification with no body.
        if(dataManager.dataBig.canBuy)
        {
            double sub = dataManager.dataBig.priceNew - PlayerData.getInstance().data.moneyData.gold;
            if (sub > 0) {
                //钻石不足
                ChargePromptWindow.getInstance().ShowWindow((int)sub, 1);
            } else {
                AppFacade.getInstance().SendNotification("sJuHuaSuanBigBox");
            }
        } else {
            // Picks the message from buyCount the same way UpdateBigPack picks the button text.
            if(dataManager.dataBig.buyCount ==0)
            {
                //暂未开始出售
                FloatTextControl.addCenterMulti(LanUtil.getValue(289010));
            }else{
                //已出售完毕，请下次活动时提前购买
                FloatTextControl.addCenterMulti(LanUtil.getValue(289011));
            }
        }
        
        
    }

    /// <summary>
    /// Runs every 60 seconds: while endTime is positive it shows the time and then subtracts 60.
    /// From 590 it shows 590, 530 and so on down to 50; on the next tick endTime is -10, so it
    /// shows the ended text and stops the timer.
    /// </summary>
    private void UpdateJHSTime()
    {
        if (endTime > 0)
        {
            ChangeTimeLab();
            endTime -= 60;
        }
        else
        {
            activeTime.text = LanUtil.getValue("289003");//已结束                       
            CancelInvoke("UpdateJHSTime");
        }
    }

    /// <summary>
    /// Day, hour and minute parts stay zero unless positive, and seconds are dropped, so the label
    /// shows only whole days, hours and minutes.
    /// </summary>
    private void ChangeTimeLab()
    {
        TimeSpan timeSpan = TimeUtil.getLimitTime(endTime);
        int hour = 0, minute = 0, day = 0;
        if (timeSpan.Days > 0)
        {
            day = timeSpan.Days;										
        }
        if (timeSpan.Hours > 0)
        {
            hour =timeSpan.Hours;											
        }
        if (timeSpan.Minutes > 0)
        {
            minute = timeSpan.Minutes;										
        }
        activeTime.text = string.Format(LanUtil.getValue(289002), day, hour, minute);
    }

    /// <summary>
    /// Removes the mediator before base teardown so notifications stop reaching this window.
    /// </summary>
    public override void destroy() {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }
    /// <summary>
    /// 更新小礼包数据
    /// </summary>
    /// <param name="body"></param>
    internal void UpdateSmallData(object body) {
        // Updates only the cell whose pack index matches, and an unknown index changes nothing. A
        // body of another type leaves state null, and reading its index then throws.
        msg.ActivityGiftPackkState state = body as msg.ActivityGiftPackkState;
        for (int i = 0; i < cellList.Count; i++) {
            if (cellList[i].data.index == state.index) {
                cellList[i].data.buyCount = state.buyCount;
                cellList[i].UpdateBuyCount();
                break;
            }
        }
    }

    /// <summary>
    /// Rereads the manager and redraws the big pack button from its current dataBig.
    /// </summary>
    internal void UpdateBigData() {
        dataManager = JuHuaSuanManager.GetInstance();
        UpdateBigPack();
    }

    /// <summary>
    /// 关闭活动
    /// </summary>
    internal void CloseActive() {
        // Zero makes the next timer tick show the ended text and stop, so up to 60 seconds can
        // pass before the label changes.
        endTime = 0;
    }
    /// <summary>
    /// 清空数据(购买重置后)
    /// </summary>
    internal void ClearData() {
        dataManager = JuHuaSuanManager.GetInstance();
        UpdateBigPack();
        for (int i = 0; i < cellList.Count; i++) {
            for (int j = 0; j < dataManager.dataSmall.Count; j++) {
                if (cellList[i].data.index == dataManager.dataSmall[j].index) {
                    cellList[i].data = dataManager.dataSmall[j];
                    cellList[i].UpdateBuyCount();
                    break;
                }
            }
        }
    }
    /// <summary>
    /// 当自选大礼包 购买次数上限为1
    /// </summary>
    internal void BuyBigPackOK() {
        // Sets only the bought text; the button style and effect stay as they were until
        // UpdateBigPack runs again.
        btnBuy.setText(LanUtil.getValue(LanUtil.getValue(310158)));
    }
}
