/*
 * Drives a paged inventory grid of six pages with 5 by 5 cells each, filling the cells from the
 * item table returned by PackListUtil.getDataProvides(0). Start builds the background sprite and a
 * DragList holding one PackListItem per page. listItemInitOver then registers the page cells by
 * name ("cellN" into cellList, "bgN" into bgArr), fills page one and schedules the other pages
 * through initAllPage. setPackItemsData works out a page's item range and hands it to the
 * UpdateItemUI coroutine, which writes item cells and then clears empty slots over several frames.
 * Lock and cool-down states live in lockMap and coolMap, so checkCellState can reapply them
 * whenever a cell receives a new item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;


public class PackListContainer : MonoBehaviour {
	/// <summary>
	/// Number of pages: Start creates exactly this many list entries, and initAllPage initializes
	/// pages 2 through 6.
	/// </summary>
	public  const int maxPage = 6;
	public static PackListContainer instance;
	/// <summary>
	/// Cells keyed by game object name, "cell" plus a slot index counted across all pages. It is
	/// static, so every instance shares it, and Start replaces it with a new dictionary.
	/// </summary>
	private static Dictionary<string, PackImage> cellList;
	private static string bgStr = "bg";
	/// <summary>
	/// Background slots keyed "bg" plus the slot index; SetOpenGrid moves a slot out of this map
	/// and into cellList.
	/// </summary>
	private Dictionary<string, PackCellImage> bgArr;
	/// <summary>
	/// Maps each locked slot index to itself, so a lock survives the cell's item being reassigned.
	/// </summary>
	private Hashtable lockMap;
	/// <summary>
	/// Maps an item id to its latest CoolDownVO, kept only while the cool-down percent is from 0 to
	/// 99.
	/// </summary>
	private Hashtable coolMap;
	private PackImage _chooseItem;
	/// <summary>
	/// Shared scratch result for the lookup methods. Each lookup overwrites it, so a caller that
	/// reads it later (setCellValue through SaveOneEffect) must not run another lookup in between.
	/// </summary>
	private PackImage tempImg;
	private PackCellImage tempBG;
	private int perColNum = 0;
	private int perRowNum = 0;
	/// <summary>
	/// Cells per page: 25 after Awake (5 columns by 5 rows).
	/// </summary>
	private int _perPageNum = 0;
	public int currPage = 1;
	private int _currDataIndex = 0;
	/// <summary>
	/// Each Vector4 holds an x, y position, then a z, w size, which is how setPackBg applies bgV.
	/// For itemV, w is passed to setCell before z.
	/// </summary>
	public Vector4 bgV = new Vector4(192, -151, 472, 440);
	public Vector4 dragV = new Vector4(53, -183, 454, 428);
	public Vector4 itemV = new Vector4(53, -181, 450, 450);
	public Vector3 posV = new Vector3(137, 30, -2);
	int depth;
	DragList dragList;
	UISprite packBg;
	public bool isShowEffect = false;
	/// <summary>
	/// The first cell given the highlight effect while a strong-function guide runs;
	/// AutoScrollPosition scrolls to it.
	/// </summary>
	private PackImage OneEffect;
	private float timeTouchPhaseEnded = 0.0f;
	private float inertiaDuration = 0.5f;
	private PackConfig.cellClickType cellClickType = PackConfig.cellClickType.PACK;
	private CoolDownVO tempCoolVO;
	public float StartPositionX = -2f;
	public float EndPositionX = 1.3f;
	
	/// <summary>
	/// Releases the temporary cell images and the drag list. It also resets PackUtil page state, so
	/// the next opened pack starts at page 1 with no pending jump page (openPackPage -1, the value
	/// initJumpNextPage also restores).
	/// </summary>
	public void dispose() {
		if (packBg != null) packBg = null;
		if (_chooseItem != null) _chooseItem.Clean();
		if (tempImg != null) tempImg.Clean();
		if (tempBG != null) tempBG.Clean();

		if (dragList != null) {
			dragList.dispose();
			dragList = null;
		}
		PackUtil.getInstance().initPageIndex = 1;
		PackUtil.getInstance().openPackPage = -1;
	}
	/// <summary>
	/// Sets the 5 by 5 page size before Start or any paging code reads perPageNum, and publishes
	/// this component as the static instance.
	/// </summary>
	void Awake(){
		
		perColNum = 5;
		perRowNum = 5;
		_perPageNum = perColNum * perRowNum;
		instance = this;
	}
	/// <summary>
	/// Stores the depth used by Start's background, which is drawn one level below, and pushes it
	/// to the drag list if that exists. Start calls this again so that a depth set earlier reaches
	/// the newly created list.
	/// </summary>
	public void setDepth(int d){
		depth = d;
		if(dragList != null){
			dragList.depth = d;
		}
		
	}
	// Use this for initialization
	void Start () {
		
		// The background is placed at bgV's default position and size; setPackBg can move and
		// resize it later.
		packBg = UICreate.createUISprite (gameObject, "board2", 192, -151);
		packBg.SetDimensions(472, 440);
		packBg.depth = depth - 1;

		gameObject.transform.localScale = new Vector3(1, 1, 1);
		lockMap = new Hashtable();
		coolMap = new Hashtable();
		bgArr = new Dictionary<string,PackCellImage>();
		cellList = new Dictionary<string,PackImage>();
		// The drag list is created only once, and packListIndex is reset before its PackListItem
		// cells are built.
		if (dragList == null) {
			PackUtil.getInstance().packListIndex = 0;
			dragList = new DragList (gameObject, dragV, DragList.Horizontal, "dragList");
			dragList.isHorizontalPage = false;
			dragList.setCell<PackListItem>((int)itemV.w, (int)itemV.z, 1, 1, (int)itemV.x, (int)itemV.y); 
			dragList.setLocation((int)posV.x, (int)posV.y, (int)posV.z);
			dragList.depth = 0;
			dragList.setBarVisible(false);
		}
		// One null data entry per page makes the drag list create maxPage PackListItem entries.
		// Elsewhere, cellList[pageIndex - 1] is treated as page pageIndex.
		List<object> list = new List<object>();
		for (int i = 0; i < maxPage; i++) {
			list.Add(null);
		}
		dragList.setListData(list);
		setDepth(depth);
	}
	
	public void setPackBg(Vector4 _v){
		bgV = _v;
		if(packBg != null){
			packBg.transform.localPosition = new Vector3(bgV.x, bgV.y);
			packBg.SetDimensions((int)bgV.z, (int)bgV.w);
		}
	}
	private void onDragStart(){
		if(PackUtil.getInstance().equipCoolDownImage != null){
			PackUtil.getInstance().equipCoolDownImage.hideUnuseEffect();
		}
		PackUtil.getInstance().isEquipeffectShow = false;
	}

	/// <summary>
	/// Builds pages 2 to 6 in stages: page 2 after 0.8 seconds, then each later page 0.3 seconds
	/// after the previous one, 2.0 seconds in total.
	/// </summary>
	private IEnumerator initAllPage() {
		yield return new WaitForSeconds (0.8f);
		initNextPage (2);
		yield return new WaitForSeconds (0.3f);
		initNextPage (3);
		yield return new WaitForSeconds (0.3f);
		initNextPage (4);
		yield return new WaitForSeconds (0.3f);
		initNextPage (5);
		yield return new WaitForSeconds (0.3f);
		initNextPage (6);
	}

	/// <summary>
	/// Called with the newly shown page. The first call for page 1 only clears isFirstTime, because
	/// listItemInitOver has already filled page 1. Later calls build the shown page and the next
	/// one, then refresh the shown page. moveCellList runs even when isDiff is false.
	/// </summary>
	public void PageCall(int page, bool isDiff = true) {
			
			if (isDiff) {
					currPage = page;
					if (isFirstTime == false || page > 1) {
							initNextPage (currPage);
							initNextPage (currPage + 1);
							setPackItemsData (cellClickType, currPage);
					}
					isFirstTime = false;
			}
			moveCellList (page);
	}

		public void changePackCounts() {
		}

		/// <summary>
		/// Cells with no item always get the sale state off; every other cell shows isSale.
		/// </summary>
		private void showSaleState(bool isSale) {
				foreach (KeyValuePair<string, PackImage> item in cellList) {
						if (item.Value == null || item.Value.Value == null || item.Value.isEmpty) {
								item.Value.showSaleState (false);
						} else {
								item.Value.showSaleState (isSale);
						}
				}
		}

		/// <summary>
		/// Acts only in all-sale mode. Zero-price cells are locked, and each filled cell shows its
		/// sale marker as selected when its slot index is a key of allSaleList.
		/// </summary>
		private void moveCellList(int page) {
				if (PackUtil.getInstance().isAllSale) {
						SetShopCellLock (true);
						foreach (KeyValuePair<string, PackImage> item in cellList) {
								if (item.Value == null || item.Value.Value == null || item.Value.isEmpty) {
										item.Value.showSaleState (false, false);
								} else
										item.Value.showSaleState (true, PackUtil.getInstance ().allSaleList.ContainsKey (item.Value.Value.index));
						}
				}
		}

		private void checkOpenEffect() {
				PackUtil.getInstance().isEquipeffectShow = true;
				if (PackUtil.getInstance().equipCoolDownImage != null) {
					PackUtil.getInstance().equipCoolDownImage.showEffect();
				}
		}

		/// <summary>
		/// PACK and other click types apply no locks here.
		/// </summary>
		private void setPackItemLock() {
				switch(cellClickType) {
				case PackConfig.cellClickType.AUCTION_SELL:
						setAuctionSaleLock();
						break;
				case PackConfig.cellClickType.WRITE_MAIL:
						SetCellBlack();
						break;
				}
		}

		/// <summary>
		/// Filled cells with price 0 are locked and all other filled cells are unlocked; empty
		/// cells keep their current lock state. The item is cast to ToolVO.
		/// </summary>
		private void SetShopCellLock(bool isLock) {
				foreach (KeyValuePair<string, PackImage> item in cellList) {
						if (item.Value.isEmpty == false) {
								if (((ToolVO)item.Value.Value).price == 0)
										setCellLock(item.Value.index, isLock);
								else
										setCellLock(item.Value.index, false);
						}
				}
		}

	/// <summary>
	/// Used for WRITE_MAIL: bound items (bind == 1) get the mask texture and a lock, and other
	/// filled items are unlocked.
	/// </summary>
	private void SetCellBlack() {
		foreach (KeyValuePair<string, PackImage> item in cellList) {
			if (item.Value.isEmpty == false) {
				if (item.Value.Value.bind == 1) {
					item.Value.initMasktexture();
					setCellLock(item.Value.index, true);
				} else
					setCellLock(item.Value.index, false);
			}
		}
	}
	
	/// <summary>
	/// Runs once the drag list has built its PackListItem cells. Registers every page's cells and
	/// non-null backgrounds by name, skipping names already present. Then fills page 1 and starts
	/// the staged setup of pages 2 to 6.
	/// </summary>
	public void listItemInitOver(){
		PackListItem item;
		List<PackImage> list;
		List<PackCellImage> bglist;
		int n;
		int t = dragList.getTileList.cellList.Count;
		int len;
		for(int i = 0; i < t; i ++){
			item = dragList.getTileList.cellList[i] as PackListItem;
			list = item.celllist;
			len = list.Count;
			for (n = 0; n < len; n++) {
				if(!cellList.ContainsKey(list[n].name))
					cellList.Add (list[n].name, list[n]);
			}
			bglist = item.bgarr;
			len = bglist.Count;
			for (n = 0; n < len; n++) {
				if(bglist[n] == null) { continue; }
				if(!bgArr.ContainsKey(bglist[n].name))
					bgArr.Add(bglist[n].name, bglist[n]);
			}
		}
		setPackItemsData (cellClickType, 1);
		StartCoroutine ("initAllPage");
	}

	/// <summary>
	/// Builds the page after the one stored in openPackPage (openPackPage 2 builds page 3), then
	/// clears the jump request back to -1.
	/// </summary>
	void initJumpNextPage() {
		initNextPage(PackUtil.getInstance().openPackPage + 1);
		PackUtil.getInstance().openPackPage = -1;
	}

	void initSecondPage() {
		initNextPage(2);
	}

	/// <summary>
	/// pageIndex is 1-based, and indexes above the number of list entries are ignored. A page's
	/// cells are built and registered only once, but its data is refreshed on every call.
	/// </summary>
	void initNextPage(int pageIndex) {
		if (dragList == null) return;
		if (dragList.getTileList == null || dragList.getTileList.cellList == null || pageIndex > dragList.getTileList.cellList.Count) return;
		PackListItem item = dragList.getTileList.cellList[pageIndex - 1] as PackListItem;
		if (item.isInit() == false) {
			item.initThisPage();
			List<PackImage> list = item.celllist;
			for (int n = 0; n < list.Count; n++) {
				if(!cellList.ContainsKey(list[n].name))
					cellList.Add (list[n].name, list[n]);
			}
			List<PackCellImage> bglist = item.bgarr;
			for (int n = 0; n < bglist.Count; n++) {
				if(!bgArr.ContainsKey(bglist[n].name))
					bgArr.Add(bglist[n].name, bglist[n]);
			}
		}
		setPackItemsData (cellClickType, pageIndex);
	}

		private void NewInitBagItem(PackConfig.cellClickType windowType = PackConfig.cellClickType.PACK, int index = -1) {
				
				cellClickType = windowType;
				
				if (cellList == null || cellList.Count == 0) return;
				Hashtable hashMap = PackListUtil.getInstance ().getDataProvides (0);
				if (hashMap == null) {
						return;
				}
				
				if (index == -1) {
						return;
				}
		}
		
		/// <summary>
		/// With index above -1, clears the backgrounds of currPage only; otherwise clears all of
		/// them, the same as resetAllBGValue. The loop also stops at bgArr.Count: for page 2 (slots
		/// 25 to 49) with 30 backgrounds, only slots 25 to 29 are visited.
		/// </summary>
		public void resetBagValue(int index){
			if(index > -1){
				int s = (currPage - 1) * perPageNum;
				int e = currPage * perPageNum;
				for (int n = s; n < e && n < bgArr.Count; n++) {
					string key = LanUtil.StringProfile(new string[]{"bg", n.ToString()});
					if (bgArr.ContainsKey(key))
						bgArr [key].Value = null;
				}
			}else{
				foreach (KeyValuePair<string, PackCellImage> item in bgArr)
				{
						item.Value.Value = null;
				}
			}
		}

		/// <summary>
		/// Counts the cells saved by SaveOneEffect, so only the first is kept until
		/// setPackItemsData resets it on page 4.
		/// </summary>
		private int index = 0;
		private int listItemIndex = 0; 
		/// <summary>
		/// The PACK default leaves the current click type unchanged, so other types persist until
		/// replaced. Page 0 refreshes the whole grid (every item, then empty cells up to
		/// cellList.Count) without clearing backgrounds. Page p covers slots (p - 1) * 25 to p * 25
		/// - 1; for example, page 2 with 30 items gives packIndex 25, endIndex 30 and updateTotal
		/// 50.
		/// </summary>
		public void setPackItemsData(PackConfig.cellClickType windowType = PackConfig.cellClickType.PACK,int page = 0, int dataIndex = 0) {
				if (windowType != PackConfig.cellClickType.PACK)
						cellClickType = windowType;
				if (dataIndex != currDataIndex)
						currDataIndex = dataIndex;
				if (cellList == null || cellList.Count == 0) return;
				
				Hashtable hashMap = PackListUtil.getInstance ().getDataProvides (0);
				if (hashMap == null) {
						return;
				}
				int packIndex = 0;
				int endIndex = hashMap.Count;
				int updateTotal = cellList.Count;
				//重置格子状态
				if (page > 0) {
					resetAllBGValue(page);
					updateTotal = page * perPageNum;
					packIndex = (page - 1) * perPageNum;
					// Items left from this page's start, clamped to 0..25. Page 3 with 30 items
					// gives s = -20 and endIndex 50, so the item range is empty and every slot of
					// page 3 is cleared.
					int s = hashMap.Count - packIndex;
					s = s > perPageNum ? perPageNum : s;
					endIndex = packIndex + (s < 0 ? 0 : s);
				}
				
				int type = 1;

			// The coroutine runs synchronously until its first yield, after five cells, so the
			// lock pass right after it covers only those cells. UpdateItemUI repeats the lock pass
			// once all cells are written.
			StartCoroutine(UpdateItemUI(windowType,hashMap,endIndex,packIndex,updateTotal,type));
							
			setPackItemLock ();
			
			// While a strong-function guide is active, a refresh of page 4 scrolls to the saved
			// effect cell and resets index so a later refresh can save a new one.
			if(isShowEffect){
				if(StrongManager.GetInstance().m_strongFuntionType != "NONE" ){
					if (page == 4)
					{AutoScrollPosition();
						index =  0;
					}
					
				}
			}
		}

		/// <summary>
		/// Writes item cells from packIndex to endIndex - 1, then hides cells up to updateTotal -
		/// 1, pausing after every fifth slot so the work spreads across frames. hashMap is read by
		/// integer position, and a missing position yields a null item.
		/// </summary>
		private IEnumerator UpdateItemUI(PackConfig.cellClickType windowType,Hashtable hashMap,int endIndex,int packIndex,int updateTotal,int type){
			
			for (int n = packIndex; n < endIndex; n++) {
				
				setCellValue("cell" + n.ToString (), hashMap [n] as IToolVO, windowType);
				
				setBgData (packIndex,type, n);
				
				packIndex++;
				if(packIndex % 5 == 0){
					yield return new WaitForSeconds(0.001f);
				}
			}
			setPackItemLock ();
			// Slots after the last item are hidden and their backgrounds reset. An empty slot's
			// background gets type 2 when currDataIndex is 0 and type 1 otherwise; packIndex
			// equals _index throughout this loop.
			int totalindex = packIndex;
			//空格子 
			for (int _index =totalindex; _index < updateTotal;_index++) {
				
				string key2 = "cell"+_index.ToString ();
				setCellVisible (key2, false);
				if (currDataIndex == 0) {
					if (_index > PackConfig.PACK_MAX_CAPACITY - 1)
						type = 2;
					else
						type = 2;
				} else {
					type = 1;
				}
				// The slot whose index equals packCounts gets isShowUnuseEffect true, which makes
				// its background PackUtil.equipCoolDownImage.
				setBgData (_index,type, packIndex, packIndex == PackListUtil.getInstance().packCounts);
				
				packIndex++;
				
				if(packIndex % 5 == 0){
					yield return new WaitForSeconds(0.001f);
				}
			}
		}
		
		//格子滑动的过程实现的方法
		private void AutoScrollPosition() {
			if (OneEffect == null)
				return;
			//获取OneEffect所在的格子（其实就是effec所在位置的Y+PackListItem中产生的循环列表--Scroll的Y）
			float panel = Math.Abs((OneEffect.gameObject.transform.localPosition.y + OneEffect.transform.parent.parent.transform.localPosition.y));
			//防止出现二级滑动的情景（滑多了一个page）
			panel = panel > 1350 ? 1350 : panel;
			// Moves the scroll content up by panel and shifts the clip region down by the same
			// amount, keeping dragV's size. For example, local y values of -300 and -500 give
			// panel 800 and a clip y of -980.
			dragList.myDragScrollList.transform.localPosition =new Vector3(0,panel,0);
			dragList.uiPanel.baseClipRegion = new Vector4(53, -180 - panel, 454, 428);
			dragList.uiPanel.clipOffset = Vector2.zero;
		}

		/// <summary>
		/// For ADD, only entries with packType 2 count. An item already shown (same uuid) is
		/// overwritten in place, while a new one triggers a full refresh if currDataIndex is 0 or
		/// the item's first type matches it. For other update types, each entry's count is
		/// subtracted from its cell, and a full refresh happens only when a relevant cell reaches
		/// zero or below. isAd stays true once any entry has matched.
		/// </summary>
		public void updateItems(UpdateVO vo) {
				if (vo == null) return;
				
				IToolVO toolVO;
				bool isCurrType = currDataIndex == 0 ? true : false;
				bool isAd = false;
				int type = -1;
				bool isUpdate = false;

				if (vo.type == UpdateConfig.ADD) {//添加
						foreach (PackUpdateVO item  in vo.uList) {
								PackUpdateVO updateVO = item;
								type = updateVO.packType;
				
								if (type != 2)
										continue;
								
								toolVO = PackListUtil.getInstance().getData(updateVO.uuid);
								if (toolVO == null)
										continue;

								PackImage pack = getCellValueByUuid(toolVO.uuid);

								//相同uuid则执行覆盖
								if (pack != null) {
										pack.Value = toolVO;
								} else {
										isAd = ToolUtil.getFirstType(updateVO.id) == currDataIndex ? true : isAd;
										if (isCurrType || isAd) isUpdate = true;
								}
						}
				} else {//移除移动
						foreach (PackUpdateVO item  in vo.uList) {
								PackUpdateVO updateVO = item;
								PackImage pImage = getCellValueByUuid(updateVO.uuid);
								if (pImage != null && updateVO.id == null)
	                				updateVO.id = pImage.Value.id;
	              
	              				if (updateVO == null || updateVO.id == null)
	                				continue;

								isAd = ToolUtil.getFirstType(updateVO.id) == currDataIndex ? true : isAd;
								
								bool isMax = delCellValueByUuid (updateVO.uuid, updateVO.count);

								//判断是否当前显示的，UUID是否已经存在了
								if ((isCurrType || isAd) && isMax)	isUpdate = true;
						}
				}

				if (isUpdate) {
						setPackItemsData (cellClickType);
				}
				
		}
		
		/// <summary>
		/// Scans cellList and returns the first cell whose item has this slot index. Empty cells
		/// are skipped, and null is returned when nothing matches; the result is also left in
		/// tempImg.
		/// </summary>
		public PackImage getCellValueByIndex(int index) {
				tempImg = null;
				foreach (KeyValuePair<string, PackImage> item in cellList) {
						if (item.Value == null || item.Value.Value == null) {
								continue;
						} else if (item.Value.Value.index == index) {
								tempImg = item.Value;
								break;
						}
				}
				if (tempImg == null || tempImg.Value == null)
						return null;
				return tempImg;
		}

		/// <summary>
		/// Same scan, matching on uuid; delCellValueByUuid and updateItems rely on it.
		/// </summary>
		public PackImage getCellValueByUuid(string uuid) {
				tempImg = null;
				foreach (KeyValuePair<string, PackImage> item in cellList) {
						if (item.Value == null || item.Value.Value == null) {
								continue;
						} else if (item.Value.Value.uuid == uuid) {
								tempImg = item.Value;
								break;
						}
				}
				if (tempImg == null || tempImg.Value == null)
						return null;
				return tempImg;
		}

		/// <summary>
		/// Same scan, matching on item id; it also returns null when cellList has not been created
		/// yet.
		/// </summary>
		public PackImage getCellValueByID(string id) {
				if (cellList == null) return null;

				tempImg = null;
				foreach (KeyValuePair<string, PackImage> item in cellList) {
						if (item.Value == null || item.Value.Value == null) {
								continue;
						} else if (item.Value.Value.id == id) {
								tempImg = item.Value;
								break;
						}
				}
				if (tempImg == null || tempImg.Value == null)
						return null;
				return tempImg;
		}

		/// <summary>
		/// Direct lookup by cell name, such as "cell7"; returns null when the name is not
		/// registered.
		/// </summary>
		private PackImage getCellValueByKey(string key) {
				tempImg = null;
				if (!cellList.TryGetValue(key, out tempImg)) {
						tempImg = null;
				}
				return tempImg;
		}

	/// <summary>
	/// Does nothing when key is not registered. With isShowEffect set, the 3410 effect is switched
	/// before the value changes. Under "NONE", equipment passing isUseEquip, isGoodEquip and
	/// isGoodEquipPack gets the effect, and props follow IsStrongPropsVO. Under "ReplaceEquip",
	/// only such equipment gets it; under other functions, only props whose ReturnFunctionType
	/// matches. Equipment that passes the first two checks but fails the last keeps its current
	/// effect. Lock and cool-down states are reapplied only for a non-null Value.
	/// </summary>
	public void setCellValue(string key, IToolVO Value, PackConfig.cellClickType cellType) {

		tempImg = getCellValueByKey(key);
		if (tempImg != null) {

			if (isShowEffect) {
				if (Value == null) {
					tempImg.ShowAndHideEffect (false, 3410);
				} else {
					if (StrongManager.GetInstance ().m_strongFuntionType == "NONE") {
						EquipVO equipVO = Value as EquipVO;
						if (equipVO != null) {
							if (ItemCommand.isUseEquip (equipVO, false) && ItemCommand.isGoodEquip (equipVO)) {
								if (ItemCommand.isGoodEquipPack (equipVO)) {
									tempImg.ShowAndHideEffect (true, 3410);
								}
							} else {
								tempImg.ShowAndHideEffect (false, 3410);
							}
						} else {
							PropsVO propsVO = Value as PropsVO;
							tempImg.ShowAndHideEffect (PackListUtil.getInstance ().IsStrongPropsVO (propsVO), 3410);
						}
					} else {
						if (StrongManager.GetInstance ().m_strongFuntionType == "ReplaceEquip") {
							EquipVO equipVO = Value as EquipVO;
							if (equipVO != null) {
								if (ItemCommand.isUseEquip (equipVO, false) && ItemCommand.isGoodEquip (equipVO)) {
									if (ItemCommand.isGoodEquipPack (equipVO)) {
										tempImg.ShowAndHideEffect (true, 3410);
										SaveOneEffect ();
									}
								} else {
									tempImg.ShowAndHideEffect (false, 3410);
								}
							} else {
								tempImg.ShowAndHideEffect (false, 3410);
							}
						} else if (StrongManager.GetInstance ().ReturnFunctionType (Value.id) == StrongManager.GetInstance ().m_strongFuntionType) {
							PropsVO propsVO = Value as PropsVO;
							if (propsVO != null) {
								if (PackListUtil.getInstance ().IsStrongPropsVO (propsVO)) {
									tempImg.ShowAndHideEffect (true, 3410);
									SaveOneEffect ();
								} else {
									tempImg.ShowAndHideEffect (false, 3410);
								}
							} else {
								tempImg.ShowAndHideEffect (false, 3410);
							}
						}
					}
				}
			}
			tempImg.Value = Value;
			tempImg.cellType = cellType;
			if (Value != null) checkCellState(tempImg);
			tempImg.gameObject.SetActive(true);
		}
	}
		
		/// <summary>
		/// Keeps only the first highlighted cell since index was last reset. It reads tempImg,
		/// which setCellValue set just before.
		/// </summary>
		private void SaveOneEffect() {
				if (index > 0)
						return;
				OneEffect = tempImg;
				index++;
		}
		
		/// <summary>
		/// Restores state recorded before the cell got this item: a lock if its slot index is in
		/// lockMap, and a cool-down if coolMap has an entry for its id. Hashtable rejects a null
		/// key, so the item id must be set.
		/// </summary>
		private void checkCellState(PackImage img) {
				if (img == null || img.Value == null || lockMap == null) return;

				if (lockMap.Contains(img.Value.index)) {
						int i = (int)lockMap[img.Value.index];
						if (img.Value.index == i)
								img.lockImg(true);
						else
								img.lockImg(false);
				}
				tempCoolVO = coolMap[img.Value.id] as CoolDownVO;
				if (tempCoolVO != null) {
						if (img.Value.id == tempCoolVO.id)
								img.showCool(tempCoolVO.percent, tempCoolVO.elapsedTime, tempCoolVO.totalTime);
				}
		}
		
		/// <summary>
		/// Subtracts count from the cell showing uuid. Returns true when the count reaches 0 or
		/// less (3 minus 5 gives -2, so true), and false when some remain or no cell shows the
		/// uuid. The cell's item is not cleared here.
		/// </summary>
		public bool delCellValueByUuid(string uuid, long count) {
				tempImg = getCellValueByUuid(uuid);
				if (tempImg != null) {
						tempImg.counts -= count;
						if (tempImg.counts > 0)
								return false;
						else
								return true;
				}else {
						return false;
				}
		}

		/// <summary>
		/// Clears every cell's item and the chosen item; the lock and cool-down maps are kept.
		/// </summary>
		public void resetAllCellValue() {
				foreach (KeyValuePair<string, PackImage> item in cellList) {
						if (item.Value.Value != null) item.Value.Value = null;
				}
				_chooseItem = null;
		}

		/// <summary>
		/// A page above 0 clears the backgrounds for slots (page - 1) * 25 to page * 25 - 1;
		/// otherwise all backgrounds are cleared. Keys are built by LanUtil.StringProfile from "bg"
		/// and the slot.
		/// </summary>
		public void resetAllBGValue(int page) {
				if (page > 0) {
						int s = (page - 1) * perPageNum;
						int e = page * perPageNum;
						
						for (int n = s; n < e && n < bgArr.Count; n++)
						{
								string key = LanUtil.StringProfile (new string[]{"bg", n.ToString ()});
								if (bgArr.ContainsKey (key))
										bgArr [key].Value = null;
						}
				} else {
						foreach (KeyValuePair<string, PackCellImage> item in bgArr)
						{
								item.Value.Value = null;
						}
				}
		}

		/// <summary>
		/// Unity's bool conversion also treats a destroyed component as missing.
		/// </summary>
		public void setCellVisible(string key, bool visible ) {
				tempImg = getCellValueByKey(key);
				if (tempImg) {
						tempImg.gameObject.SetActive(visible);
				}
		}

		/// <summary>
		/// The PACKCELLWAITCD id targets the background whose index equals packCounts; any other id
		/// updates every cell showing that item. The state is then kept in coolMap when percent is
		/// 0 to 99 and removed otherwise (for example at 100), so cells filled later pick it up in
		/// checkCellState.
		/// </summary>
		public void setCellCoolDown(string id, int percent, int remainTime = 0, int totalTime = 0) {
				if(id == PackConfig.PACKCELLWAITCD && bgArr != null)
				{
					foreach (KeyValuePair<string, PackCellImage> item in bgArr)
					{
						tempBG = item.Value;
						if (tempBG != null && tempBG.index == PackListUtil.getInstance().packCounts)
						{
							tempBG.showCool(percent, remainTime, totalTime);	
							break;
						}
					}
				}
				else
				{
					if (cellList == null)  
					{
						return;
					}
						
					foreach (KeyValuePair<string, PackImage> item in cellList) {
							if (item.Value == null || item.Value.Value == null) {
									continue;
							} else if (item.Value.Value.id == id) {
									item.Value.showCool(percent, remainTime, totalTime);
							}
					}
					
				}
				
				if (coolMap != null) {
						if (percent >= 0 && percent < 100) {
								tempCoolVO = new CoolDownVO();
								tempCoolVO.id = id;
								tempCoolVO.percent = percent;
								tempCoolVO.elapsedTime = remainTime;
								tempCoolVO.totalTime = totalTime;
								coolMap[id] = tempCoolVO;
						} else {
								coolMap.Remove(id);
						}
				}	
		}
		
		/// <summary>
		/// Applies the lock to the cell currently showing this slot index, if any. It also records
		/// the lock in lockMap, so checkCellState reapplies it when a cell later receives an item
		/// with that index.
		/// </summary>
		public void setCellLock(int index, bool lockType) {
				tempImg = getCellValueByIndex(index);
				if (tempImg != null) {
						tempImg.lockImg(lockType);
				}
				if (lockType) {
						lockMap[index] = index;
				} else {
						lockMap.Remove(index);
				}
		}

		/// <summary>
		/// Looks up the background first as "bg" plus cellIndex, then under the key built by
		/// LanUtil.StringProfile, which wins when present. The stored index is what setCellCoolDown
		/// and setUnUSEBGCoolDown later match against.
		/// </summary>
		public void setBgData(int cellIndex, int type, int index, bool isShowUnuseEffect = false) {
				tempBG = null;
				if (bgArr == null) {
						return;
				}

				if (bgArr.ContainsKey("bg" + cellIndex)) {
						tempBG = bgArr["bg" + cellIndex];
				}

				string bgKey = LanUtil.StringProfile (new string[] {PackListContainer.bgStr, cellIndex.ToString () });
				PackCellImage value;
				if (bgArr.TryGetValue(bgKey, out value)) {
						tempBG = value;
				}
				if (tempBG) {
						tempBG.bgType = type;
						tempBG.index = index;
					tempBG.cellType = cellClickType;
					// False hides this background's unuse effect. True registers the background as
					// PackUtil.equipCoolDownImage, which onDragStart and checkOpenEffect hide and
					// show.
					if(isShowUnuseEffect == false){
						tempBG.showUnuseEffect(isShowUnuseEffect);
					}
					if(isShowUnuseEffect){
						PackUtil.getInstance().equipCoolDownImage = tempBG;
					}
				}
		}
		
	/// <summary>
	/// Sets the cost and money type on the first background whose stored index matches; nothing
	/// happens if none matches.
	/// </summary>
	public void setUnUSEBGCoolDown(int index, int cost, int moneyType = 3) {
			if(bgArr == null) return;
			foreach(KeyValuePair<string, PackCellImage> value in bgArr){
			tempBG = value.Value;
				if(tempBG.index == index){
					tempBG.money = cost;
					tempBG.moneyType = moneyType;
					break;
				}
		}
	}

		/// <summary>
		/// Number of locked slots; lockMap is keyed by slot index, so each slot counts once.
		/// </summary>
		public int getLockCount() {
				return lockMap.Count;
		}

		public int currDataIndex {
				get {
						return _currDataIndex;
				}
				set {
						_currDataIndex = value;
				}
		}

		public int perPageNum {
				get {
						return _perPageNum;
				}
		}
		
		/// <summary>
		/// True until the first PageCall with isDiff, which lets that call skip the page 1 that
		/// listItemInitOver already filled.
		/// </summary>
		private bool isFirstTime = true;

		public void setAuctionSaleLock() {
				foreach (KeyValuePair<string, PackImage> item in cellList) {
						if (item.Value.isEmpty == false) {
								if (item.Value.Value.bind == 1 || ((ToolVO)item.Value.Value).auction == 0) {
										item.Value.initMasktexture();
										setCellLock(item.Value.index, true);
								} else
										setCellLock(item.Value.index, false);
						}
				}
		}

		/// <summary>
		/// Finds the guided item and makes vo.index 1-based, changing the returned object. Past the
		/// first page, its page goes into openPackPage and the cell is shown after 1.4 seconds. For
		/// example, index 30 becomes 31, giving page 31 / 25 + 1 = 2. A missing item ends the guide
		/// with an error log.
		/// </summary>
		public void checkNewBie() {
				if (NewBieUtil.curGuideThingID == null || string.IsNullOrEmpty(NewBieUtil.curGuideThingID)) return;
				PackInfoVO vo = PackListUtil.getInstance().getDragInfoVO(NewBieUtil.curGuideThingID, true);
				if (vo == null)  { NewBieUtil.GuideOver();  DebugManager.LogError(LanUtil.getValue(100320)); return; }
				vo.index = vo.index + 1;
				if (vo.index > perPageNum) {
						PackUtil.getInstance().openPackPage = (vo.index / perPageNum) + ((vo.index % perPageNum) > 0 ? 1 : 0);
						Invoke("showNewBie", 1.4f);
				} else {
						showNewBie();
				}
		}
		/// <summary>
		/// Ends the guide and logs if no cell shows the item; otherwise shifts that cell by -90 on
		/// local z.
		/// </summary>
		private void showNewBie() {
				PackImage cell = getCellValueByID(NewBieUtil.curGuideThingID);
				if (cell == null) { NewBieUtil.GuideOver(); DebugManager.Log(LanUtil.getValue(100320)); return; }
				cell.transform.localPosition += new Vector3(0f, 0f, -90f);
		}
		
		public ICollection getCoolId() {
			return coolMap.Keys;
		}
		
		/// <summary>
		/// Turns background slot cellIndex into an item cell on the same object. A PackImage is
		/// added, PackCellImage is destroyed (Unity defers this to the end of the frame), and the
		/// object is renamed, registered in cellList and removed from bgArr. Throws if "bgN" is
		/// missing or "cellN" is already registered.
		/// </summary>
		public void SetOpenGrid(int cellIndex){
			GameObject bg = bgArr["bg" + cellIndex].gameObject;
			PackImage py = bg.AddComponent<PackImage>();
			
			GameObject.Destroy(bg.GetComponent("PackCellImage"));
			bg.name = "cell" + cellIndex;
			cellList.Add("cell" + cellIndex,py);
			cellList["cell" + cellIndex].Value = null;
			if(bg.transform.FindChild("unuse_grid") != null){
				bg.transform.FindChild("unuse_grid").gameObject.SetActive(false);
			}
			bgArr.Remove("bg"+cellIndex);
		}
}
