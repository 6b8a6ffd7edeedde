/*
 * Builds the snowman holiday page and fills it from SnowManManager's ActivityYetidata. OnStart
 * registers a mediator and starts loading the module atlas; InitUI runs when loading finishes,
 * builds every widget and ends by calling Initdata. Most clicks go to OnBtnClick, which picks a
 * branch by the clicked object's name. Three tip popups start hidden: the gold-card tip and the
 * personal tip are filled on first open, and the cumulative-award tip is filled on every
 * showAllTip call. The public update methods re-read the manager to refresh the counts and the
 * progress bar, and dispose removes the mediator.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class SnowManPanel : HoliDayBasePanel
{
    private DragList dragList;
    private DragList GoldTipdragList;
    private UILabel PersonalCount;
    private MoneyLabel moneyLabel;
    private UILabel allCount;
    private UIScrollView uisv;
    private GameObject dragObj;
    private UIAtlas atlas;
    private UISlider sliderBG;
    private UISprite bar_fg_1;
    private UISprite sjindudi;
    private GameObject GoldTipGo;
    /// <summary>
    /// Set to true the first time the gold-card tip opens, so its list is built only once; OnStart
    /// sets it back to false.
    /// </summary>
    private bool ishaveGloddata = false;
    /// <summary>
    /// Does the same job as ishaveGloddata, for the personal-award tip.
    /// </summary>
    private bool ishavepersonaldata = false;
    List<object> listData;
    private UIGrid GoldTipgrid;
    private SnowManMediator mediator;
    private UISprite TipBG;
    private DragList TipBGList;
    private GameObject TipBGListGO;
    private UILabel AllTipBGTitle;
    private UILabel AllTipBGMes;
    private UISprite TipBGbtnClose;
    /// <summary>
    /// Holds one marker per cumulative award, in the order of allAccAward; updatasliderBG refreshes
    /// each one.
    /// </summary>
    private List<SnowallAwardItem> SnowallAwardItemlist;
    private GameObject personalTipGo;
    private DragList personalTipdragList;
    // Use this for initialization
    protected override void OnStart()
    {
        // The mediator is registered before the atlas load starts, so dispose has a name to remove
        // even if the panel closes before InitUI runs.
        this.mediator = new SnowManMediator(this);
        AppFacade.getInstance().RegisterMediator(this.mediator);
        ishaveGloddata = false;
        ishavepersonaldata = false;
        // Any '?' is stripped from the atlas URL before loading, and InitUI is the completion
        // callback, so no widget exists until the atlas has arrived.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("snowman", "").Replace("?", ""), this.InitUI);
    }

    public void InitUI(LoadParam param)
    {
        // Kept for the progress-bar fill sprite and handed to each SnowallAwardItem; those items
        // build nothing while the atlas is null.
        atlas = param.uiatlas;

        Image bg = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/qmdxr_bj.png"), 608, -218, 748, 458);
        bg.setEnable();
        bg.isChangeColor = false;
        bg.setDepth(0);

        // Three snowman images sit on the background; the middle one (xr3) gets depth 2 so it
        // draws over the two flanking ones at depth 1.
        Image xr1 = UICreate.createImage(bg.gameObject, UrlManager.GetImagesPath("bg/qmdxr_xr1.png"), -78, -30, 170, 241);
        xr1.setEnable();
        xr1.isChangeColor = false;
        xr1.setDepth(1);
        xr1 = UICreate.createImage(bg.gameObject, UrlManager.GetImagesPath("bg/qmdxr_xr3.png"), 16, -50, 170, 186);
        xr1.setEnable();
        xr1.isChangeColor = false;
        xr1.setDepth(2);
        xr1 = UICreate.createImage(bg.gameObject, UrlManager.GetImagesPath("bg/qmdxr_xr2.png"), 70, -15, 170, 223);
        xr1.setEnable();
        xr1.isChangeColor = false;
        xr1.setDepth(1);

        UILabel mesLabel = UICreate.createLabelType(this.gameObject, "", UIConstant.FontType1, 0, 0, 1, 1, 20);
        mesLabel.depth = 2;
        mesLabel.pivot = UIWidget.Pivot.TopLeft;
        mesLabel.spacingY = 5;
        mesLabel.transform.localPosition = new Vector3(262, -30, 0);
        mesLabel.text = LanUtil.getValue(301000);
        // A horizontal list of RechargeitemCell entries with 90-pixel cells, drawn one depth above
        // the holiday window; Initdata fills it from GetPersonalAward.
        dragList = new DragList(this.gameObject, new Vector4(43, -46, 180, 180), DragList.Horizontal, "dragList");
        dragList.setCell<RechargeitemCell>(90, 90, 2, 2, 0);
        dragList.setLocation(306, -120);
        dragList.setBarVisible(false);
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;


        Button button = UICreate.createButton(this.gameObject, LanUtil.getValue(301001), 350, -290);
        // OnBtnClick matches on this name, so renaming the button breaks submission.
        button.name = "SubmitBtn";
        button.setDepth(3);
        button.onClick = OnBtnClick;
        button.setSize(150, 50);
        button.SetStyleName("ButtonCancel");

        Button button2 = UICreate.createButton(this.gameObject, LanUtil.getValue(301002), 870, -287);
        button2.name = "UseGoldBtn";
        button2.setDepth(3);
        button2.onClick = OnBtnClick;
        button2.SetStyleName("ButtonOrange");
        button2.setSize(150, 50);

        PersonalCount = UICreate.createLabelType(this.gameObject, "", UIConstant.FontType1, 350, -338, 1, 1);

        // A clickable icon: the BoxCollider matches the 180x150 sprite so it receives clicks, and
        // the name "UI_chongzhilianxu10" selects the gold-tip branch in OnBtnClick.
        SimpleBg iconBg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("bg/Jhs_icon1.png"), 853, -175, 180, 150);
        iconBg.depth = 4;
        iconBg.name = "UI_chongzhilianxu10";
        BoxCollider bc = iconBg.gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector3(180, 150);
        UIEventListener.Get(iconBg.gameObject).onClick = this.OnBtnClick;

        // Shows the gold cost (set in Initdata); money type 3 is the same type checked by
        // MoneyConfig.isEnoughMoney in the UseGoldBtn branch.
        moneyLabel = UICreate.createMoneyLabel(this.gameObject, 3, 875, -335);
        moneyLabel.setLabelEffct(UILabel.Effect.None);
        moneyLabel.setLabelColor(new Color(0xff / 255f, 0xff / 255f, 0xff / 255f));
        moneyLabel.setDepth(2);

        #region 黄金体验卡奖励Tip

        GoldTipGo = UICreate.createGameObject(this.gameObject);
        GoldTipGo.name = "GoldTipGo";
        UISprite GoldTipGoBG = UICreate.createUISprite(GoldTipGo, "tips", 815, -125);
        GoldTipGoBG.SetDimensions(320, 128);
        // The 1500x1000 collider, offset from the 320x128 sprite, covers most of the page, so a
        // click nearly anywhere hits it and CloseTips hides the popup.
        BoxCollider GoldTipGoBGbc = GoldTipGoBG.gameObject.AddComponent<BoxCollider>();
        GoldTipGoBGbc.size = new Vector3(1500, 1000, 0);
        GoldTipGoBGbc.center = new Vector3(-330,  -100, 0);
        // The tip gets its own UIPanel starting at render queue 3450; its list panel starts at
        // 3470, so the items draw above the tip background.
        UIPanel GoldTipGoBGup = GoldTipGoBG.gameObject.AddComponent<UIPanel>();
        GoldTipGoBGup.depth = BaseHoliDayWindow.instance.getParentDepth() + 2;
        GoldTipGoBGup.renderQueue = UIPanel.RenderQueue.StartAt;
        GoldTipGoBGup.startingRenderQueue = 3450;
        UIEventListener.Get(GoldTipGoBG.gameObject).onClick = CloseTips;
        UISprite closebtn = UICreate.createUISprite(GoldTipGoBG.gameObject, "btn_close", 150, 62, CloseTips);
        closebtn.depth = 2;
        closebtn.SetDimensions(40, 40);
        // Filled on the first click of the gold-card icon with the award list for the player's
        // career.
        GoldTipdragList = new DragList(GoldTipGo, new Vector4(105, 0, 300, 100), DragList.Vertical, "dragList");
        GoldTipdragList.setCell<RechargeitemCell>(90, 90, 1, 1, 0);
        GoldTipdragList.setLocation(710, -138);
        GoldTipdragList.setBarVisible(false);
        GoldTipdragList.depth = GoldTipGoBGup.depth + 1;
        GoldTipdragList.uiPanel.renderQueue = UIPanel.RenderQueue.StartAt;
        GoldTipdragList.uiPanel.startingRenderQueue = 3470;
        UILabel GoldTipGoBGTitle = UICreate.createLabelType(GoldTipGoBG.gameObject, "", UIConstant.FontType1, 0, 0, 1, 1, 20);
        GoldTipGoBGTitle.pivot = UIWidget.Pivot.Left;
        GoldTipGoBGTitle.depth = 5;
        GoldTipGoBGTitle.transform.localPosition = new Vector3(-145, 46, 0);
        GoldTipGoBGTitle.text = LanUtil.getValue(301018);
        GoldTipGo.gameObject.SetActive(false);

        #endregion

        #region 个人积分奖励

        personalTipGo = UICreate.createGameObject(this.gameObject);
        personalTipGo.name = "personalTipGo";
        UISprite personalTipGoBG = UICreate.createUISprite(personalTipGo, "tips", 632, -352);
        personalTipGoBG.SetDimensions(320, 146);
        BoxCollider personalTipGoBGbc = personalTipGoBG.gameObject.AddComponent<BoxCollider>();
        personalTipGoBGbc.size = new Vector3(1500, 1000, 0);
        // Same click-anywhere-to-close collider as the gold tip, placed around this lower popup.
        personalTipGoBGbc.center = new Vector3(-85, 40, 0);
        UIPanel personalTipGoBGup = personalTipGoBG.gameObject.AddComponent<UIPanel>();
        personalTipGoBGup.depth = BaseHoliDayWindow.instance.getParentDepth() + 2;
        personalTipGoBGup.renderQueue = UIPanel.RenderQueue.StartAt;
        // Starts at render queue 3300, below the gold tip's 3450, so if both are open the gold tip
        // draws on top.
        personalTipGoBGup.startingRenderQueue = 3300;
        UIEventListener.Get(personalTipGoBG.gameObject).onClick = (GameObject go) =>
        {
            personalTipGo.gameObject.SetActive(false);
        };
        UISprite personalTipGoBGTitle = UICreate.createUISprite(personalTipGoBG.gameObject, "btn_close", 150, 68, (GameObject go) =>
        {
            personalTipGo.gameObject.SetActive(false);
        });
        personalTipGoBGTitle.depth = 2;
        personalTipGoBGTitle.SetDimensions(40, 40);
        personalTipdragList = new DragList(personalTipGo, new Vector4(105, -9, 300, 106), DragList.Vertical, "dragList");
        personalTipdragList.setCell<SnowmanItemCell>(90, 90, 1, 1, 0);
        personalTipdragList.setLocation(528, -360);
        personalTipdragList.setBarVisible(false);
        // GoldTipGoBGup.depth has the same value as this tip's panel depth (both are parent depth
        // + 2), so the list sits one depth above its backdrop.
        personalTipdragList.depth = GoldTipGoBGup.depth + 1;
        personalTipGo.gameObject.SetActive(false);


        UILabel personalTipGoBGTitlelabel = UICreate.createLabelType(personalTipGoBG.gameObject, "", UIConstant.FontType1, 0, 0, 1, 1, 20);
        personalTipGoBGTitlelabel.pivot = UIWidget.Pivot.Left;
        personalTipGoBGTitlelabel.depth = 5;
        personalTipGoBGTitlelabel.transform.localPosition = new Vector3(-145, 52, 0);
        personalTipGoBGTitlelabel.text = LanUtil.getValue(301019);

        #endregion

        UISprite s = UICreate.createUISprite(this.gameObject, "yiwen", 34, -480, OnBtnClick);
        s.depth = 3;
        allCount = UICreate.createLabelType(this.gameObject, "", 101022, 350, -377, 150, 40, 20);
        allCount.pivot = UIWidget.Pivot.Left;
        allCount.transform.localPosition = new Vector3(252, -392);


        // OnBtnClick's "shuoming" branch opens the rules description view.
        UISprite shuoming = UICreate.createUISprite(this.gameObject, "shuoming", 278, -465, OnBtnClick);
        shuoming.depth = 2;

        // initDragPanel also assigns uisv, so it must run before the UIDragScrollView components
        // below are bound to uisv.
        dragObj = initDragPanel(this.gameObject.transform);
        // The fill sprite and the frame sprite share a left pivot at x = -254, the same x as the
        // first award marker, so the fill starts at marker 0.
        bar_fg_1 = UICreate.createUISprite(dragObj.gameObject, "qmdxr_jb", 0, 0, OnBtnClick, atlas);
        bar_fg_1.depth = 0;
        bar_fg_1.pivot = UIWidget.Pivot.Left;
        bar_fg_1.transform.localPosition = new Vector3(-254, -295);

        sjindudi = UICreate.createUISprite(dragObj.gameObject, "jianbian", 0, 0, OnBtnClick);
        sjindudi.depth = -1;
        sjindudi.pivot = UIWidget.Pivot.Left;
        sjindudi.transform.localPosition = new Vector3(-254, -295);

        sliderBG = sjindudi.gameObject.AddComponent<UISlider>();
        sliderBG.foregroundWidget = bar_fg_1;
        sliderBG.backgroundWidget = sjindudi;
        // The slider is disabled so the player cannot drag it; its value is set only by Initdata
        // and updatasliderBG.
        sliderBG.enabled = false;
        sliderBG.value = 0;

        // Dragging on the bar scrolls the horizontal award strip instead of being swallowed by the
        // sprites.
        bar_fg_1.gameObject.AddComponent<UIDragScrollView>().scrollView = uisv;
        sjindudi.gameObject.AddComponent<UIDragScrollView>().scrollView = uisv;

        TipBG = UICreate.createUISprite(this.gameObject, "tips", 0, 0);
        TipBG.pivot = UIWidget.Pivot.Top;
        TipBG.depth = 4;
        TipBG.SetDimensions(362, 156);
        TipBG.gameObject.transform.localPosition = new Vector3(623, -193);
        BoxCollider TipBGbc = TipBG.gameObject.AddComponent<BoxCollider>();
        TipBGbc.size = new Vector3(1500, 1000, 0);
        TipBGbc.center = new Vector3(-330,  -100, 0);
        // Clicking the oversized collider or the close sprite calls CloseAllTip.
        UIEventListener.Get(TipBG.gameObject).onClick = CloseAllTip;
       TipBGbtnClose= UICreate.createUISprite(TipBG.gameObject, "btn_close", 168, -11, CloseAllTip);
        TipBGbtnClose.depth = 5;
        TipBGbtnClose.SetDimensions(40, 40);

        // This list holder and the close button are visible only for type-0 awards; see
        // showAllTip.
        TipBGListGO = UICreate.createGameObject(TipBG.gameObject);
        TipBGList = new DragList(TipBGListGO, new Vector4(125, 0, 350, 100), DragList.Vertical, "dragList");
        TipBGList.setCell<RechargeitemCell>(90, 90, 1, 1, 0f);
        TipBGList.setLocation(-128, -98);
        TipBGList.setBarVisible(false);
        TipBGList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;
        TipBG.gameObject.SetActive(false);

        AllTipBGTitle = UICreate.createLabelType(TipBG.gameObject, "", UIConstant.FontType1, 0, 0, 1, 1, 20);
        AllTipBGTitle.pivot = UIWidget.Pivot.Left;
        AllTipBGTitle.depth = 5;
        AllTipBGTitle.transform.localPosition = new Vector3(-170, -28, 0);
        AllTipBGTitle.text = LanUtil.getValue(301003);

        // Text for award types 1–3; the label is 320 wide and ResizeFreely lets it grow to fit the
        // formatted message.
        AllTipBGMes = UICreate.createLabelType(TipBG.gameObject, "", UIConstant.FontType1, 0, 0, 320, 1, 20);
        AllTipBGMes.pivot = UIWidget.Pivot.TopLeft;
        AllTipBGMes.depth = 5;
        AllTipBGMes.overflowMethod = UILabel.Overflow.ResizeFreely;
        AllTipBGMes.transform.localPosition = new Vector3(-170, -48, 0);
        // Runs last because it writes into the labels, list, slider and bar that the lines above
        // create.
        Initdata();
    }

    /// <summary>
    /// Dispatches on the clicked object's name; a name that matches no branch does nothing.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        if (go.name == "shuoming")
        {
            RuleData ruleData = new RuleData();
            ruleData.m_des = LanUtil.getValue(301016);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, ruleData));
        }
        else if (go.name == "SubmitBtn")
        {
            // Without enough items, only a floating message appears; otherwise the submit window
            // opens, and that window builds its own item list.
            if (!SnowManManager.GetInstance().isenoughItem())
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(301004));

            }
            else
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SnowManSubmitWindow", 0, 0, null, null));
        }
        else if (go.name == "UseGoldBtn")
        {
            // With no activity data yet, the gold and tip branches return without any feedback.
            if (SnowManManager.GetInstance().ActivityYetidata == null)
            {
                return;
            }
            // When gold is short, the charge prompt gets the required amount; otherwise one gold
            // submission is sent.
            if (!MoneyConfig.isEnoughMoney(SnowManManager.GetInstance().ActivityYetidata.gold, 3))
            {
                ChargePromptWindow.getInstance().ShowWindow(SnowManManager.GetInstance().ActivityYetidata.gold, 1, null);
            }
            else
                AppFacade.getInstance().SendNotification("ScommitYetiGold", 1);
        }
        else if (go.name == "UI_chongzhilianxu10")
        {
            if (SnowManManager.GetInstance().ActivityYetidata == null)
            {
                return;
            }
            if (!ishaveGloddata)
            {
                ishaveGloddata = true;
                List<object> Goldlist = new List<object>();
                // GetListbyocc picks the prize set for the player's career, and its awardList is
                // copied into a List<object> because setListData takes objects.
                var gglist = SnowManManager.GetInstance().GetListbyocc(SnowManManager.GetInstance().ActivityYetidata.goldPrizeList, PlayerData.getInstance().data.career);
                for (int i = 0; i < gglist.awardList.Count; i++)
                {
                    Goldlist.Add(gglist.awardList[i]);
                }

                GoldTipdragList.setListData(Goldlist);
            }
            GoldTipGo.gameObject.SetActive(true);
        }
        else if (go.name == "rwjiao")
        {
            if (SnowManManager.GetInstance().ActivityYetidata == null)
            {
                return;
            }
            if (!ishavepersonaldata)
            {
                ishavepersonaldata = true;
                personalTipdragList.setListData(SnowManManager.GetInstance().GetPersonalAwardwithindex());
            }
            personalTipGo.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opened by a press on an award marker. Type 0 shows the item list and the close button and
    /// clears the message. Types 1 and 2 format a percentage and a duration, and type 3 uses fixed
    /// text. Any other type leaves the previous message showing.
    /// </summary>
    public void showAllTip(msg.ActivityYetiAllAccAward data)
    {
        TipBG.gameObject.SetActive(true);
        // For non-zero types the close button is hidden; SnowallAwardItem hides this tip when the
        // press is released, but type 0 stays open until it is closed.
        TipBGListGO.gameObject.SetActive(data.type == 0);
        TipBGbtnClose.gameObject.SetActive( data.type == 0);
        switch (data.type)
        {
            case 0:
                List<object> Goldlist = new List<object>();
                var gglist = SnowManManager.GetInstance().GetListbyocc(data.prizeList, PlayerData.getInstance().data.career);
                for (int i = 0; i < gglist.awardList.Count; i++)
                {
                    Goldlist.Add(gglist.awardList[i]);

                }
                TipBGList.setListData(Goldlist);
                AllTipBGMes.text = "";
                break;
            case 1:
                // The time is cast to int before transSeconds1 formats it, so any fractional part
                // is dropped.
                AllTipBGMes.text = string.Format(LanUtil.getValue(301005), data.expAward.per, TimeTransform.getInstance().transSeconds1((int)data.expAward.time,true));
                break;
            case 2:
                AllTipBGMes.text = string.Format(LanUtil.getValue(301006), data.drop.per, TimeTransform.getInstance().transSeconds1((int)data.drop.time, true));
                break;
            case 3:
                AllTipBGMes.text = string.Format(LanUtil.getValue(301007));
                break;
        }
    }

    /// <summary>
    /// The default null lets code call this directly as well as through click handlers.
    /// </summary>
    public void CloseAllTip(GameObject go=null)
    {
        TipBG.gameObject.SetActive(false);
    }

    private void CloseTips(GameObject go)
    {
        GoldTipGo.gameObject.SetActive(false);
    }

    public void Initdata()
    {
        // Without activity data every widget stays in its empty state, and no award markers are
        // created.
        if (SnowManManager.GetInstance().ActivityYetidata == null)
        {
            return;
        }
        UpdateActivityTime(SnowManManager.GetInstance().ActivityYetidata.baseInfo);

        ahk.transform.localPosition = new Vector2(55, -482);
        // Each gap between markers is 130 px wide. With 5 awards the fill is 520x8 and the frame
        // is 524x12, 4 px larger so it borders the fill.
        bar_fg_1.SetDimensions((130 * (SnowManManager.GetInstance().ActivityYetidata.allAccAward.Count - 1)), 8);
        sjindudi.SetDimensions((130 * (SnowManManager.GetInstance().ActivityYetidata.allAccAward.Count - 1)) + 4, 12);
        // Progress is measured in steps between markers: (index − 1)/(count − 1). For example,
        // index 3 of 5 awards gives 2/4 = 0.5, so the fill reaches the third marker.
        sliderBG.value = (SnowManManager.GetInstance().Getcountallindex() - 1) / (float)(SnowManManager.GetInstance().ActivityYetidata.allAccAward.Count - 1);
        allCount.text = string.Format(LanUtil.getValue(301008), SnowManManager.GetInstance().ActivityYetidata.totalCount);
        PersonalCount.text = string.Format(LanUtil.getValue(301009), SnowManManager.GetInstance().GetGetPersonalCount());
        moneyLabel.setText(SnowManManager.GetInstance().ActivityYetidata.gold.ToString());
        List<object> personallist = SnowManManager.GetInstance().GetPersonalAward();
        if (personallist != null)
        {
            dragList.setListData(personallist);
        }
        SnowallAwardItemlist = new List<SnowallAwardItem>();
        for (int j = 0; j < SnowManManager.GetInstance().ActivityYetidata.allAccAward.Count; j++)
        {
            SnowallAwardItem item = UICreate.create<SnowallAwardItem>(dragObj.gameObject, 0, 0, 0);
            // Markers are placed at -254 + 130·j, so marker j lands exactly at fraction j/(count −
            // 1) of the bar.
            item.transform.localPosition = new Vector3(-254 + (130 * j), -295);
            item.InitUI(SnowManManager.GetInstance().ActivityYetidata.allAccAward[j], uisv, atlas);
            SnowallAwardItemlist.Add(item);
        }
    }

    public void updataallCount()
    {
        allCount.text = string.Format(LanUtil.getValue(301008), SnowManManager.GetInstance().ActivityYetidata.totalCount);
    }
    /// <summary>
    /// Uses text key 301011, while Initdata formats the same count with 301009.
    /// </summary>
    public void updataPersonalCount()
    {
        PersonalCount.text = string.Format(LanUtil.getValue(301011), SnowManManager.GetInstance().GetGetPersonalCount());
    }
    /// <summary>
    /// Needs Initdata to have built SnowallAwardItemlist first. It recalculates the fill with the
    /// formula from Initdata and asks every marker to re-read its claim state.
    /// </summary>
    public void updatasliderBG()
    {
        sliderBG.value = (SnowManManager.GetInstance().Getcountallindex() - 1) / (float)(SnowManManager.GetInstance().ActivityYetidata.allAccAward.Count - 1);
        for (int i = 0; i < SnowallAwardItemlist.Count; i++)
        {
            SnowallAwardItemlist[i].initdata();
        }
    }

    public override void dispose()
    {
        AppFacade.getInstance().RemoveMediator(this.mediator.MediatorName);
    }

    /// <summary>
    /// The null check covers a panel destroyed before OnStart created the mediator.
    /// </summary>
    void OnDestroy()
    {
        if (this.mediator != null)
            dispose();
    }

    /// <summary>
    /// Creates the horizontal scroll container for the progress bar and markers. NGUI's
    /// UIScrollView requires a UIPanel, so GetComponent&lt;UIPanel&gt; returns the one added with
    /// it. The panel soft-clips a 580x250 area centred at (0, −220), draws one depth above the
    /// holiday window, and dragging is off while the content fits.
    /// </summary>
    public GameObject initDragPanel(Transform parent)
    {
        GameObject dragObj = new GameObject();
        dragObj.name = "DragPanel";
        dragObj.transform.parent = parent;
        dragObj.transform.localPosition = new Vector3(680, -85);
        dragObj.transform.localScale = Vector3.one;

        uisv = dragObj.AddComponent<UIScrollView>();
        uisv.movement = UIScrollView.Movement.Horizontal;
        uisv.dragEffect = UIScrollView.DragEffect.None;
        uisv.disableDragIfFits = true;

        UIPanel panel = dragObj.GetComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.clipSoftness = new Vector2(2, 2);
        panel.clipOffset = new Vector2(0, 0);
        panel.clipRange = new Vector4(0, -220, 580, 250);
        panel.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;
        return dragObj;
    }
}
