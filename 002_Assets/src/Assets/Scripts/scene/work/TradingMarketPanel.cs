/*
 * Builds and drives the auction market browse panel. On start it reads the menu configuration into
 * first-level menus with second-level entries, then builds the left menu, the second-level grids,
 * the result list, the filter pop-ups, the gold display and the search box. Clicks on menus,
 * filters, sort buttons or the search icon clear the shown rows, update a TradeCondition or
 * TradeConditionString, send it as an "sAuctionSearchInfo" or "sFuzzySearchInfo" notification and
 * show a loading label. Responses arrive through SetSearchData, which either appends rows or steps
 * the page back when a later page is empty. The fields CurrentData, the filter indices, isNext,
 * isdown and endPos decide how each response is laid out. The file also holds small auction value
 * classes.
 */
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;
using UnityEngine;
using msg;
public class TradingMarketPanel : BasePanel
{
    /// <summary>
    /// One entry per config menu that has a dictionary, in config order; OnStart fills it and
    /// MenuClick matches clicks against each entry's id.
    /// </summary>
    private List<OneAictionMenu> buttonList;    //按钮列表
    private UISprite tittleImg;     //标题背景
    public UISprite bgContent;      //背景板

    private string _panelName = "TradingMarketPanel";
    public override string panelName
    {
        get { return _panelName; }
        set { _panelName = value; }
    }
    /// <summary>
    /// Set in OnStart, so it is null until the panel has started.
    /// </summary>
    public static TradingMarketPanel instance;

    private TextInput input;
    /// <summary>
    /// Last chosen grade index from gradePopList; -1 means none was chosen, and the sort handlers
    /// then send 0.
    /// </summary>
    private int garde = -1;
    /// <summary>
    /// Last chosen star index from colorPopList, with the same -1 rule as garde.
    /// </summary>
    private int color = -1;
    private int pwd = -1;
    UILabel moneyTxt;   //游戏币
    private DragList titleOtherDragList;
    private List<object> pwdList = new List<object>
    { LanUtil.getValue(161131), LanUtil.getValue(161132), LanUtil.getValue(161133) };  //密码
    /// <summary>
    /// The position of the picked entry in this list is what ChangeColor sends as the color.
    /// </summary>
    private List<object> starList = new List<object>{LanUtil.getValue(161134),LanUtil.getValue(161135), 
        LanUtil.getValue(161136),LanUtil.getValue(161137),LanUtil.getValue(161138),LanUtil.getValue(161139)};     //星级
    /// <summary>
    /// Eleven entries; the position of the picked entry is what ChangeGrade sends as the grade.
    /// </summary>
    private List<object> gradeList = new List<object> {LanUtil.getValue(161140),LanUtil.getValue(161141), LanUtil.getValue(161142), 
        LanUtil.getValue(161143),LanUtil.getValue(161144),LanUtil.getValue(161145), LanUtil.getValue(161146),LanUtil.getValue(161147), 
        LanUtil.getValue(161148), LanUtil.getValue(161149),LanUtil.getValue(161150)};   //等级

    /// <summary>
    /// Search state for category browsing; the sort handlers replace it with a new object, and the
    /// filter, menu and paging code edit it in place.
    /// </summary>
    public TradeCondition CurrentData;
    UILabel loadLab;
    UILabel selectMsgLab;
    public bool isShow_SaiXuan = false;
    /// <summary>
    /// True while the shown rows come from a keyword search, so GetNextdata pages dataFuzzy instead
    /// of CurrentData.
    /// </summary>
    private bool isFuzzyData = false;
    DragList auctionInfo;

    /// <summary>
    /// Row cells now in the result list, in display order; ClearSelllData destroys them all and
    /// delBuyItem removes one.
    /// </summary>
    public List<AuctionOnSellItemCell> Databgs = new List<AuctionOnSellItemCell>();
    private int pageCount = 1;

    GameObject objSort;
    GameObject typeInfo;
    GameObject saiXuanShow1;
    GameObject saiXuanShow2;
    /// <summary>
    /// True after GetNextdata asks for another page, so SetAuctionInfo appends below the existing
    /// rows rather than starting at the top.
    /// </summary>
    private bool isNext = false;
    PopupList pwdPopList;
    PopupList colorPopList;
    PopupList gradePopList;
    private GameObject sortBtn;
    /// <summary>
    /// Toggles per click; false means the next unit-price click asks for sort 0 (descending, per
    /// the note in TwoMenuClick).
    /// </summary>
    private bool priceIsDown = false;
    private bool totalisDown = false;
    /// <summary>
    /// Gate for paging: GetNextdata sends a request only while this is true, clears it, and
    /// SetSearchData sets it again only for a response whose page is not 1.
    /// </summary>
    private bool isdown = true;
    private TradeConditionString dataFuzzy;
    private UILabel promptTxt;

    /// <summary>
    /// Number of rows placed since the last fresh result; it is the slot where the next appended
    /// row goes.
    /// </summary>
    public int endPos = 0;

    #region 系统回调

    /// <summary>
    /// Builds the whole panel once. The order matters: tittleImg must exist before SetSelectItemUI
    /// reads its depth, and bgContent must exist before CreateTwoMenuUI parents the second-level
    /// grids to it.
    /// </summary>
    protected override void OnStart()
    {
        instance = this;
        buttonList = new List<OneAictionMenu>();
        List<object> menus = AuctionConfig.getMenuConfig();
        for (int i = 0; i < menus.Count; i++)
        {
            OneAictionMenu onemenu = new OneAictionMenu();
            Dictionary<string, object> dic = menus[i] as Dictionary<string, object>;
            if (dic != null)
            {
                onemenu.id = JsonUtil.getInt(dic, "id");
                onemenu.name = JsonUtil.getString(dic, "name").ToString();
                List<object> twoMenu = JsonUtil.getMiniObject(dic, "list") as List<object>;
                List<TwoAuctionMenu> twoMenus = new List<TwoAuctionMenu>();
                // Each config menu needs a "list" array; a missing one leaves twoMenu null and
                // Count throws.
                for (int j = 0; j < twoMenu.Count; j++)
                {
                    TwoAuctionMenu twomenu = new TwoAuctionMenu();
                    Dictionary<string, object> dic1 = twoMenu[j] as Dictionary<string, object>;
                    twomenu.id = JsonUtil.getInt(dic1, "id");
                    twomenu.name = JsonUtil.getString(dic1, "name");
                    twomenu.Item = MoreUtil.getVoById(JsonUtil.getString(dic1, "iconId"));
                    twoMenus.Add(twomenu);
                }
                onemenu.twoMenu = twoMenus;
                buttonList.Add(onemenu);
            }
        }

        #region 标题背景
        this.tittleImg = UICreate.createUISprite(this.gameObject, "board1", 620f, -37f, null,null);
        tittleImg.SetDimensions(732, 52);
        tittleImg.depth = 1;

        // The player's career picks the starting menu by position, so career 1 is the first menu;
        // a career of 0 or above the menu count throws.
        string one = buttonList[PlayerData.getInstance().data.career - 1].name;//获取一级菜单
        selectMsgLab = UICreate.createLabel(tittleImg.gameObject, string.Format(LanUtil.getValue(161101),one), 0, -10, 100, 30, 20);
        selectMsgLab.name = "selectMsgLab";
        selectMsgLab.effectStyle = UILabel.Effect.None;
        selectMsgLab.pivot = UIWidget.Pivot.Center;
        selectMsgLab.transform.localPosition = Vector2.zero;
        selectMsgLab.depth = tittleImg.depth + 1;
        selectMsgLab.fontSize = 28;

        #endregion
        
        #region 拍卖背景板
        this.bgContent = UICreate.createUISprite(this.gameObject, "window_board", 505f, -230f, null,null);
        bgContent.SetDimensions(962, 440);
        SetSelectItemUI();    //选择商品
        #endregion

        #region 间隔线
        UISprite sp = UICreate.createUISprite(this.gameObject, "window_jiange", 244f, -230f, null,null);
        sp.SetDimensions(20, 440);

        #region 初始化菜单
        UIScrollView scrollView = NGUITools.AddChild<UIScrollView>(sp.gameObject);
        scrollView.movement = UIScrollView.Movement.Vertical;
        UIPanel panel = scrollView.GetComponent<UIPanel>();
        panel.depth = AuctionWindow.depth + 1;
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.baseClipRegion = new Vector4(-103, 1, 240, 432);
        // One button per row, 76 units apart, for the 72-unit-high buttons set below.
        UIGrid grid = UICreate.createGameObject(scrollView.gameObject, -100, 180, 0).AddComponent<UIGrid>();
        grid.maxPerLine = 1;
        grid.cellHeight = 76;
        grid.cellWidth = 0;
        for (int i = 0; i < buttonList.Count; i++)//初始化左边菜单
        {
            buttonList[i].sprite = UICreate.createUISprite(grid.gameObject, "btn8", 10, 0, MenuClick, null);
            UILabel loadlab = UICreate.createLabel(buttonList[i].sprite.gameObject, buttonList[i].name, -80, 0, 100, 30, 20);
            loadlab.color = new Color32(30, 100, 110, 255);
            loadlab.name = "btnTxt";
            loadlab.alignment = NGUIText.Alignment.Left;
            // Each first-level menu gets its own grid of second-level cells; MenuClick shows only
            // the grid of the selected menu.
            buttonList[i].twoMenuInfo = CreateTwoMenuUI(buttonList[i]);     //创建二级菜单
            loadlab.fontSize = 28;
            loadlab.pivot = UIWidget.Pivot.Center;
            loadlab.transform.localPosition = new Vector3(-11, 0, 0);
            loadlab.effectStyle = UILabel.Effect.None;
            buttonList[i].sprite.SetDimensions(235, 72);
            buttonList[i].sprite.gameObject.name = buttonList[i].id.ToString();
            // Lets dragging on a button scroll the menu list.
            buttonList[i].sprite.gameObject.AddComponent<UIDragPanelContents>();
        }
        #endregion
        #endregion



        #region 游戏币
        UISprite goldProBg = UICreate.createUISprite(this.gameObject, "money_3", 473, -485, null,null);
        UISprite goldGround = UICreate.createUISprite(goldProBg.gameObject, "iconx_kuang", 76, 0, null,null);
        goldGround.SetDimensions(162, 36);
        goldGround.depth = goldProBg.depth - 1;
        moneyTxt = UICreate.createLabel(goldGround.gameObject, "[1e1e1e]" + PlayerData.getInstance().data.moneyData.gold, 4, 0, 100, 30, 20);
        moneyTxt.pivot = UIWidget.Pivot.Center;
        moneyTxt.transform.localPosition = Vector2.zero;
        moneyTxt.effectStyle = UILabel.Effect.None;

        #endregion

        #region 拍卖输入框
        UISprite keyProBg = UICreate.createUISprite(this.gameObject, "th", 26, -485, null,null);
        UILabel selectLab = UICreate.createLabel(keyProBg.gameObject, "[3c646e]" + LanUtil.getValue(161108), 20, 0, 100, 30, 20);
        selectLab.fontSize = 18;
        selectLab.effectStyle = UILabel.Effect.None;

        input = UICreate.createInput(this.gameObject, 735, -460, 100, 30);
        input.setSize(190, 48);
        input.setText(LanUtil.getValue(161109));
        input.chatLabelPivot(UIWidget.Pivot.Left);
        input.SetLabPos(new Vector2(15, -26));
        #endregion

        #region 搜索按钮
        UISprite searchBt = UICreate.createUISprite(this.gameObject, "btnsou", 952, -484, CheckItem, null);
        searchBt.SetDimensions(47, 47);
        #endregion

        #region 初始化数据
        CurrentData = new TradeCondition();
        GameObject go = new GameObject();
        // MenuClick matches by GameObject name, so this object is made only to carry the starting
        // menu's id as its name.
        go.name = buttonList[PlayerData.getInstance().data.career - 1].id.ToString();
        MenuClick(go);
        #endregion
    }
    /// <summary>
    /// 创建二级菜单
    /// </summary>
    private GameObject CreateTwoMenuUI(OneAictionMenu menu_1)
    {
        GameObject towMenuGo = UICreate.createGameObject(this.bgContent.gameObject, 0, 0, 0);
        UIScrollView scrollView = NGUITools.AddChild<UIScrollView>(towMenuGo.gameObject);
        scrollView.movement = UIScrollView.Movement.Vertical;
        scrollView.transform.localPosition = new Vector2(-64, 110);
        UIPanel panel = scrollView.GetComponent<UIPanel>();
        panel.depth = AuctionWindow.depth + 1;
        panel.baseClipRegion = new Vector4(182, -139, 726, 384);
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        UIGrid grid = UICreate.createGameObject(scrollView.gameObject, 0, 0, 0).AddComponent<UIGrid>();
        grid.maxPerLine = 2;
        grid.cellHeight = 115;
        grid.cellWidth = 360;
        grid.transform.localPosition = new Vector2(0, -2);
        grid.gameObject.name = menu_1.id + "_towMenu";
        for (int i = 0; i < menu_1.twoMenu.Count; i++)
        {
            GameObject menugo = UICreate.createGameObject(grid.gameObject, 0, 0, 0);
            AuctionTwoMenuCell cell = menugo.AddComponent<AuctionTwoMenuCell>();
            cell.SetUI(menu_1.id, menu_1.twoMenu[i]);
        }
        return towMenuGo;
    }
    /// <summary>
    /// Shows the player's current gold in moneyTxt.
    /// </summary>
    public void SetMoney()
    {
        moneyTxt.text = PlayerData.getInstance().data.moneyData.gold.ToString();
    }
    /// <summary>
    /// 二级菜单点击调用
    /// </summary>
    public void TwoMenuClick()
    {
        if (!AuctionWindow.isLink)
        {
            CreateLoadTxt(LanUtil.getValue(161118));
            return;
        }
        ClearSelllData();
        CurrentData.sort = 1;     //填充1是升序 填0是降序
        CurrentData.page = 1;
        CurrentData.color = 0;
        CurrentData.grade = 0;
        AppFacade.getInstance().SendNotification("sAuctionSearchInfo", CurrentData);
                                                        //点击菜单发送请求
        CreateLoadTxt();                //创建搜索中的提示
        // Sort buttons and filters do not reset the garde and color fields, so a later sort click
        // still sends filter choices made before this menu click.
        pageCount = 0;
        // objSort and saiXuanShow1 must already exist; saiXuanShow1 appears only when
        // DelayPopuList has run.
        objSort.SetActive(true);
        saiXuanShow1.SetActive(true);
        isNext = false;
        isFuzzyData = false;
    }
    /// <summary>
    /// 创建“正在搜索中”的提示
    /// </summary>
    private void CreateLoadTxt(string msg="")
    {
        if (loadLab == null)
        {
            if (msg == "")
            {
                msg = LanUtil.getValue(103025);
            }
            loadLab = UICreate.createLoadMsgLab(this.gameObject,
            msg,
            new Vector3(650, -225, 0),
            new Vector2(730, 460), AuctionWindow.depth + 2,
            new Vector2(-115, -30),
            new Vector2(-30, -55), 30);
        }
        else
        {
            loadLab.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 设置主界面
    /// </summary>
    private void SetSelectItemUI()
    {
        typeInfo = UICreate.createGameObject(this.bgContent.gameObject, 0, 220, 0);
        typeInfo.gameObject.name = "AuctionInfoList";
        UILabel lbl = UICreate.createLabel(typeInfo.gameObject, LanUtil.getValue(161128), 0, 0, 100, 30, 20);
        lbl.effectStyle = UILabel.Effect.None;
        lbl.pivot = UIWidget.Pivot.Center;
        lbl.fontSize = 24;
        lbl.transform.localPosition = new Vector2(-153, -25);
        lbl.depth = tittleImg.depth + 1;
        objSort = UICreate.createGameObject(typeInfo, 120, -25, 0);      //排序UI，用来隐藏的
        UILabel lblSell = UICreate.createLabel(objSort, LanUtil.getValue(161129), -7, 0, 100, 30, 20);
        lblSell.effectStyle = UILabel.Effect.None;
        lblSell.depth = tittleImg.depth + 1;
        lblSell.fontSize = 24;
        CustomInlayButton CIBSell = UICreate.createCustomInlayButton(objSort, "sortPrice", "up1", "down1", "", 65, 0, SortPrice, "MyUISettings");
        CIBSell.depth = tittleImg.depth + 1;
        CIBSell.isChangeState = true;
        UILabel lblTOtal = UICreate.createLabel(objSort, LanUtil.getValue(161130), 193, 0, 100, 30, 20);
        lblTOtal.effectStyle = UILabel.Effect.None;
        lblTOtal.depth = tittleImg.depth + 1;
        lblTOtal.fontSize = 24;
        CustomInlayButton CIBTotal = UICreate.createCustomInlayButton(objSort, "sortPriceTotal", "up1", "down1", "", 265, 0, SortPriceTotal, "MyUISettings");
        CIBTotal.depth = tittleImg.depth + 1;
        CIBTotal.isChangeState = true;
        auctionInfo = new DragList(typeInfo, new Vector4(0, -110, 726, 316), DragList.Horizontal,"auctionItems");
        auctionInfo.isHorizontalPage = false;
        auctionInfo.setLocation(0, -114, 0);
        auctionInfo.isVerticalPage = true;
        auctionInfo.getTileList.maxPerLine = 1;
        auctionInfo.depth = AuctionWindow.depth + 1;
        auctionInfo.isNeedToLoadNextData = true;
        auctionInfo.autoRefreshNextPageCallBack = GetNextdata;
        // The filter pop-ups are built half a second later by DelayPopuList, so saiXuanShow1 and
        // both PopupLists are null until then.
        Invoke("DelayPopuList", 0.5f);
        typeInfo.SetActive(false);
    }
    //创建选择菜单
    private void DelayPopuList()
    {
        #region 星级与等级
        UISprite board = UICreate.createUISprite(typeInfo.gameObject, "board1", 114, -414, null, MyUISettings.atlas);
        board.depth = 2;
        board.SetDimensions(733, 55);
        saiXuanShow1 = UICreate.createGameObject(board.gameObject, 0, 0, 0);
        saiXuanShow1.name = "ColorAndGrade";

        colorPopList = UICreate.CreatePopupList(saiXuanShow1, starList, -12, 0, 10);
        colorPopList.SetSize(177, 40);
        colorPopList.SetDepth(AuctionWindow.depth + 2);
        colorPopList.OnItemSelect = ChangeColor;
        colorPopList.setFontsize(24);
        colorPopList.setFontBg("board2");
        colorPopList.setFontColor(new Color(60/255f,100/255f,110/255f));

        gradePopList = UICreate.CreatePopupList(saiXuanShow1, gradeList, 206, 0, 10);
        gradePopList.SetSize(177, 40);
        gradePopList.SetDepth(AuctionWindow.depth + 2);
        gradePopList.OnItemSelect = ChangeGrade;
        gradePopList.setFontsize(24);
        gradePopList.setFontBg("board2");
        gradePopList.setFontColor(new Color(60 / 255f, 100 / 255f, 110 / 255f));

        #endregion

    }
    /// <summary>
    /// 请求下一页的数据
    /// </summary>
    private void GetNextdata()
    {
        CreateLoadTxt();
        if (!isdown)
        {
            return;
        }
        isdown = false;
        if (isFuzzyData)
        {
            // Paging relies on dataFuzzy having been created by CheckItem, which also set
            // isFuzzyData.
            dataFuzzy.page += 1;
            AppFacade.getInstance().SendNotification("sFuzzySearchInfo", dataFuzzy);
        }
        else
        {
            CurrentData.page += 1;
            AppFacade.getInstance().SendNotification("sAuctionSearchInfo", CurrentData);
        }
        isNext = true;
    }
    #endregion
    
    #region 拍卖选择筛选
    //改变等级选择
    private void ChangeGrade(GameObject go)
    {
        ClearSelllData();
        for (int i = 0; i < gradeList.Count; i++)
        {
            // Entries are compared as displayed text, so the value must equal a gradeList entry
            // exactly.
            if (gradePopList.Value.ToString() == gradeList[i].ToString())
            {
                CurrentData.grade = i;
                garde = i;
                break;
            }
        }
        CurrentData.page = 1;
        AppFacade.getInstance().SendNotification("sAuctionSearchInfo", CurrentData);
        CreateLoadTxt();
        ResetPos();
        pageCount = 0;
        isFuzzyData = false;
        isNext = false;

    }
    //改变星级
    private void ChangeColor(GameObject go)
    {
        ClearSelllData();
        for (int i = 0; i < starList.Count; i++)
        {
            if (colorPopList.Value.ToString() == starList[i].ToString())
            {
                CurrentData.color = i;
                color = i;
                break;
            }
        }
        CurrentData.page = 1;
        AppFacade.getInstance().SendNotification("sAuctionSearchInfo", CurrentData);
        CreateLoadTxt();
        ResetPos();
        pageCount = 0;
        isFuzzyData = false;
        isNext = false;
    }
    /// <summary>
    /// Scrolls the result list back to the top by zeroing the clip offset and the content position
    /// and restoring the clip region.
    /// </summary>
    private void ResetPos()                                 //重置可拉伸区域
    {
        auctionInfo.uiPanel.clipOffset = Vector2.zero;
        auctionInfo.uiPanel.baseClipRegion = new Vector4(115, -105, 725, 330);
        auctionInfo.myDragScrollList.transform.localPosition = Vector2.zero;
    }
    //改变密码
    private void ChangePwd(GameObject go)
    {
        FloatTextControl.addCenterMulti(LanUtil.getValue(161001));
    }
    //改变售卖总价
    private void SortPriceTotal(GameObject go)
    {
        sortBtn = go;
        go.GetComponent<BoxCollider>().enabled = false;
        ClearSelllData();
        TradeCondition ts = new TradeCondition();
        ts.mainMenu = CurrentData.mainMenu;
        ts.childMenu = CurrentData.childMenu;
        if (totalisDown)
        {
            ts.sort = 1;
            totalisDown = false;
        }
        else
        {
            ts.sort = 0;
            totalisDown = true;
        }
        ts.sortColumn = 2;
        ts.page = 1;
        if (color == -1)
        {
            ts.color = 0;
        }
        else
        {
            ts.color = color;
        }
        if (garde == -1)
        {
            ts.grade = 0;
        }
        else
        {
            ts.grade = garde;
        }
        // CurrentData is replaced, so paging continues with this sort.
        CurrentData = ts;
        AppFacade.getInstance().SendNotification("sAuctionSearchInfo", ts);
        CreateLoadTxt();
        ResetPos();
        pageCount = 0;
        isFuzzyData = false;
        isNext = false;
    }
    //改变单价
    private void SortPrice(GameObject go)
    {
        sortBtn = go;
        go.GetComponent<BoxCollider>().enabled = false;
        ClearSelllData();
        TradeCondition ts = new TradeCondition();
        ts.mainMenu = CurrentData.mainMenu;
        ts.childMenu = CurrentData.childMenu;
        if (priceIsDown)
        {
            ts.sort = 1;
            priceIsDown = false;
        }
        else
        {
            ts.sort = 0;
            priceIsDown = true;
        }
        ts.sortColumn = 1;
        ts.page = 1;
        if (color == -1)
        {
            ts.color = 0;
        }
        else
        {
            ts.color = color;
        }
        if (garde == -1)
        {
            ts.grade = 0;
        }
        else
        {
            ts.grade = garde;
        }
        CurrentData = ts;
        AppFacade.getInstance().SendNotification("sAuctionSearchInfo", ts);
        CreateLoadTxt();
        ResetPos();
        pageCount = 0;
        isNext = false;
        isFuzzyData = false;
    }

    /// <summary>
    /// Destroys every row cell still alive and empties Databgs; each new search calls this before
    /// sending, so old rows never mix with new ones.
    /// </summary>
    private void ClearSelllData()
    {
        for (int i = 0; i < Databgs.Count; i++)
        {
            if (Databgs[i].gameObject != null)
            {
                Destroy(Databgs[i].gameObject);
            }
        }

        Databgs.Clear();
    }

    #endregion
    #region 菜单刷新
    /// <summary>
    /// Highlights the button whose id equals the clicked object's name, shows its second-level grid
    /// and title text, and resets every other button. It then hides the result area through
    /// ChangeMenu.
    /// </summary>
    private void MenuClick(GameObject go)    //点击
    {
        for (int i = 0; i < buttonList.Count; i++)
        {
           // Each button must have the "btnTxt" label child created in OnStart.
           UILabel lb = buttonList[i].sprite.transform.FindChild("btnTxt").GetComponent<UILabel>();
           if (go.name == buttonList[i].id.ToString())
           {
               buttonList[i].sprite.spriteName = "btn7";
               selectMsgLab.text = string.Format(LanUtil.getValue(161101), buttonList[i].name);
               lb.color = new Color32(130, 70, 10, 255);
               buttonList[i].twoMenuInfo.SetActive(true);
           }
           else
           {
               buttonList[i].sprite.spriteName = "btn8";
               buttonList[i].twoMenuInfo.SetActive(false);
               lb.color = new Color32(60, 100, 110, 255);
           }
        }
        ChangeMenu();
    }

    /// <summary>
    /// Returns the view from results to menu selection by scrolling back up, hiding the result area
    /// and showing the title label.
    /// </summary>
    private void ChangeMenu()                //点击后更新
    {
        ResetPos();
        typeInfo.SetActive(false);
        selectMsgLab.gameObject.SetActive(true);
    }
    /// <summary>
    /// Starts a keyword search from the text box; empty or whitespace-only input does nothing. It
    /// switches paging to dataFuzzy from page 1, resets endPos and hides the filter and sort bars.
    /// </summary>
    private void CheckItem(GameObject go)   //查看模糊搜索的物品信息
    {

        string inputValue = input.Value.Trim();
        if (string.IsNullOrEmpty(inputValue))
        {
            return;
        }
        ClearSelllData();
        isFuzzyData = true;
        dataFuzzy = new TradeConditionString();
        dataFuzzy.page = 1;
        dataFuzzy.key = input.Value;
        AppFacade.getInstance().SendNotification("sFuzzySearchInfo", dataFuzzy);
        CreateLoadTxt();
        ResetPos();
        saiXuanShow1.SetActive(false);
        objSort.SetActive(false);
        endPos = 0;
    }
    /// <summary>
    /// Lays out one response. Second-level grids and the title are hidden and the result area
    /// shown. An empty list shows the "nothing found" prompt. Otherwise rows are added 115 units
    /// apart, starting after endPos when appending and at 0 otherwise. Example: after a first page
    /// of 10 rows, endPos is 10; a next page of 5 puts rows at y = -1150 to -1610 and endPos
    /// becomes 15.
    /// </summary>
    private void SetAuctionInfo(TradeItemIntroduceList data)
    {
        for (int i = 0; i < buttonList.Count; i++)
        {
            buttonList[i].twoMenuInfo.SetActive(false);
        }

        selectMsgLab.gameObject.SetActive(false);
        typeInfo.SetActive(true);
        // The star and grade bar follows isShow_SaiXuan here, whatever earlier calls set.
        saiXuanShow1.SetActive(isShow_SaiXuan);

        if (data.itemList.Count < 1)
        {
            if (promptTxt == null)
            {
                promptTxt = UICreate.createLabelType(typeInfo, LanUtil.getValue(161152), 127, 125, -205, 1, 1, 24);
                promptTxt.pivot = UIWidget.Pivot.Center;
                promptTxt.transform.localPosition = new Vector3(125, -205, 0);
                promptTxt.effectStyle = UILabel.Effect.None;
                promptTxt.depth = 2;
            }
            else
            {
                promptTxt.gameObject.SetActive(true);
            }
        }
        else
        {
            if (promptTxt != null)
            {
                promptTxt.gameObject.SetActive(false);
            }
            int index = 0;
            if (isNext)
            {
                index = endPos;
            }
            else
            {
                endPos = 0;
            }
            for (int i = 0; i < data.itemList.Count; i++)
            {
                GameObject go = UICreate.createGameObject(auctionInfo.myDragScrollList.gameObject, 115, (index + i) * -115, 0);
                AuctionOnSellItemCell allItem = go.AddComponent<AuctionOnSellItemCell>();
                allItem.SetUI(data.itemList[i]);
                Databgs.Add(allItem);
            }
            endPos = endPos + data.itemList.Count;
        }
    }
    

    #region 刷新数据
    /// <summary>
    /// Entry point for search responses. It hides the loading label and re-enables the last sort
    /// button. For pages after 1 it opens the paging gate. If such a page is empty it moves
    /// CurrentData back one page and shows a message, keeping the rows already shown. Example:
    /// scrolling to an empty page 3 leaves CurrentData.page at 2, so the next scroll asks for page
    /// 3 again.
    /// </summary>
    public void SetSearchData(TradeItemIntroduceList newData)
    {
        if (loadLab != null)
        {
            loadLab.gameObject.SetActive(false);   //把等待搜素关掉
        }
        if (sortBtn != null)
        {
            sortBtn.GetComponent<BoxCollider>().enabled = true;
        }
        if (newData.page != 1)
        {
            isdown = true;
        }
        if (newData.page != 1 && newData.itemList.Count < 1)
        {
            if (CurrentData != null)
            {
                CurrentData.page -= 1;
            }
            
            FloatTextControl.addCenterMulti(LanUtil.getValue(161154));
            return;
        }
        SetAuctionInfo(newData);
    }

    #endregion

    #region 刷新购买信息

    /// <summary>
    /// Removes the row whose uuid matches the bought item, if any, and lowers endPos by one. All
    /// remaining rows are then re-stacked at i * -115. Example: removing the third of five rows
    /// moves the fourth from -345 to -230.
    /// </summary>
    public void delBuyItem(TradeItemIntroduce cell)
    {
        for (int i = 0; i < Databgs.Count; i++)
        {
            string itme = Databgs[i]._vo.uuid;
            if (itme == cell.uuid)
            {
                Destroy(Databgs[i].gameObject);
                Databgs.RemoveAt(i);
                endPos--;
                break;
            }
        }
        for (int i = 0; i < Databgs.Count; i++)
        {
            Databgs[i].transform.localPosition = new Vector2(115, i * -115);
        }
    }
    #endregion
    #endregion
    public BuyTriggerDel BuyOver;
}
/// <summary>
/// Holds an id, a count, a price and a money type, with money type 3 when none is given.
/// </summary>
public class AuctionVO : IAuctionVO
{
    protected string _id;
    protected int _counts = 0;
    protected int _price = 0;
    protected int _moneyType = 3;

    public AuctionVO(string id = "", int counts = 0, int price = 0, int moneyType = 3)
    {
        this._id = id;
        this._counts = counts;
        this._price = price;
        this._moneyType = moneyType;
    }

    public string id
    {
        get { return this._id; }
        set { this._id = value; }
    }

    public int counts
    {
        get { return this._counts; }
        set { this._counts = value; }
    }

    public int price
    {
        get { return this._price; }
        set { this._price = value; }
    }

    public int moneyType
    {
        get { return this._moneyType; }
        set { this._moneyType = value; }
    }

    /// <summary>
    /// Builds a bracketed text form, for example "[id:a,counts:2,price:5,moneyType:3]".
    /// </summary>
    public string toString()
    {
        return "[id:" + id + ",counts:" + counts + ",price:" + price + ",moneyType:" + moneyType + "]";
    }
    

}
/// <summary>
/// 拍卖行 浏览 格子数据
/// </summary>
public class AuctionBrowseVO : AuctionVO
{
    /// <summary>
    /// Browse-cell data: the equipment, a market index of -1 until set, and remaining time; the
    /// base values start as empty id, zero count and price, and money type 3.
    /// </summary>
    public Proto.ProtoEquip equipInfo = null;
    public int market_index = -1;
    public int left_time = 0;
    public int moneyType = 0;

    public AuctionBrowseVO()
        :base("",0,0,3)
    {
    }
}
/// <summary>
/// 拍卖行 出售购买 格子数据
/// </summary>
public class AuctionSaleBuyVO : AuctionVO
{
    /// <summary>
    /// Sale and buy cell data: a broadcast flag off by default and an index of -1 until set, on top
    /// of the same base defaults.
    /// </summary>
    public bool broadCast = false;
    public int index = -1;
    public AuctionSaleBuyVO()
        :base("",0,0,3)
    {
    }
}
