/*
 * Drives a paged bag grid built on a horizontal DragList whose pages are PackListItem objects,
 * each holding 5×5 item images (PackImage) and cell backgrounds (PackCellImage). Start builds the
 * list and the money labels. Once the pages report ready, listItemInitOver registers every page's
 * images in cellList and bgArr by object name, fills page 1 from TradeUtil.packClone and defers
 * later pages with Invoke so the work is spread out. Page scrolls reach PageCall, which
 * initialises the current and next page on demand and refills them. lockMap and coolMap keep lock
 * and cooldown state by item index and id, so the state can be reapplied whenever a cell is
 * refilled.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class PackListContainerClone : MonoBehaviour
{
    /// <summary>
    /// Raised by setName. If it is up when Start runs, Start lowers it and calls setName again,
    /// which raises it once more.
    /// </summary>
    private bool isSetName = false;
    //一页行数
    private int perColNum = 0;
    //一页列数
    private int perRowNum = 0;
    //行*列
    private int _perPageNum = 0;

    //背包当前页
    public int currPage = 1;

    //背包最大页
    public const int maxPage = 6;

    //背包数据index
    int _currDataIndex = 0;

    //背包list
    Dictionary<string, PackImage> cellList;
    //背包单元格list
    Dictionary<string, PackCellImage> bgArr;

    //背包遮罩（锁定）列表 {索引1：索引=1}
    private Hashtable lockMap;
    //背包cd时间列表 {id1：coolvo}
    private Hashtable coolMap;
    //当前背包物品
    private PackImage _chooseItem;
    private UnityEngine.Vector4 v = new Vector4(180,-158,460,390);
    /// <summary>
    /// Shared scratch reference. Every lookup method overwrites it, so it only holds the result of
    /// the call that set it last.
    /// </summary>
    private PackImage tempImg;
    /// <summary>
    /// Scratch background reference, overwritten by setBgData, setCellCoolDown and
    /// setUnUSEBGCoolDown. dispose cleans whichever background was assigned last.
    /// </summary>
    private PackCellImage tempBG;
    private float timeTouchPhaseEnded = 0.0f;
    private float inertiaDuration = 0.5f;
    //单位：秒 最后一点松开，保持的惯性时间
    private PackConfig.cellClickType cellClickType = PackConfig.cellClickType.PACK;//是否有帮上掉落框浮空功能//邮件非贵重物品选择//拍卖行上架//摆摊替换面板
    public float StartPositionX = -2f, EndPositionX = 1.3f; //所有物品区的左右偏移值
    /// <summary>
    /// Makes the first PageCall for page 1 skip the reload, because listItemInitOver has already
    /// filled page 1. Any later call, or a first call for a higher page, loads as usual.
    /// </summary>
    private bool isFirstTime = true;//是否第一次进入初始化
    private UILabel goldText;      //金币
    private UILabel bindGoldText;  //绑定金币
    private UILabel copperText;    //铜币
    private UILabel bindCopperText;//绑定铜币

    private UIPanel imageContain;
    private Button sortBtn;//整理按钮

    private Button saleBtn;//全部出售
    private UISprite moneyBg;
    private GameObject moneyGroup;
    private AssemblyCSharp.DragList dragList;
    private UISprite moneyIcon;
    private int listItemIndex = 0;
    /// <summary>
    /// Prefix that LanUtil.StringProfile joins with a slot number to build background lookup keys.
    /// resetAllBGValue passes the same literal directly.
    /// </summary>
    private static string bgStr = "bg";
    /// <summary>
    /// Releases what the container holds. It cancels the pending second-page load, cleans the
    /// chosen and scratch images, and disposes the DragList. It also resets PackUtil.initPageIndex
    /// to 1 and openPackPage to -1, the value that listItemInitOver treats as no jump target.
    /// </summary>
    public void dispose()
    {
        CancelInvoke("initSecondPage");
        // （非 Unity 和 C#）代码里的对象释放 
        if (moneyIcon != null)  moneyIcon = null;        
        if (_chooseItem != null) _chooseItem.Clean ();
        if (tempImg != null) tempImg.Clean ();
        if (tempBG != null) tempBG.Clean ();
        if (sortBtn != null)
        {
            sortBtn = null;
        }
        if (dragList != null)
        {
            dragList.dispose ();
            dragList = null;
        }
        listItemIndex = 0;
        PackUtil.getInstance().initPageIndex = 1;
        PackUtil.getInstance().openPackPage = -1;
    }
    /// <summary>
    /// Fixes each page at 5 rows by 5 columns, so perPageNum is 25. setPackItemsData and
    /// resetAllBGValue derive slot ranges from it; for example, page 3 covers slots 50 to 74.
    /// </summary>
    void Awake()
    {
        perColNum = 5;
        perRowNum = 5;
        _perPageNum = perColNum * perRowNum;
    }

    private int depth;
    public void setDepth(int d)
    {
        depth = d;
    }

    /// <summary>
    /// Builds the UI in this order: the storage maps, a UIPanel, the DragList with PackListItem as
    /// its cell type, the list data, then four money labels. The maps must exist before
    /// listItemInitOver fills them.
    /// </summary>
    void Start()
    {
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        lockMap = new Hashtable();
        coolMap = new Hashtable();
        bgArr = new Dictionary<string, PackCellImage>();
        cellList = new Dictionary<string, PackImage>();
        imageContain = gameObject.AddComponent<UIPanel>();
        {
            if (dragList == null)
            {
                PackUtil.getInstance().packListIndex = 0;
                dragList = new AssemblyCSharp.DragList(this.gameObject, new Vector4(51, -157, 446, 384), DragList.Horizontal, "dragList");
                dragList.isHorizontalPage = false;
                dragList.setCell<PackListItem>(350, 448, 1, 1, 55, -145);
                dragList.setLocation(128, -2, -2);
                // Scroll changes go to PageCall, which initialises pages lazily instead of all at
                // once.
                dragList.pageScrollCallBack = PageCall;
                dragList.showPageDot(new Vector3(76,-338,0), 30);
                dragList.depth = 105;
                dragList.setBarVisible(false);
                dragList.addDragStartFunc(onDragStart);
            }
        }
        // One null entry per page up to maxPage gives the list six pages. The items shown in them
        // come from TradeUtil.packClone, not from this list.
        List<object> list = new List<object>();
        for (int i = 0; i < maxPage; i++){
            list.Add(null);
        }
        dragList.setListData(list);
        moneyGroup = this.gameObject;
        goldText = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
		goldText.name = "goldText";
		goldText.pivot = UIWidget.Pivot.TopRight;
		goldText.transform.localPosition = new Vector3(95,-365,0);
		goldText.effectStyle = UILabel.Effect.None;
        bindGoldText = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
		bindGoldText.name = "bindGoldText";
		bindGoldText.pivot = UIWidget.Pivot.TopRight;
		bindGoldText.transform.localPosition = new Vector3(259,-365,0);
		bindGoldText.effectStyle = UILabel.Effect.None;
        copperText = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
		copperText.name = "copperText";
		copperText.pivot = UIWidget.Pivot.TopRight;
		copperText.transform.localPosition = new Vector3(95,-405,0);
		copperText.effectStyle = UILabel.Effect.None;
        bindCopperText = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
		bindCopperText.name = "bindCopperText";
		bindCopperText.pivot = UIWidget.Pivot.TopRight;
		bindCopperText.transform.localPosition = new Vector3(259,-405,0);
		bindCopperText.effectStyle = UILabel.Effect.None;
        setDepth(depth);
        if (isSetName)
        {
            isSetName = false;
            setName();
        }
    }
    public void setPackBg(Vector4 _v)
    {
        v = _v;
    }

    public void setName()
    {
        isSetName = true;
    }
    /// <summary>
    /// Greys the sort button when trading is not allowed and replaces its handler with one that
    /// only shows an alert. sortBtn must already exist, which means setIsAllSale(false) has run.
    /// </summary>
    public void setTrade(bool canUse)
    {
        sortBtn.SetBtnGray(!canUse);
        if (canUse)
            sortBtn.onClick = onBtnClick;
        else
        {
            sortBtn.onClick = delegate(GameObject go){
                        OperateAlert.getInstance().show (LanUtil.getValue (LanUtil.getValue(310806)));
                    };
        }
    }

    /// <summary>
    /// While the list is dragged, hides the glow on the background that setBgData registered as
    /// PackUtil.equipCoolDownImage and clears isEquipeffectShow.
    /// </summary>
    private void onDragStart()
    {
        if (PackUtil.getInstance().equipCoolDownImage != null)
        {
            PackUtil.getInstance().equipCoolDownImage.hideUnuseEffect();
        }
        PackUtil.getInstance().isEquipeffectShow = false;
    }
    /// <summary>
    /// Scroll callback from the DragList. When the page changed, it records currPage, initialises
    /// that page and the next one, and refills the current page. initNextPage ignores page numbers
    /// past the last page. moveCellList runs on every call so sale marks follow the page.
    /// </summary>
    void PageCall(int page, bool isDiff = true)
    {
        if (isDiff)
        {
            currPage = page;
            if (!isFirstTime || page > 1)
            {
                initNextPage(currPage);
                initNextPage(currPage + 1);//多加载一页（小优化）
                setPackItemsData(cellClickType, currPage);
            }
            isFirstTime = false;
        }
        moveCellList(page);
    }
    /// <summary>
    /// Creates the sell-all button when isSale is true, or the sort button when it is false, each
    /// only if it does not exist yet. isRemove destroys the sell-all button's GameObject instead.
    /// </summary>
    public void setIsAllSale(bool isSale, bool isRemove = false)
    {
        if (isRemove)
        {
            if (saleBtn != null)
            {
                Destroy(saleBtn.gameObject);
            }
        }
        else
        {
            if (isSale)
            {
                if (saleBtn == null)
                {
                    saleBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(105102), 350, -400, 154, 56, 28);
                    saleBtn.name = "saleBtn";
                    saleBtn.onClick = onSaleClick;
                }
            }
            else
            {
                if (sortBtn == null)
                {
                    sortBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(105103), 345, -395, 154, 56, 28);
                    sortBtn.labelColor = Color.white;
                    sortBtn.name = "sortBtn";
                    sortBtn.setSize(154, 56);
                    sortBtn.FontSize = 28;
                    sortBtn.effectStyle(UILabel.Effect.None, Color.white);
                    sortBtn.onClick = onBtnClick;
                }
            }
        }
    }

    /// <summary>
    /// The button label serves as its state. With text 105102, a click switches to 105105, sets
    /// PackUtil.isAllSale, shows sale marks and locks zero-price items. With text 105105, a click
    /// ends the mode through updateSale(-1). Text 105104 sends sSaleAllItem. The checks run in
    /// sequence, so after the first branch the last check sees 105105 and sends nothing.
    /// </summary>
    void onSaleClick(GameObject gameObject)//全部出售
    {
        if (saleBtn.getText() == LanUtil.getValue(105102))
        {
            saleBtn.setText(LanUtil.getValue(105105));
            PackUtil.getInstance().isAllSale = true;
            showSaleState(true);
            SetShopCellLock(true);
        }
        else if (saleBtn.getText() == LanUtil.getValue(105105))
        {
            updateSale(-1);
            SetShopCellLock(false);
        }
        if (saleBtn.getText() == LanUtil.getValue(105104))
        {
            AppFacade.getInstance().SendNotification("sSaleAllItem");
        }
    }
    /// <summary>
    /// Empty cells get showSaleState(false); filled cells get the requested state.
    /// </summary>
    void showSaleState(bool isSale)//显示出售状态
    {
        foreach (KeyValuePair<string, PackImage> kv in cellList)
        {
            if (kv.Value == null || kv.Value.Value == null || kv.Value.isEmpty)
            {
                kv.Value.showSaleState(false);
            }
            else
            {
                kv.Value.showSaleState(isSale);
            }
        }
    }
    /// <summary>
    /// Refused while lockMap holds any index, because checkLock then alerts and returns true.
    /// Otherwise it asks for a sort by sending sPackSort with body 2.
    /// </summary>
    void onBtnClick(GameObject gameObject)
    {
        //有锁定物品时，不得整理物品
        if (checkLock()) return;

        AppFacade.getInstance().SendNotification("sPackSort", 2);
    }
    /// <summary>
    /// In sell-all mode, reapplies the price locks and sale marks after a page change. Filled cells
    /// get a second flag that is true when PackUtil.allSaleList contains their item index.
    /// </summary>
    void moveCellList(int page)
    {
        if (PackUtil.getInstance().isAllSale)
        {
            SetShopCellLock(true);
            foreach (KeyValuePair<string, PackImage> kv in cellList)
            {
                if (kv.Value == null || kv.Value.Value == null || kv.Value.isEmpty)
                {
                    kv.Value.showSaleState(false);
                }
                else kv.Value.showSaleState(true, PackUtil.getInstance().allSaleList.ContainsKey(kv.Value.Value.index));
            }
        }
    }
    /// <summary>
    /// 如果有装备CD，则开启装备
    /// </summary>
    void checkOpenEffect()
    {
        PackUtil.getInstance().isEquipeffectShow = true;
        if (PackUtil.getInstance().equipCoolDownImage != null)
        {
            PackUtil.getInstance().equipCoolDownImage.showEffect();
        }
    }
    bool checkLock()
    {
        if ((getLockCount() > 0))
        {
            OperateAlert.getInstance().show(LanUtil.getValue(105106));
            return true;
        }
        return false;
    }
    /// <summary>
    /// Applies mode-specific locks after each refill. Auction-sell mode locks items that are bound
    /// or cannot be auctioned, and write-mail mode locks bound items. Other modes leave locks
    /// unchanged.
    /// </summary>
    void setPackItemLock()
    {
        switch (cellClickType)
        {
            case PackConfig.cellClickType.AUCTION_SELL:
                setAuctionSaleLock();
                break;
            case PackConfig.cellClickType.WRITE_MAIL:
                SetCellBlack();
                break;
        }
    }
    //设置能出售的背包物品数据
    void SetShopCellLock(bool isLock)
    {
        // With isLock true, locks each filled cell whose ToolVO price is 0 and unlocks cells with
        // a price. With false, every filled cell is unlocked. Empty cells are skipped.
        foreach(KeyValuePair<string, PackImage> kv in cellList)
        {
            if (!kv.Value.isEmpty)
            {
                if ((kv.Value.Value as ToolVO).price == 0)
                    setCellLock(kv.Value.index, isLock);
                else
                    setCellLock(kv.Value.index, false);
            }
        }
    }
    //设置能绑定背包物品颜色
    void SetCellBlack()
    {
        // Bound items (bind == 1) get a mask texture and a lock, unbound filled cells are
        // unlocked, and empty cells are untouched.
        foreach(KeyValuePair<string, PackImage> kv in cellList)
        {
            if (!kv.Value.isEmpty)
            {
                if (kv.Value.Value.bind == 1)
                {
                    kv.Value.initMasktexture();
                    setCellLock(kv.Value.index, true);
                }
                else
                    setCellLock(kv.Value.index, false);
            }
        }
    }
    public void changePackCounts()
    {
    }

    #region 初始化数据

    /// <summary>
    /// 背包初始化所有数据
    /// </summary>
	public void listItemInitOver()
    {
        // Runs once the DragList pages exist. It registers every page's images and backgrounds by
        // object name, and a duplicate name keeps the first entry. It then fills page 1 and either
        // schedules page 2 after 0.8 s or, when PackUtil.openPackPage names a page, initialises
        // and jumps to that page and schedules the page after it.
        listItemIndex ++;
        PackListItem item;
        List<PackImage> plist;
        List<PackCellImage> bglist;
        int lsIndex;
        int counts = dragList.getTileList.cellList.Count;
        int counts1;
        for (int i = 0; i < counts; i++)
        {
            item = dragList.getTileList.cellList[i] as PackListItem;
            //背包图片
            plist = item.celllist;
            counts1 = plist.Count;
            for (lsIndex = 0; lsIndex < counts1; lsIndex++)
            {
                // Keys are GameObject names. setPackItemsData looks cells up as "cell" plus the
                // global slot number, so names must be unique across pages.
                if (!cellList.ContainsKey(plist[lsIndex].name))
                    cellList.Add(plist[lsIndex].name, plist[lsIndex]);
            }
            //背景图片
            bglist = item.bgarr;
            counts1 = bglist.Count;
            for (lsIndex = 0; lsIndex < counts1; lsIndex++)
            {
                if (!bgArr.ContainsKey(bglist[lsIndex].name))
                    bgArr.Add(bglist[lsIndex].name, bglist[lsIndex]);
            }
        }
        //---------------------------------------获取背包列表--------------------------------------
        setPackItemsData(cellClickType, 1);
        // -1 means no target page; both dispose and initJumpNextPage set it back to this value.
        if (PackUtil.getInstance().openPackPage == -1)
        {
            Invoke("initSecondPage", 0.8f);
        }
        else
        {
            currPage = PackUtil.getInstance().openPackPage;
            initNextPage(currPage);
            dragList.jumpToPage(currPage, true);
            Invoke("initJumpNextPage", 0.8f);
        }
    }
    /// <summary>
    /// 延时初始化跳转页的下一页
    /// </summary>
    void initJumpNextPage()
    {
        // Loads the page after the jump target, then clears the target so the next open does not
        // jump again.
        initNextPage(PackUtil.getInstance().openPackPage + 1);
        PackUtil.getInstance().openPackPage = -1;
    }
    void initSecondPage()
    {
        initNextPage(2);
    }
    /// <summary>
    /// 分阶段缓冲性的渲染其它背包页
    /// </summary>
    /// <param name="pageIndex"></param>
    void initNextPage(int pageIndex)
    {
        // pageIndex is 1-based, so page 2 is cellList[1]. Numbers above the page count are
        // ignored, such as currPage + 1 when PageCall is on the last page. A page that is already
        // initialised is left as it is and not refilled.
        if (dragList == null) return;
        if (dragList.getTileList == null || dragList.getTileList.cellList == null || pageIndex > dragList.getTileList.cellList.Count) return;
        PackListItem item = dragList.getTileList.cellList[pageIndex - 1] as PackListItem;
        if (!item.isInit())
        {
            item.initThisPage();
            List<PackImage> plist = item.celllist;
            int lsIndex;
            int len = plist.Count;
            for (lsIndex = 0; lsIndex < len; lsIndex++)
            {
                if (!cellList.ContainsKey(plist[lsIndex].name))
                    cellList.Add(plist[lsIndex].name, plist[lsIndex]);
            }
            List<PackCellImage> bglist = item.bgarr;
            len = bglist.Count;
            for (lsIndex = 0; lsIndex < len; lsIndex++)
            {
                if (!bgArr.ContainsKey(bglist[lsIndex].name))
                    bgArr.Add(bglist[lsIndex].name, bglist[lsIndex]);
            }
            // Fills only this page; its images were just added to cellList.
            setPackItemsData(cellClickType, pageIndex);
        }
    }
    #endregion
    #region 设置背包数据
    /// <summary>
    /// 取得背包list数据，并进行刷新
    /// </summary>
    /// <param name="windowType"></param>
    public void setPackItemsData(PackConfig.cellClickType windowType = PackConfig.cellClickType.PACK, int page = 0,int dataIndex = 0)
    {
        // Fills cells from TradeUtil.packClone by slot number. With page 0 it covers every
        // registered cell; with a page number it covers only that page's 25 slots. Filled slots
        // get their item and background type 1. The rest of the range is hidden, and its
        // backgrounds get type 2 within PACK_MAX_CAPACITY and 0 beyond it, or 1 when currDataIndex
        // is nonzero. Money labels and mode locks are refreshed at the end.
        if (windowType > 0)//刷新背包类型
            cellClickType = windowType;
        // In effect currDataIndex always becomes dataIndex, so a call that leaves dataIndex out,
        // such as the refill in updateItems, resets it to 0.
        if (dataIndex != currDataIndex)//刷新背包数据
            currDataIndex = dataIndex;        
        // Before listItemInitOver has registered any cells, nothing is drawn, but the mode and
        // data index above are still stored.
        if (cellList == null || cellList.Count == 0)//如果还没初始化则不刷新数据
        {
            return;
        }
        float startTime = Time.realtimeSinceStartup;
        //获取背包数据支持初始化
        Hashtable list = TradeUtil.packClone;
        if (list == null)return;
        int fromIndex = 0;
        int endIndex = list.Count;
        int cellRange = cellList.Count;
        
        // Example with 60 items and page 3: cellRange is 75, fromIndex 50, requiredRange 10 and
        // endIndex 60, so slots 50–59 are filled and 60–74 hidden. For page 4, requiredRange is
        // -15 and is clamped to 0, so slots 75–99 are all hidden.
        if (page > 0)
        {
            resetAllBGValue(page);
            cellRange = page * perPageNum;
            fromIndex = (page - 1) * perPageNum;
            int requiredRange = list.Count - fromIndex;
            requiredRange = requiredRange > perPageNum ? perPageNum : requiredRange;
            endIndex = fromIndex + (requiredRange < 0 ? 0 : requiredRange);
        }
		int k = 1;
		for (int i = fromIndex; i < endIndex; i ++)
		{
			setCellValue("cell"+i.ToString(),list[i] as IToolVO,windowType);
			setBgData(fromIndex, k, i, false);
			// fromIndex advances together with i, so both name the same slot. After the loop it
			// marks the first slot to hide.
			fromIndex ++;
		}
        for (int i = fromIndex; i < cellRange; i++)
        {
            setCellVisible("cell" + i.ToString(), false);
            if (currDataIndex == 0)
            {
                if (i > PackConfig.PACK_MAX_CAPACITY - 1)k = 0;
                else k = 2;
            }
            else 
			{k = 1;}

            // The glow, and registration as PackUtil.equipCoolDownImage, go to the background
            // whose slot number equals PackListUtil.packCounts.
            setBgData(i, k, fromIndex, fromIndex == PackListUtil.getInstance().packCounts);
            fromIndex ++;
        }
        updateMoney();
        setPackItemLock();
    }

    /// <summary>
    /// For ADD, only entries with packType 2 count. An image already holding the index gets fresh
    /// data from PackListUtil. A new item causes a full refill when currDataIndex is 0 or the
    /// item's first type matches it. For other updates, each entry's count is subtracted from its
    /// image, and a cell falling to zero causes the refill under the same filter. The refill runs
    /// at most once, at the end.
    /// </summary>
    public void updateItems(UpdateVO vo)
    {
        if (vo == null) return;
        IToolVO data;
		bool isChangedCell = currDataIndex == 0;
		bool	isInCurIndex = false;
        int packType = -1;
        //刷新背包元素
        bool isAllDataChanged = false;
        if (vo.type == UpdateConfig.ADD)
        {
			foreach (PackUpdateVO uvo in vo.uList)
			{
				PackUpdateVO lvo = uvo;
				packType = lvo.packType;
	            if (packType != 2){
					continue;
				}
				data = PackListUtil.getInstance().getData(lvo.index);
					if (data == null)
					{
						continue;
					}
					PackImage img = getCellValueByIndex(lvo.index);
					if (img != null)
					{
						img.Value = data;
					}
					else
					{
						isAllDataChanged = (ToolUtil.getFirstType(lvo.id) == currDataIndex ? true : isAllDataChanged);
						if (isChangedCell || isAllDataChanged)
							isInCurIndex = true;
						else
						{
							continue;
						}
					}
            }
        }
        else
        {
            foreach (PackUpdateVO uvo in vo.uList)
            {
                PackUpdateVO lvo = uvo;
                PackImage img = getCellValueByIndex(lvo.index);
                if (img != null && lvo.id == null)
                {
                    // Removal entries may leave out the id; it is then taken from the image that
                    // currently holds that index.
                    lvo.id = img.Value.id;
                }
                if (lvo == null || lvo.id == null)
                {
                    continue;
                }
                isAllDataChanged = (ToolUtil.getFirstType(lvo.id) == currDataIndex ? true : isAllDataChanged);
                // Returns true only when the remaining count reaches zero or below; for example, 5
                // held minus 5 removed gives 0.
                bool isModify = delCellValueByIndex(lvo.index, lvo.count);
                if ((isChangedCell || isAllDataChanged) && isModify)
                    isInCurIndex = true;
            }
        }
        if (isInCurIndex)
            setPackItemsData(cellClickType);
    }
    /// <summary>
    /// 取得背包的图片，用index值
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public PackImage getCellValueByIndex(int index)
    {
        // Scans every registered cell and compares the item's slot index, not the cell key, so
        // only a cell that currently holds data can match. Returns null when no filled cell
        // matches.
        tempImg = null;
        foreach(KeyValuePair<string, PackImage> kv in cellList)
        {
            if (kv.Value == null || kv.Value.Value == null)
            {
                continue;
            }
            else if (kv.Value.Value.index == index)
            {
                tempImg = kv.Value;
                break;
            }
        }
        if (tempImg == null || tempImg.Value == null)
        {
            return null;
        }
        return tempImg;
    }
    /// <summary>
    /// 取得背包的图片，用id值
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public PackImage getCellValueByID(String id)
    {
        // Scans the same way by item id and returns the first matching cell that the enumeration
        // reaches, even if several cells hold the same id.
        if (cellList == null) return null;
        tempImg = null;
        foreach(KeyValuePair<string, PackImage> kv in cellList)
        {
            if (kv.Value == null || kv.Value.Value == null)
            {
                continue;
            }
            else if (kv.Value.Value.id == id)
            {
                tempImg = kv.Value;
                break;
            }
        }
        if (tempImg == null || tempImg.Value == null)
        {
            return null;
        }
        return tempImg;
    }
    /// <summary>
    /// 取得背包的图片，用键值
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    private PackImage getCellValueByKey(String key)
    {
        // Direct lookup by GameObject name, such as the "cell" keys built in setPackItemsData.
        // Returns null when the name is absent.
        tempImg = null;
        if (!cellList.TryGetValue(key, out tempImg))
        {
            tempImg = null;
        }
        return tempImg;
    }
    /// <summary>
    /// 根据key值设置背包图片数据,并根据物品类型初始化物品数据
    /// </summary>
    /// <param name="key"></param>
    /// <param name="Value"></param>
    /// <param name="cellType"></param>
    public void setCellValue(String key, IToolVO Value, PackConfig.cellClickType cellType)
    {
        // Unknown keys are ignored. A null Value empties the cell but still activates it. A
        // non-null Value gets its stored lock and cooldown reapplied through checkCellState.
        tempImg = getCellValueByKey(key);
        if (tempImg != null)
        {
            tempImg.Value = Value;
            tempImg.cellType = cellType;
            if (Value != null)
                checkCellState(tempImg);
            tempImg.gameObject.SetActive(true);
        }
    }

    //根据当前物品背包数据，并作是否冷却或是锁定等的判断
    private void checkCellState(PackImage img)
    {
        // Reapplies stored state when a cell is refilled. setCellLock stores each locked index as
        // its own value, so a present key leads to lockImg(true). A coolMap entry for the item id
        // replays its percent and times.
        if (img == null || img.Value == null) return;
        if (lockMap.Contains(img.Value.index))
        {
            {
                int lockIndex = (int)lockMap[img.Value.index];
                if (img.Value.index == lockIndex)
                    img.lockImg(true);
                else
                    img.lockImg(false);
            }
        }
        tempCoolVO = coolMap[img.Value.id] as CoolDownVO;
        if (tempCoolVO != null){
            if (img.Value.id == tempCoolVO.id)
                img.showCool(tempCoolVO.percent, tempCoolVO.elapsedTime, tempCoolVO.totalTime);
        }
    }
    /// <summary>
    /// 根据背包Value.index 获取背包数据，并对减去背包数量，如果不大于0时返回true
    /// </summary>
    /// <param name="index"></param>
    /// <param name="count"></param>
    public bool delCellValueByIndex(int index, long count)
    {
        // Only a cell currently holding the index is changed; an unknown index returns false and
        // nothing changes.
        tempImg = getCellValueByIndex(index);
        if (tempImg != null)
        {
            tempImg.counts = tempImg.counts - count;
            if (tempImg.counts <= 0)
            {
                return true;
            }
            return false;
        }
        return false;
    }
    /// <summary>
    /// 移除所有背包元素数据
    /// </summary>
    public void resetAllCellValue()
    {
        // Clears the item data on every cell without hiding the cells and drops the chosen item.
        // lockMap and coolMap are kept.
        foreach (KeyValuePair<string, PackImage> kv in cellList)
        {
            if (kv.Value.Value != null)
                kv.Value.Value = null;
        }
        _chooseItem = null;
    }
    /// <summary>
    /// 移动更新背包单元格数据
    /// </summary>
    public void resetAllBGValue(int page)
    {
        // With a page number, clears background data for that page's slots, for example slots 25
        // to 49 for page 2, stopping early at bgArr.Count. With 0 or less, clears every
        // background.
        if (page > 0)
        {
            int cellRange = (page - 1) * perPageNum;
            int currcellRange = page * perPageNum;
            string bg;
            for (int ls = cellRange; ls < currcellRange && ls < bgArr.Count; ls++)
            {
                bg = LanUtil.StringProfile("bg", ls.ToString());
                if (bgArr.ContainsKey(bg))
                    bgArr[bg].Value = null;
            }
        }
        else
        {
            foreach(KeyValuePair<string, PackCellImage> kv in bgArr)
            {
                kv.Value.Value = null;
            }
        }
    }
    public void setCellVisible(String key, bool visible)
    {
        tempImg = getCellValueByKey(key);
        // The bool cast is Unity's object check, so a missing or destroyed image is skipped.
        if ((bool)tempImg)
        {
            tempImg.gameObject.SetActive(visible);
        }
    }
    /// <summary>
    /// 设置背包CD
    /// </summary>
    /// <param name="id"></param>
    /// <param name="percent"></param>
    public void setCellCoolDown(String id, int percent, int remainTime = 0, int totalTime = 0)
    {
        // PACKCELLWAITCD targets the background whose index equals PackListUtil.packCounts, the
        // same slot that setBgData gives the glow. Any other id updates every filled cell holding
        // that item. The state is then kept in coolMap for checkCellState while 0 <= percent < 100
        // and removed otherwise; for example, 100 or -1 ends it.
        if (id == PackConfig.PACKCELLWAITCD && bgArr != null)
        {
            foreach(KeyValuePair<string, PackCellImage> kv in bgArr)
            {
                tempBG = kv.Value;
                if (tempBG != null && tempBG.index == PackListUtil.getInstance().packCounts)
                {
                    tempBG.showCool(percent, remainTime, totalTime);
                    break;
                }
            }
        }
        else
        {
            if (cellList == null) return;
            foreach (KeyValuePair<string, PackImage> kv in cellList)
            {
                if (kv.Value == null || kv.Value.Value == null)
                {
                    continue;
                }
                else if (kv.Value.Value.id == id)
                {
                    kv.Value.showCool(percent, remainTime, totalTime);
                }
            }
        }
        if (coolMap == null) return;
        if (percent >= 0 && percent < 100)
        {
            tempCoolVO = new CoolDownVO();
            tempCoolVO.id = id;
            tempCoolVO.percent = percent;
            tempCoolVO.elapsedTime = remainTime;
            tempCoolVO.totalTime = totalTime;
            coolMap[id] = tempCoolVO;
        }
        else
        {
            coolMap.Remove(id);
        }
    }
    /// <summary>
    /// 设置背包单元格锁定
    /// </summary>
    public void setCellLock(int index, bool lockType)
    {
        // Locks the image holding the index, if there is one. The index is recorded in lockMap
        // either way, so checkCellState can lock the cell on a later refill. Unlocking removes the
        // record. getLockCount, and through it the sort check, counts these records.
        tempImg = getCellValueByIndex(index);

        if (tempImg != null)
        {
            tempImg.lockImg(lockType);
        }
        else
        {
            //对空cell设置锁会有问题。
        }
        if (lockType)
        {
            lockMap[index] = index;
        }
        else
        {
            lockMap.Remove(index);
        }
    }
    /// <summary>
    /// 设置背包单元格背景
    /// </summary>
    /// <param name="cellIndex"></param>
    /// <param name="type"></param>
    /// <param name="index"></param>
    /// <param name="isShowUnuseEffect">是否显示漂亮的发光</param>
    public void setBgData(int cellIndex, int type, int index, bool isShowUnuseEffect = false)
    {
        // Finds the background by its slot key and does nothing if the key is missing. It sets the
        // background type, the index it shows and the current mode, and toggles the glow. The
        // glowing background is registered as PackUtil.equipCoolDownImage, which onDragStart later
        // hides.
        tempBG = null;
        String bg = LanUtil.StringProfile(bgStr, cellIndex.ToString());
        PackCellImage bgArrLs;
        if (bgArr.TryGetValue(bg, out bgArrLs))
        {
            tempBG = bgArrLs;
        }
        if ((bool)tempBG)
        {
            tempBG.bgType = type;
            tempBG.index = index;
            tempBG.cellType = cellClickType;
                tempBG.showUnuseEffect(isShowUnuseEffect);

            if (isShowUnuseEffect){
                PackUtil.getInstance().equipCoolDownImage = tempBG;
            }
        }
    }
    public void setUnUSEBGCoolDown(int index, int cost, int moneyType = 3)
    {
        // Changes only the first background whose index matches and leaves the others as they are.
        if (bgArr == null) return;
        foreach (KeyValuePair<string, PackCellImage> kv in bgArr)
        {
            tempBG = kv.Value;
            if (tempBG.index == index)
            {
                tempBG.money = cost;
                tempBG.moneyType = moneyType;
                break;
            }
        }
    }

    #endregion
    /// <summary>
    /// 刷新按钮状态
    /// </summary>
    /// <param name="s"></param>
    public void updateSale(int s)
    {
        // 0 shows the 105105 text. -1 ends sell-all mode: it restores the 105102 text, clears
        // PackUtil.isAllSale, hides sale marks and unlocks cells. Any other value shows 105104,
        // which onSaleClick treats as the step that sends sSaleAllItem.
        if (s == 0)//设置状态为全部出售
        {
            saleBtn.setText(LanUtil.getValue(105105));
        }
        else if (s == -1)//结束全部出售
        {
            saleBtn.setText(LanUtil.getValue(105102));
            PackUtil.getInstance().isAllSale = false;
            showSaleState(false);
            SetShopCellLock(false);
        }
        else//显示 确定目前全部出售
        {
            saleBtn.setText(LanUtil.getValue(105104));
        }
    }
    /// <summary>
    /// 更新游戏元宝，金币，铜币
    /// </summary>
    public void updateMoney()
    {
        // Reads PlayerData on each call. setPackItemsData calls this after every refill, so the
        // labels match the data as of the last refill.
        goldText.text = PlayerData.getInstance().data.moneyData.gold.ToString();
        bindGoldText.text = PlayerData.getInstance().data.moneyData.bind_gold.ToString();
        copperText.text = PlayerData.getInstance().data.moneyData.copper.ToString();
        bindCopperText.text = PlayerData.getInstance().data.moneyData.copper.ToString();
    }
    public int getLockCount()
    {
        // Counts the indices recorded by setCellLock, including indices whose item is not
        // currently shown.
        return lockMap.Count;
    }
	/// <summary>
	/// 0 turns off the type filter in updateItems and gives typed backgrounds in setPackItemsData.
	/// Any other value is compared with ToolUtil.getFirstType of item ids.
	/// </summary>
	public int currDataIndex
	{
		get {return _currDataIndex;}
		set {_currDataIndex = value;}
	}
	public int perPageNum {get{ return _perPageNum;}}
	//设置拍卖行上架物品可选线程中的背包物品数据
	public void setAuctionSaleLock()
	{
		// Locks and masks bound items and ToolVO items whose auction value is 0. Other filled
		// cells are unlocked, and empty cells are untouched.
		foreach(KeyValuePair<string, PackImage> kv in cellList)
		{
			if (!kv.Value.isEmpty)
			{
                if (kv.Value.Value.bind == 1 || (kv.Value.Value as ToolVO).auction == 0)
				{
                    kv.Value.initMasktexture();
					setCellLock(kv.Value.index,true);
				}
				else
					setCellLock(kv.Value.index,false);
			}
		}
	}
    /// <summary>
    /// Returns the key collection of coolMap: the ids whose cooldown is stored with a percent from
    /// 0 to 99.
    /// </summary>
    public System.Collections.ICollection getCoolId()
    {
        return coolMap.Keys;
    }

    /// <summary>
    /// Scratch cooldown record shared by checkCellState and setCellCoolDown. setCellCoolDown stores
    /// a new instance in coolMap each time.
    /// </summary>
    private CoolDownVO tempCoolVO;
}
