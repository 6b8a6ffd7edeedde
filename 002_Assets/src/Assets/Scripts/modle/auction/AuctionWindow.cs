/*
 * Hosts the auction screen with three tabs: the market, the player's listings and the trade log.
 * Awake opens the auction connection. OnStart registers the mediator, starts loading the auction
 * atlas and runs initUI, which waits for that atlas and then builds the tab panels and tab
 * buttons. setAuctionPanelType switches tabs and requests data for the listings and log tabs. The
 * public update methods are called by AuctionMediator and forward server data to the panel at the
 * matching index. destroy closes the connection, resets the tab and unregisters the mediator.
 */
using UnityEngine;
using System.Collections;
using msg;
using System.Collections.Generic;

public class AuctionWindow : Window
{
    /// <summary>
    /// This is static, so the selected tab carries over between windows until destroy resets it to
    /// 0; initUI uses it to decide which panel stays visible.
    /// </summary>
    public static int tabIndex = 0;
    /// <summary>
    /// Index order matters: the update methods below cast tabPanel[0], [1] and [2] to these three
    /// types.
    /// </summary>
    private System.Type[] tabPanelType = new System.Type[] { typeof(TradingMarketPanel), typeof(OnItemsPanel), typeof(TradedLogPanel) };

    private AssemblyCSharp.AuctionMediator mediator;

    public static Dictionary<string, object> objData;

    public static AuctionWindow instance;

    private BasePanel[] tabPanel;

    private LuaButtonList buttonList;

    private AuctionConnectCallback callBack = null;

    public static bool isLink = false;

    public static UIAtlas actionAtlas; 

    public static int depth;

    private int tmp = -1;

    AuctionWindow() 
    { 
    }

    void Awake()
    {
        instance = this;
        callBack = new AuctionConnectCallback(CallBackAuction);
        AuctionConfig.auctionConnect(callBack);
    }

    void CallBackAuction(bool isConnect)
    {
        // A false result leaves isLink unchanged.
        if (isConnect) { 
            isLink = true;
        }
    }


    protected override void OnStart() {

        AssemblyCSharp.LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("auction", "").Replace("?", ""), LoadActionAtlas, null, null, null, 2);

        setSize(1000, 570);
        gameObject.name = "auction";
        mediator = new AssemblyCSharp.AuctionMediator(this);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);

        StartCoroutine(initUI());
    }

    private void LoadActionAtlas(AssemblyCSharp.LoadParam param) {
        actionAtlas = param.uiatlas;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);
        ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310091)));
        depth = getParentDepth();
    }

    protected IEnumerator initUI()
    {
        // Polls every 0.1 s until LoadActionAtlas stores the atlas, so the panels are never built
        // before the atlas is available.
        while (actionAtlas == null)
            yield return new WaitForSeconds(0.1f);
        //创建分页面板
        int len = tabPanelType.Length;
        tabPanel = new BasePanel[len];
        int itemDepth = getParentDepth()+1;
        for (int i = 0; i < len; i++)
        {
            if (i < tabPanelType.Length)
            {
                GameObject panel = UICreate.createGameObject(content, 0, 0, 0);
                tabPanel[i] = panel.AddComponent(tabPanelType[i]) as BasePanel;
                tabPanel[i].transform.localPosition = new Vector2(0, 0);
                tabPanel[i].depth = itemDepth;
                panel.name = tabPanel[i].panelName;
                // Panels other than the selected tab are hidden, except the log panel at index 2,
                // which DelayTabUI hides 0.2 s later.
                if (tabIndex != i) {
                    if (i == 2) {
                        Invoke("DelayTabUI", 0.2f);
                    }else
                        tabPanel[i].gameObject.SetActive(false);
                }
            }
        }
        //标签按钮
        GameObject buttonListtab = UICreate.createGameObject(content, 0, 0, 0);
        buttonList = buttonListtab.AddComponent<LuaButtonList>();
        buttonList.name = "buttonList";
        buttonListtab.layer = content.layer;
        buttonList.setType(20, "TradingMarketPanel", "ButtonSwitch");
    }

    private void DelayTabUI()
    {
        tabPanel[2].gameObject.SetActive(false);
    }


    public override void destroy()
    {
        AuctionConfig.CloseConnect();
        // Resetting the static tab index makes the next window open on the market tab.
        tabIndex = 0;
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("auction", "uiatlas"));
        AssemblyCSharp.AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        TradingMarketPanel.instance = null;
        base.destroy();
    }



    internal void setAuctionPanelType(string type) {
        // Unknown names leave tabIndex as it was, but the selection and the tab change still run.
        switch (type) { 
            case "TradingMarketPanel":
                tabIndex = 0;
                buttonList.setType(20, "TradingMarketPanel", "ButtonSwitch");
                break;
            case "OnItemsPanel":
                tabIndex = 1;
                buttonList.setType(20, "OnItemsPanel", "ButtonSwitch");
                break;
            case "TradedLogPanel":
                tabIndex = 2;
                buttonList.setType(20, "TradedLogPanel", "ButtonSwitch");
                break;
        }
        buttonList.setSelected();
        ChangeTab();
    }

    private void ChangeTab() {
        int len = tabPanelType.Length;
        for (int i = 0; i < len; i++)
        {
            if (i < tabPanelType.Length)
            {
                if (tabIndex == i)
                {
                    tabPanel[i].gameObject.SetActive(true);
                }
                else
                {
                    // Hidden panels are also disposed; the listings and log tabs then request
                    // fresh data below.
                    tabPanel[i].gameObject.SetActive(false);
                    tabPanel[i].dispose();
                }
            }
        }
        if (tabIndex == 1)
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("sDuringAuctionInfo");
        }
        else if (tabIndex == 2)
        {
            // The log panel is refreshed before its data request goes out.
            TradedLogPanel tmpPanel = (TradedLogPanel)tabPanel[2];
            tmpPanel.ReFreshData();
            AssemblyCSharp.AppFacade.getInstance().SendNotification("sMyAuctionInfo");
        }
    }

    /// <summary>
    /// Like every handler below, this reads tabPanel, which initUI fills only after the atlas has
    /// loaded.
    /// </summary>
    public void SetAuctionData(object data) {
        TradeItemIntroduceList resData = data as TradeItemIntroduceList;
        TradingMarketPanel tmpPanel = (TradingMarketPanel)tabPanel[0];
        tmpPanel.SetSearchData(resData);
    }

    public void BuyAuctionItem() {

        TradingMarketPanel tmpPanel = (TradingMarketPanel)tabPanel[0];
        tmpPanel.SetMoney();
         // After the money display is updated, this runs the callback that a clicked
         // AuctionOnSellItemCell registered.
         tmpPanel.BuyOver();  
            }

    public void SetTradeInfo(object _data) {
        TradeLogList data = _data as TradeLogList;
        TradedLogPanel tmpPanel = (TradedLogPanel)tabPanel[2];
        tmpPanel.SetAuctionLog(data);
    }

    public void WithdrawItem() {
        FloatTextControl.addCenterMulti(LanUtil.getValue(310183));
        OnItemsPanel tmpPanel = (OnItemsPanel)tabPanel[1];
        // The withdraw and listing confirmations carry no body, so the panel's own preDownItem or
        // preUpItem is passed to UpdateItems instead.
        tmpPanel.UpdateItems(tmpPanel.preDownItem);
    }

    public void FuzzySearchItem(object data)
    {
        // Fuzzy search results take the same display path as a normal search.
        TradeItemIntroduceList resData = data as TradeItemIntroduceList;
        TradingMarketPanel tmpPanel = (TradingMarketPanel)tabPanel[0];
        tmpPanel.SetSearchData(resData);
    }

    public void SupplyItem()
    {
        OnItemsPanel tmpPanel = (OnItemsPanel)tabPanel[1];
        tmpPanel.UpdateItems(tmpPanel.preUpItem);
    }

    public void GetDuringAuctionItems(object data)
    {
        TradeItemIntroduceList _data = data as TradeItemIntroduceList;
        OnItemsPanel tmpPanel = (OnItemsPanel)tabPanel[1];
        tmpPanel.SetUpItemdata(_data);
    }

    internal void UpdateMoney() 
    {
        TradingMarketPanel tmpPanel = (TradingMarketPanel)tabPanel[0];
        tmpPanel.SetMoney();
    }
}
