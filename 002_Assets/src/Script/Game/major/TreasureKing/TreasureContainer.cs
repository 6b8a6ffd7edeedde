/*
 * Shows the treasure stock as a horizontally paged grid. A DragList holds maxPage (10)
 * WarehouseItem pages of perColNum × perRowNum = 20 cells each, and their PackImage cells and
 * PackCellImage backgrounds are gathered into name-keyed dictionaries. Pages are built lazily:
 * after listItemInitOver has been called maxPage times, page 1 is filled, and later pages are
 * built by initNextPage when scrolled to or preloaded one page ahead. setPackItemsData copies
 * TreasureUtil.treasureStock into cells addressed as "cell" plus the stock index, and updateItems
 * patches stock and cells from update messages.
 */
using AssemblyCSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TreasureContainer : MonoBehaviour
{
	/// <summary>
	/// Every cell registered so far from built pages, keyed by name; setCellValue looks cells up as
	/// "cell" plus the global stock index.
	/// </summary>
	private Dictionary<string, PackImage> cellList;

	private Dictionary<string, PackCellImage> bgArr;

	/// <summary>
	/// Locked stock indexes, stored as index → index. They are kept even for cells not on screen,
	/// so checkCellState can relock a cell when it is filled.
	/// </summary>
	private Hashtable lockMap;

	/// <summary>
	/// Cooldown data keyed by item id, applied to a cell by checkCellState.
	/// </summary>
	private Hashtable coolMap;

	/// <summary>
	/// Set when setName runs before Start has created bgContain, so that Start can replay it.
	/// </summary>
	private bool isSetName = false;

	private PackImage _chooseItem;

	/// <summary>
	/// Scratch slot that most lookups here reuse; each call overwrites it, so read it only right
	/// after the call that set it.
	/// </summary>
	private PackImage tempImg;

	private PackCellImage tempBG;

	private UIPanel bgContain;

	private UIPanel imageContain;

	private Button sortBtn;

	private Button saleBtn;

	private int perColNum = 0;

	private int perRowNum = 0;

	private int _perPageNum = 0;

	private int depth;

	public int currPage = 1;

	private int _currDataIndex = 0;

	private DragList dragList;

	private UISprite packBg;

	/// <summary>
	/// Position (x, y) and size (z, w) of the background board.
	/// </summary>
	private UnityEngine.Vector4 v = new UnityEngine.Vector4(180f, -158f, 460f, 390f);

	private float timeTouchPhaseEnded = 0f;

	private float inertiaDuration = 0.5f;

	/// <summary>
	/// Page count of the list, and also the number of listItemInitOver calls to wait for.
	/// </summary>
	private int maxPage = 10;

	/// <summary>
	/// Current display mode; setPackItemLock uses it to choose which lock rules apply.
	/// </summary>
	private PackConfig.cellClickType cellClickType = PackConfig.cellClickType.PACK;

	private static string bgStr = "bg";

	public float StartPositionX = -2f;

	public float EndPositionX = 1.3f;

	private bool isFirstTime = true;

	private int listItemIndex = 0;

	private CoolDownVO tempCoolVO;

	/// <summary>
	/// Cancels pending timed calls and releases the chosen cell, scratch cells and the list. It
	/// also resets shared counters in WarehouseUtil and PackUtil, so the next opening starts on
	/// page 1 with no pending jump.
	/// </summary>
	public void dispose()
	{
		base.CancelInvoke("checkOpenEffect");
		base.CancelInvoke("initSecondPage");
		if (this.packBg != null)
		{
			this.packBg = null;
		}
		if (this._chooseItem != null)
		{
			this._chooseItem.Clean();
		}
		if (this.tempImg != null)
		{
			this.tempImg.Clean();
		}
		if (this.tempBG != null)
		{
			this.tempBG.Clean();
		}
		if (this.sortBtn != null)
		{
			this.sortBtn = null;
		}
		if (this.dragList != null)
		{
			this.dragList.dispose();
			this.dragList = null;
		}
		this.listItemIndex = 0;
		WarehouseUtil.initTimes = 0;
		PackUtil.getInstance().initPageIndex = 1;
		PackUtil.getInstance().openPackPage = -1;
	}

	/// <summary>
	/// Runs before Start, so perPageNum is already 20 when any page math uses it.
	/// </summary>
	private void Awake()
	{
		this.perColNum = 5;
		this.perRowNum = 4;
		this._perPageNum = this.perColNum * this.perRowNum;
	}

	/// <summary>
	/// Until Start has built the panels this only stores the depth; Start calls it again with the
	/// stored value. Images and the list sit one level above the background panel.
	/// </summary>
	public void setDepth(int d)
	{
		this.depth = d;
		if (this.bgContain != null)
		{
			this.bgContain.depth = d;
			this.imageContain.depth = d + 1;
			this.dragList.depth = d + 1;
		}
	}

	private void Start()
	{
		this.bgContain = NGUITools.AddChild<UIPanel>(base.gameObject);
		this.bgContain.name = "loadImagePanel";
		this.bgContain.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0.1f);
		this.bgContain.transform.localScale = UnityEngine.Vector3.one;
		this.packBg = UICreate.createUISprite(this.bgContain.gameObject, "defaultBaseboard2", this.v.x, this.v.y, null, null);
		this.packBg.SetDimensions((int)this.v.z, (int)this.v.w);
		this.packBg.depth = 0;
		base.gameObject.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
		this.lockMap = new Hashtable();
		this.coolMap = new Hashtable();
		this.bgArr = new Dictionary<string, PackCellImage>();
		this.cellList = new Dictionary<string, PackImage>();
		this.imageContain = base.gameObject.AddComponent<UIPanel>();
		if (this.dragList == null)
		{
			this.dragList = new DragList(base.gameObject, new UnityEngine.Vector4(51f, -157f, 446f, 384f), DragList.Vertical, "dragList");
			this.dragList.isHorizontalPage = true;
			this.dragList.setCell<WarehouseItem>(350, 448, 1, 1, 55f, -145);
			this.dragList.setLocation(128, -2, -2);
			this.dragList.pageScrollCallBack = new DragList.PageScrollCallBack(this.PageCall);
			this.dragList.showPageDot(new UnityEngine.Vector3(16f, -338f, 0f), 30);
			this.dragList.depth = 0;
			this.dragList.setBarVisible(false);
		}
		// The list needs one entry per page; the entries are null because cell contents come from
		// treasureStock, not from the list data.
		List<object> listdata = new List<object>();
		for (int i = 0; i < this.maxPage; i++)
		{
			listdata.Add(null);
		}
		this.dragList.setListData(listdata);
		Button takeOutBtn = UICreate.createButton(base.gameObject, LanUtil.getValue(110418), 190, -392, 154, 56, 28);
		takeOutBtn.labelColor = UnityEngine.Color.white;
		takeOutBtn.name = "sortBtn";
		takeOutBtn.setSize(154, 56);
		takeOutBtn.effectStyle(UILabel.Effect.None, UnityEngine.Color.white);
		// Asks the server to take everything out (opt 1, item_index 0), requests fresh stock info
		// 0.1 s later through refresh, and jumps back to page 1.
		takeOutBtn.onClick = delegate(GameObject go)
		{
			Hashtable tab = new Hashtable();
			tab["opt"] = 1;
			tab["item_index"] = 0;
			AppFacade.getInstance().SendNotification("sTakeOutTreasureStock", tab);
			base.Invoke("refresh", 0.1f);
			this.gotoPage1();
		};
		this.setDepth(this.depth);
		// Replays a setName call that arrived before the panels existed.
		if (this.isSetName)
		{
			this.isSetName = false;
			this.setName();
		}
	}

	/// <summary>
	/// Setting openPackPage to 1 lets initJumpNextPage, run 0.8 s later, preload page 2 and then
	/// reset openPackPage to -1.
	/// </summary>
	private void gotoPage1()
	{
		this.currPage = 1;
		PackUtil.getInstance().openPackPage = 1;
		this.initNextPage(this.currPage);
		this.dragList.jumpToPage(this.currPage, false);
		base.Invoke("checkOpenEffect", 1.5f);
		base.Invoke("initJumpNextPage", 0.8f);
	}

	private void refresh()
	{
		AppFacade.getInstance().SendNotification("sTreasureStockInfo");
	}

	/// <summary>
	/// Before Start only v is stored, and Start uses it when building the board.
	/// </summary>
	public void setPackBg(UnityEngine.Vector4 _v)
	{
		this.v = _v;
		if (this.packBg != null)
		{
			this.packBg.transform.localPosition = new UnityEngine.Vector3(this.v.x, this.v.y);
			this.packBg.SetDimensions((int)this.v.z, (int)this.v.w);
		}
	}

	/// <summary>
	/// Adds the title to the background panel, or defers the work until Start if the panel is not
	/// built yet.
	/// </summary>
	public void setName()
	{
		if (this.bgContain != null)
		{
			UILabel lblTitle = UICreate.createLabel(this.bgContain.gameObject, LanUtil.getValue(110419), 134, 43, 100, 30, 20);
			lblTitle.fontSize = 24;
			lblTitle.effectStyle = UILabel.Effect.None;
			UISprite bg1 = UICreate.createUISprite(this.bgContain.gameObject, "titleBg4", 185f, 44f, null, null);
			bg1.SetDimensions(216, 34);
			if (this.sortBtn != null)
			{
				this.sortBtn.transform.localPosition = new UnityEngine.Vector3(341f, -392f);
			}
		}
		else
		{
			this.isSetName = true;
		}
	}

	/// <summary>
	/// Scroll callback from DragList. When the page changed, it builds the current and the next
	/// page and refills the current page. The very first call for page 1 is skipped because
	/// listItemInitOver has already filled that page. Sale marks are reapplied on every call.
	/// </summary>
	private void PageCall(int page, bool isDiff = true)
	{
		if (isDiff)
		{
			this.currPage = page;
			if (!this.isFirstTime || page > 1)
			{
				this.initNextPage(this.currPage);
				this.initNextPage(this.currPage + 1);
				this.setPackItemsData(this.cellClickType, this.currPage, 0);
			}
			this.isFirstTime = false;
		}
		this.moveCellList(page);
	}

	/// <summary>
	/// isRemove destroys the sale button. Otherwise isSale creates the sale button and false
	/// creates the sort button, each only once.
	/// </summary>
	public void setIsAllSale(bool isSale, bool isRemove = false)
	{
		if (isRemove)
		{
			if (this.saleBtn != null)
			{
				UnityEngine.Object.Destroy(this.saleBtn.gameObject);
			}
		}
		else if (isSale)
		{
			if (this.saleBtn == null)
			{
				this.saleBtn = UICreate.createButton(base.gameObject, LanUtil.getValue(105102), 269, -362, 80, 50, 28);
				this.saleBtn.onClick = new UIEventListener.VoidDelegate(this.onSaleClick);
			}
		}
		else if (this.sortBtn == null)
		{
			this.sortBtn = UICreate.createButton(base.gameObject, LanUtil.getValue(105103), 345, -395, 154, 56, 28);
			this.sortBtn.labelColor = UnityEngine.Color.white;
			this.sortBtn.setSize(154, 56);
			this.sortBtn.FontSize = 28;
			this.sortBtn.effectStyle(UILabel.Effect.None, UnityEngine.Color.white);
			this.sortBtn.onClick = new UIEventListener.VoidDelegate(this.onBtnClick);
		}
	}

	/// <summary>
	/// The button label works as the state. Label 105102 turns on sale mode and locks unpriced
	/// items, label 105105 leaves sale mode, and label 105104 sends sSaleAllItem. updateSale
	/// switches between these labels.
	/// </summary>
	private void onSaleClick(GameObject gameObject)
	{
		if (this.saleBtn.getText() == LanUtil.getValue(105102))
		{
			this.saleBtn.setText(LanUtil.getValue(100204));
			PackUtil.getInstance().isAllSale = true;
			this.showSaleState(true);
			this.SetShopCellLock(true);
		}
		else if (this.saleBtn.getText() == LanUtil.getValue(105105))
		{
			this.updateSale(-1);
			this.SetShopCellLock(false);
		}
		// This is a separate if, so it tests the label as it stands after the branches above.
		if (this.saleBtn.getText() == LanUtil.getValue(105104))
		{
			AppFacade.getInstance().SendNotification("sSaleAllItem");
		}
	}

	private void showSaleState(bool isSale)
	{
		foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
		{
			if (kvp.Value == null || kvp.Value.Value == null || kvp.Value.isEmpty)
			{
				kvp.Value.showSaleState(false, false);
			}
			else
			{
				kvp.Value.showSaleState(isSale, false);
			}
		}
	}

	/// <summary>
	/// Sorting is refused with an alert while any index is locked. Otherwise it returns to page 1
	/// and sends sPackSort with 5, the same pack type that updateItems accepts.
	/// </summary>
	private void onBtnClick(GameObject gameObject)
	{
		if (this.checkLock())
		{
			return;
		}
		this.gotoPage1();
		AppFacade.getInstance().SendNotification("sPackSort", 5);
	}

	/// <summary>
	/// In sale mode it relocks unpriced items and marks each filled cell, ticking those whose index
	/// is in allSaleList.
	/// </summary>
	private void moveCellList(int page)
	{
		if (PackUtil.getInstance().isAllSale)
		{
			this.SetShopCellLock(true);
			foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
			{
				if (kvp.Value == null || kvp.Value.Value == null || kvp.Value.isEmpty)
				{
					kvp.Value.showSaleState(false, false);
				}
				else
				{
					kvp.Value.showSaleState(true, PackUtil.getInstance().allSaleList.ContainsKey(kvp.Value.Value.index));
				}
			}
		}
	}

	private bool checkLock()
	{
		if (this.getLockCount() > 0)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100202"));
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only auction-sell and write-mail modes apply locks; in other modes lockMap is left as it is.
	/// </summary>
	private void setPackItemLock()
	{
		switch (this.cellClickType)
		{
		case PackConfig.cellClickType.AUCTION_SELL:
			this.setAuctionSaleLock();
			break;
		case PackConfig.cellClickType.WRITE_MAIL:
			this.SetCellBlack();
			break;
		}
	}

	/// <summary>
	/// Items with price 0 get isLock, and priced items are always unlocked. Empty cells are
	/// skipped.
	/// </summary>
	private void SetShopCellLock(bool isLock)
	{
		foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
		{
			if (!kvp.Value.isEmpty)
			{
				if ((kvp.Value.Value as ToolVO).price == 0)
				{
					this.setCellLock(kvp.Value.index, isLock);
				}
				else
				{
					this.setCellLock(kvp.Value.index, false);
				}
			}
		}
	}

	/// <summary>
	/// When writing mail, bound items (bind 1) are masked and locked and the rest are unlocked.
	/// </summary>
	private void SetCellBlack()
	{
		foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
		{
			if (!kvp.Value.isEmpty)
			{
				if (kvp.Value.Value.bind == 1)
				{
					kvp.Value.initMasktexture();
					this.setCellLock(kvp.Value.index, true);
				}
				else
				{
					this.setCellLock(kvp.Value.index, false);
				}
			}
		}
	}

	/// <summary>
	/// Counts calls and does nothing until maxPage calls have arrived. It then registers every
	/// page's cells and backgrounds and fills page 1. If openPackPage is set, it jumps to that page
	/// and preloads the next one 0.8 s later; otherwise it builds page 2 after 0.8 s.
	/// </summary>
	public void listItemInitOver()
	{
		this.listItemIndex++;
		if (this.listItemIndex < this.maxPage)
		{
			return;
		}
		int count = this.dragList.getTileList.cellList.Count;
		for (int i = 0; i < count; i++)
		{
			WarehouseItem item = this.dragList.getTileList.cellList[i] as WarehouseItem;
			List<PackImage> cList = item.celllist;
			int fl = cList.Count;
			for (int j = 0; j < fl; j++)
			{
				// Names already registered are skipped, so the first cell stored under a name
				// stays.
				if (!this.cellList.ContainsKey(cList[j].name))
				{
					this.cellList.Add(cList[j].name, cList[j]);
				}
			}
			List<PackCellImage> cBList = item.bgarr;
			fl = cBList.Count;
			for (int j = 0; j < fl; j++)
			{
				if (!this.bgArr.ContainsKey(cBList[j].name))
				{
					this.bgArr.Add(cBList[j].name, cBList[j]);
				}
			}
		}
		this.setPackItemsData(this.cellClickType, 1, 0);
		this.ShowNewbie();
		if (PackUtil.getInstance().openPackPage != -1)
		{
			this.currPage = PackUtil.getInstance().openPackPage;
			this.initNextPage(this.currPage);
			this.dragList.jumpToPage(this.currPage, false);
			base.Invoke("checkOpenEffect", 1.5f);
			base.Invoke("initJumpNextPage", 0.8f);
		}
		else
		{
			base.Invoke("initSecondPage", 0.8f);
		}
	}

	private void initJumpNextPage()
	{
		this.initNextPage(PackUtil.getInstance().openPackPage + 1);
		PackUtil.getInstance().openPackPage = -1;
	}

	private void initSecondPage()
	{
		this.initNextPage(2);
	}

	/// <summary>
	/// pageIndex is 1-based. Pages past the end of the list are ignored, and a page that is already
	/// built is left alone, so repeat calls only cost the check.
	/// </summary>
	private void initNextPage(int pageIndex)
	{
		if (this.dragList == null)
		{
			return;
		}
		if (this.dragList.getTileList == null || this.dragList.getTileList.cellList == null || pageIndex > this.dragList.getTileList.cellList.Count)
		{
			return;
		}
		WarehouseItem item = this.dragList.getTileList.cellList[pageIndex - 1] as WarehouseItem;
		if (!item.isInit())
		{
			item.initThisPage();
			List<PackImage> cList = item.celllist;
			int fl = cList.Count;
			for (int i = 0; i < fl; i++)
			{
				if (!this.cellList.ContainsKey(cList[i].name))
				{
					this.cellList.Add(cList[i].name, cList[i]);
				}
			}
			List<PackCellImage> cBList = item.bgarr;
			fl = cBList.Count;
			for (int i = 0; i < fl; i++)
			{
				if (!this.bgArr.ContainsKey(cBList[i].name))
				{
					this.bgArr.Add(cBList[i].name, cBList[i]);
				}
			}
			this.setPackItemsData(this.cellClickType, pageIndex, 0);
		}
	}

	/// <summary>
	/// With page &gt; 0 only that page's cells change. For page 2 and 27 stock entries: beginIndex
	/// 20, items 7, endIndex 27, dataLength 40, so cells 20–26 get stock 20–26 and cells 27–39 are
	/// hidden. For page 3, items is -13 and is clamped to 0, so all 20 cells are hidden. With page
	/// 0, stock is shown from cell 0 and the rest of cellList is hidden.
	/// </summary>
	public void setPackItemsData(PackConfig.cellClickType windowType = PackConfig.cellClickType.PACK, int page = 0, int dataIndex = 0)
	{
		// The default PACK keeps the current mode, so a plain refresh call stays in auction or
		// mail mode.
		if (windowType > PackConfig.cellClickType.PACK)
		{
			this.cellClickType = windowType;
		}
		if (dataIndex != this.currDataIndex)
		{
			this.currDataIndex = dataIndex;
		}
		if (this.cellList == null || this.cellList.Count == 0)
		{
			return;
		}
		Hashtable stock = TreasureUtil.treasureStock;
		if (stock == null)
		{
			return;
		}
		int beginIndex = 0;
		int endIndex = stock.Count;
		int index = 0;
		int dataLength = this.cellList.Count;
		if (page > 0)
		{
			this.resetAllBGValue(page);
			dataLength = page * this.perPageNum;
			beginIndex = (page - 1) * this.perPageNum;
			int items = stock.Count - beginIndex;
			items = ((items <= this.perPageNum) ? items : this.perPageNum);
			endIndex = beginIndex + ((items < 0) ? 0 : items);
			index = beginIndex;
		}
		int bgType = 1;
		for (int j2 = index; j2 < endIndex; j2++)
		{
			// Stock is read by integer key. A null entry, or one that is not an IToolVO, leaves
			// the cell visible but empty.
			this.setCellValue("cell" + j2, stock[j2] as IToolVO, windowType);
			this.setBgData(index, bgType, j2, false);
			index++;
		}
		for (int k = index; k < dataLength; k++)
		{
			this.setCellVisible("cell" + k, false);
			// When currDataIndex is 0, empty slots get background type 2 below index 200 and type
			// 0 from 200 on; otherwise they get type 1, like filled cells.
			if (this.currDataIndex == 0)
			{
				if (k < 200)
				{
					bgType = 2;
				}
				else
				{
					bgType = 0;
				}
			}
			else
			{
				bgType = 1;
			}
			this.setBgData(k, bgType, index, index == PackListUtil.getInstance().packCounts);
			index++;
		}
		// Locks are applied again after filling because the cells now hold different items.
		this.setPackItemLock();
	}

	/// <summary>
	/// ADD entries with packType 5 are written into treasureStock. A cell already showing that
	/// index is updated in place; otherwise a full refill is flagged when currDataIndex is 0 or the
	/// item's first type matches it. Other updates subtract counts from stock, clear entries that
	/// reach 0 or less, and flag a refill only when a displayed cell is emptied.
	/// </summary>
	public void updateItems(UpdateVO vo)
	{
		if (vo == null)
		{
			return;
		}
		bool isCurr = 0 == this.currDataIndex;
		bool needUpdate = false;
		int index = -1;
		bool setCellValueChanged = false;
		if (vo.type == UpdateConfig.ADD)
		{
			foreach (PackUpdateVO pVO in vo.uList)
			{
				index = pVO.packType;
				if (index != 5)
				{
					continue;
				}
				PLUUpdateItem pItem = new PLUUpdateItem();
				pItem.data = pVO;
				IToolVO vo2 = PackListUtil.getInstance().fillProp(pItem.data);
				TreasureUtil.treasureStock[pVO.index] = vo2;
				PackImage img = this.getCellValueByIndex(pVO.index);
				if (img != null)
				{
					img.Value = (TreasureUtil.treasureStock[pVO.index] as IToolVO);
				}
				else
				{
					needUpdate = ((ToolUtil.getFirstType(pVO.id) == this.currDataIndex) || needUpdate);
					if (isCurr || needUpdate)
					{
						setCellValueChanged = true;
					}
				}
			}
		}
		else
		{
			foreach (PackUpdateVO pVO2 in vo.uList)
			{
				(TreasureUtil.treasureStock[pVO2.index] as IToolVO).counts -= pVO2.count;
				if ((TreasureUtil.treasureStock[pVO2.index] as IToolVO).counts <= 0L)
				{
					TreasureUtil.treasureStock[pVO2.index] = null;
				}
				PackImage img2 = this.getCellValueByIndex(pVO2.index);
				// Removal messages may lack an id; it is taken from the cell showing that index so
				// the type check below can run.
				if (img2 != null && pVO2.id == null)
				{
					pVO2.id = img2.Value.id;
				}
				if (pVO2 != null && pVO2.id != null)
				{
					needUpdate = ((ToolUtil.getFirstType(pVO2.id) == this.currDataIndex) || needUpdate);
					bool isEmptied = this.delCellValueByIndex(pVO2.index, pVO2.count);
					if ((isCurr || needUpdate) && isEmptied)
					{
						setCellValueChanged = true;
					}
				}
			}
		}
		if (setCellValueChanged)
		{
			// Page 0 refills every registered cell, not just the current page.
			this.setPackItemsData(this.cellClickType, 0, 0);
		}
	}

	/// <summary>
	/// Linear search over all registered cells for the one whose item has this stock index; returns
	/// null when none matches.
	/// </summary>
	public PackImage getCellValueByIndex(int index)
	{
		this.tempImg = null;
		foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
		{
			if (!(kvp.Value == null) && kvp.Value.Value != null)
			{
				if (kvp.Value.Value.index == index)
				{
					this.tempImg = kvp.Value;
					break;
				}
			}
		}
		if (this.tempImg == null || this.tempImg.Value == null)
		{
			return null;
		}
		return this.tempImg;
	}

	/// <summary>
	/// Returns null before Start has created cellList, and also when no displayed item has this id.
	/// </summary>
	public PackImage getCellValueByID(string id)
	{
		if (this.cellList == null)
		{
			return null;
		}
		this.tempImg = null;
		foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
		{
			if (!(kvp.Value == null) && kvp.Value.Value != null)
			{
				if (kvp.Value.Value.id == id)
				{
					this.tempImg = kvp.Value;
					break;
				}
			}
		}
		if (this.tempImg == null || this.tempImg.Value == null)
		{
			return null;
		}
		return this.tempImg;
	}

	private PackImage getCellValueByKey(string key)
	{
		this.tempImg = null;
		if (!this.cellList.TryGetValue(key, out this.tempImg))
		{
			this.tempImg = null;
		}
		return this.tempImg;
	}

	/// <summary>
	/// A missing key does nothing. The cell is shown even when Value is null; lock and cooldown
	/// state are checked only for a real item.
	/// </summary>
	public void setCellValue(string key, IToolVO Value, PackConfig.cellClickType cellType)
	{
		this.tempImg = this.getCellValueByKey(key);
		if (this.tempImg != null)
		{
			this.tempImg.Value = Value;
			this.tempImg.cellType = cellType;
			if (Value != null)
			{
				this.checkCellState(this.tempImg);
			}
			this.tempImg.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// lockMap stores each index as its own value, so a key that is present always relocks the
	/// cell.
	/// </summary>
	private void checkCellState(PackImage img)
	{
		if (img == null || img.Value == null)
		{
			return;
		}
		if (this.lockMap.Contains(img.Value.index))
		{
			int index = (int)this.lockMap[img.Value.index];
			if (img.Value.index == index)
			{
				img.lockImg(true);
			}
			else
			{
				img.lockImg(false);
			}
		}
		this.tempCoolVO = (this.coolMap[img.Value.id] as CoolDownVO);
		if (this.tempCoolVO != null && img.Value.id == this.tempCoolVO.id)
		{
			img.showCool(this.tempCoolVO.percent, this.tempCoolVO.elapsedTime, this.tempCoolVO.totalTime);
		}
	}

	/// <summary>
	/// Returns true only when the displayed cell's count drops to 0 or below; an index that no cell
	/// shows returns false.
	/// </summary>
	public bool delCellValueByIndex(int index, long count)
	{
		this.tempImg = this.getCellValueByIndex(index);
		if (this.tempImg != null)
		{
			this.tempImg.counts -= count;
			if (this.tempImg.counts <= 0L)
			{
				return true;
			}
			return false;
		}
		else
		{
			return false;
		}
	}

	public void resetAllCellValue()
	{
		foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
		{
			if (kvp.Value.Value != null)
			{
				kvp.Value.Value = null;
			}
		}
		this._chooseItem = null;
	}

	/// <summary>
	/// Keys are built the same way as in setBgData. For a page it clears backgrounds (page - 1) ×
	/// 20 up to page × 20, never past bgArr.Count; page 0 or less clears all of them.
	/// </summary>
	public void resetAllBGValue(int page)
	{
		if (page > 0)
		{
			int startIndex = (page - 1) * this.perPageNum;
			int endIndex = page * this.perPageNum;
			for (int i = startIndex; i < endIndex && i < this.bgArr.Count; i++)
			{
				string key = LanUtil.StringProfile(new string[]
				{
					TreasureContainer.bgStr.ToString(),
					i.ToString()
				});
				if (this.bgArr.ContainsKey(key))
				{
					this.bgArr[key].Value = null;
				}
			}
		}
		else
		{
			foreach (KeyValuePair<string, PackCellImage> kvp in this.bgArr)
			{
				kvp.Value.Value = null;
			}
		}
	}

	public void setCellVisible(string key, bool visible)
	{
		this.tempImg = this.getCellValueByKey(key);
		if (this.tempImg)
		{
			this.tempImg.gameObject.SetActive(visible);
		}
	}

	/// <summary>
	/// lockMap changes even when no cell shows the index, and getLockCount counts these entries.
	/// </summary>
	public void setCellLock(int index, bool lockType)
	{
		this.tempImg = this.getCellValueByIndex(index);
		if (this.tempImg != null)
		{
			this.tempImg.lockImg(lockType);
		}
		if (lockType)
		{
			this.lockMap[index] = index;
		}
		else
		{
			this.lockMap.Remove(index);
		}
	}

	/// <summary>
	/// Does nothing when no background has this key.
	/// </summary>
	public void setBgData(int cellIndex, int type, int index, bool isShowUnuseEffect = false)
	{
		this.tempBG = null;
		string key = LanUtil.StringProfile(new string[]
		{
			TreasureContainer.bgStr.ToString(),
			cellIndex.ToString()
		});
		PackCellImage cellBg;
		if (this.bgArr.TryGetValue(key, out cellBg))
		{
			this.tempBG = cellBg;
		}
		if (this.tempBG)
		{
			this.tempBG.bgType = type;
			this.tempBG.index = index;
			this.tempBG.cellType = this.cellClickType;
		}
	}

	/// <summary>
	/// Only the first background whose index matches gets the price; moneyType defaults to 3.
	/// </summary>
	public void setUnUSEBGCoolDown(int index, int cost, int moneyType = 3)
	{
		if (this.bgArr == null)
		{
			return;
		}
		foreach (KeyValuePair<string, PackCellImage> kvp in this.bgArr)
		{
			this.tempBG = kvp.Value;
			if (this.tempBG.index == index)
			{
				this.tempBG.money = cost;
				this.tempBG.moneyType = moneyType;
				break;
			}
		}
	}

	/// <summary>
	/// 0 shows label 105105, -1 leaves sale mode and unlocks unpriced items, and any other value
	/// shows 105104; onSaleClick acts on these labels.
	/// </summary>
	public void updateSale(int s)
	{
		if (s == 0)
		{
			this.saleBtn.setText(LanUtil.getValue(105105));
		}
		else if (s == -1)
		{
			this.saleBtn.setText(LanUtil.getValue(105102));
			PackUtil.getInstance().isAllSale = false;
			this.showSaleState(false);
			this.SetShopCellLock(false);
		}
		else
		{
			this.saleBtn.setText(LanUtil.getValue(105104));
		}
	}

	public int getLockCount()
	{
		return this.lockMap.Count;
	}

	public int currDataIndex
	{
		get
		{
			return this._currDataIndex;
		}
		set
		{
			this._currDataIndex = value;
		}
	}

	public int perPageNum
	{
		get
		{
			return this._perPageNum;
		}
	}

	/// <summary>
	/// Bound items and items with auction 0 are masked and locked, and everything else is unlocked.
	/// Empty cells are skipped.
	/// </summary>
	public void setAuctionSaleLock()
	{
		foreach (KeyValuePair<string, PackImage> kvp in this.cellList)
		{
			if (!kvp.Value.isEmpty)
			{
				if (kvp.Value.Value.bind == 1 || (kvp.Value.Value as ToolVO).auction == 0)
				{
					kvp.Value.initMasktexture();
					this.setCellLock(kvp.Value.index, true);
				}
				else
				{
					this.setCellLock(kvp.Value.index, false);
				}
			}
		}
	}

	/// <summary>
	/// Only during a guide: logs an error when the first page has no cells.
	/// </summary>
	private void ShowNewbie()
	{
		if (NewBieUtil.IsGuiding())
		{
			WarehouseItem item = this.dragList.getTileList.cellList[0] as WarehouseItem;
			if (item == null || item.celllist == null || item.celllist.Count < 1)
			{
				DebugManager.LogError("first cell is null!");
			}
			else
			{
				PackImage img = item.celllist[0];
				if (img == null || img.Value == null)
				{
					return;
				}
			}
		}
	}
}
