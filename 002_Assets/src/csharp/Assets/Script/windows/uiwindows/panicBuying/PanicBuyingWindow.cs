/*
 * Shows the panic-buying window: a paged horizontal list of PanicBuyingCell entries, a countdown,
 * the player's gold and a recharge button. OnStart registers a PanicBuyingMediator, and initUI
 * then sends "sPanicInfo" and starts a one-second refresh timer. setData runs when the mediator
 * handles "rPanicInfo". The first call builds the list and page indicators, and later calls update
 * the existing cells in place. Dragging changes the page, which moves the panel in 910-unit steps,
 * and the indicator for pageIndex is highlighted.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;

public class PanicBuyingWindow : Window
{
    private AtlasButton rechargeButton;       // 充值
    private PanicBuyingMediator mediator;
    private UILabel lblLeft;
    private UILabel lblScore;

    private DragList draglist;

    private List<GameObject> pageList;                    
    private int pageCount;                             
    private int pageIndex;

    private int leftTime;

    /// <summary>
    /// Last gold value shown; refresh rewrites the score label only when gold differs from it.
    /// </summary>
    private double lastMoney=0;

    protected override void OnStart()
    {
        setSize(968, 530);

        mediator = new PanicBuyingMediator("PanicBuyingMediator", this);
        // Registered under the same name destroy removes, so each open and close pairs
        // registration with removal.
        AppFacade.getInstance().RegisterMediator(mediator);

        initUI();
    }

    private void initUI()
    {
        btnClose.gameObject.SetActive(false);
        CustomInlayButton close = UICreate.createCustomInlayButton(content, "closeBtn", "closebtn_up", "closebtn_press", "", 965, 48, new UIEventListener.VoidDelegate(OnCloseClick), "MyUISettings", false);
        close.setDepth(10);

        UIAtlasSimpleBg title = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("panicBuying","title"), 484, 46, 988, 46);
        title.depth = 1;

        UIAtlasSimpleBg small_title = UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("panicBuying","title2"),484,47);
        small_title.depth =2;

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("panicBuying","bg"), 484, -216, 937, 480);
        lblLeft = UICreate.createBlackLabel(content, "", 42, 1, 200, 50,20);
        lblLeft.color=new Color(0.49019608f,0,0);
        lblScore = UICreate.createBlackLabel(content, "", 723, 1, 200, 50,20);
        lblScore.color=new Color(0.49019608f,0,0);
        UICreate.createUISprite(content, "money_3", 913, 2);

        UILabel lblrong=  UICreate.createBlackLabel(content, LanUtil.getValue("101921"), 42, -415, 200, 50,20);
        lblrong.color=new Color(0.49019608f,0,0);

        rechargeButton = UICreate.createAtlasBtn(content,UrlManager.ModuleAtlasPath("panicBuying","button"), LanUtil.getValue(110360), 853, -413, 155, 59);
        rechargeButton.onClick = OnRechargeButtonClick;
        rechargeButton.needStyle = false;
        rechargeButton.name = "RechargeButton";
        rechargeButton.SetDepth(NGUITools.CalculateNextDepth(gameObject));

        pageList = new List<GameObject>(); 

        draglist = new DragList(content, new Vector4(300, 0, 900, 370), DragList.Vertical, "dragList");
        draglist.setCell<PanicBuyingCell>(356, 306, 1, 1, 0, 0);
        draglist.setLocation(181, -193);
        draglist.setBarVisible(false);
        draglist.uiDPanel.onDragFinished=DragFinish;
        draglist.depth = PopupUtil.getNewDepth();
        

        AppFacade.getInstance().SendNotification("sPanicInfo");

        // Calls refresh every second, starting one second after the UI is built.
        InvokeRepeating("refresh", 1f, 1f);
    }

    public void setData(Proto50101301 msg)
    {
        // Countdown in seconds, taken from the server tick and decremented by refresh.
        leftTime = msg.left_activity_tick;
        lblScore.text = LanUtil.getValue("101922") + PlayerData.getInstance().data.moneyData.gold;
        // Existing items mean the list was already built, so cells are overwritten by position;
        // shop_list must not be longer than the cell list.
        if (draglist.getTileList.items.Count != 0)
        {
            for (int i = 0; i < msg.shop_list.Count; i++)
            {
                draglist.getTileList.cellList[i].setValue(msg.shop_list[i]);
            }
        }
        else
        {
            List<object> list = new List<object>();
            for (int i = 0; i < msg.shop_list.Count; i++)
                list.Add(msg.shop_list[i]);
            draglist.setListData(list);
            // Ceiling division for three items per page: 7 items give (7+2)/3 = 3 pages, 6 give 2.
            pageCount = (msg.shop_list.Count + 2) / 3;

            CreatePage();
            ResetPagePrb();
            
        }
    }

    private void refresh()
    {
        // Once leftTime goes below zero, the labels stop updating, but the timer keeps firing.
        leftTime--;
        if (leftTime < 0)
            return;

        if (lastMoney != PlayerData.getInstance().data.moneyData.gold)
        {
            lastMoney = PlayerData.getInstance().data.moneyData.gold;
            lblScore.text = LanUtil.getValue("101922") + lastMoney;
            draglist.uiDPanel.restrictWithinPanel = false;
        }

        lblLeft.text = LanUtil.getValue("101924") + TimeTransform.getInstance().transSeconds1(leftTime);
    }

    /// <summary>
    /// A horizontal drag of at least 25 units either way turns one page against the drag direction.
    /// A drag of -40 gives Sign = -1, so pageIndex rises by one. Shorter drags only re-sync the
    /// indicators.
    /// </summary>
    private void DragFinish()
    {
        if (UICamera.currentTouch != null)
            if (UICamera.currentTouch.totalDelta.x >= 25f || UICamera.currentTouch.totalDelta.x <= -25)
            {
                pageIndex -= (int)Mathf.Sign(UICamera.currentTouch.totalDelta.x);
                SetPage(pageIndex,false);
            }
        ResetPagePrb();
    }

    /** 创建页数*/
    private void CreatePage()
    {
        GameObject pagesPack = UICreate.createGameObject(content, 483, -386);
        pagesPack.name = "pages";
        UIGrid grid =pagesPack.AddComponent<UIGrid>();
        grid.cellWidth = 30;
        grid.cellHeight = 30;
        grid.pivot = UIWidget.Pivot.Center;
        String pageStr = "itemPage";

        for (int i = 0; i < pageCount; i++)
        {
            GameObject page = PrefabsUtil.getMailPagePrefab();
            page.transform.parent = pagesPack.transform;
            // The indicators are also children of a UIGrid, and this position spaces them 35 apart
            // by creation order.
            page.transform.localPosition = new Vector3(215 + (pageList.Count + 1) * 35, -435, 0);
            page.transform.localScale = Vector3.one;
            page.name = LanUtil.StringProfile(pageStr, i.ToString());
            pageList.Add(page);
        }
    }

    /// <summary>
    /// Clamps the index to 0..pageCount-1 (with 3 pages, 5 becomes 2) and then springs the list
    /// panel to -index*910.
    /// </summary>
    public void SetPage(int index,bool setPagePrb = false)
    {
        if (index < 0)
            index = 0;
        if (index > (pageCount - 1))
            index = pageCount - 1;
        SpringPanel.Begin(draglist.uiPanel.gameObject, new Vector3(-index * 910, 0, 0), 10.0f);
        pageIndex = index;
        if (setPagePrb)
            ResetPagePrb();
    }

    /**重置页数图标**/
    private void ResetPagePrb()
    {
        // Relies on pageList holding at least pageCount indicators, which CreatePage provides.
        MailPagePrb prb;
        for (int i = 0; i < pageCount; i++)
        {
            prb = pageList[i].GetComponent<MailPagePrb>();
            if (i == pageIndex)
            {
                prb.setChoose(true); ;
            }
            else
                prb.setChoose(false);
        }

    }

    /// <summary>
    /// Opens the pay window and closes this window when charging is enabled; otherwise it shows an
    /// alert instead.
    /// </summary>
    public void OnRechargeButtonClick(GameObject sender)
    {
        AudioUtil.playClickBtnSound();
        if (MainWinUtil.isOpenCharge)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0));
            AppFacade.getInstance().SendNotification("DRLCloseWindow");
        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue("105709"));
        }
    }

    public override void destroy()
    {
        // Releases the module atlas and unregisters the mediator before the base teardown.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("panicBuying","uiatlas"));
        AppFacade.getInstance().RemoveMediator("PanicBuyingMediator");
        base.destroy();
    }

    private void OnCloseClick(GameObject go)
    {
        this.destroy();
    }
}
