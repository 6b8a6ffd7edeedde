/*
 * Shows the warehouse as a horizontal DragList of six pages, each a WarehouseItem laid out as a
 * 5×5 grid, and fills it from WarehouseUtil.indexTable. Each page creates "cellN" item cells for
 * slot numbers below WarehouseUtil updateWareCount and "bgN" unlock cells for the rest, where N is
 * the slot number across all pages. WarehouseContainer collects both kinds into name-keyed
 * dictionaries once pages are built, then a coroutine fills one page of cells per call. Pages past
 * PackUtil initPageIndex are built later by initNextPage, from initAllPage or when the user
 * scrolls. updateItems applies add, update and delete messages to WarehouseUtil and then refreshes
 * the grid. Lock state lives in lockMap, keyed by item index, so it carries over when cells are
 * refilled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class WarehouseContainer : MonoBehaviour
{
		//背包容器
		private Dictionary<string, PackImage> cellList = null;
		//背包容器背景
		private Dictionary<string, PackCellImage> bgArr = null;
		//背包锁定格
		private Hashtable lockMap = null;
		//背包物品cd
		private Hashtable coolMap = null;
		private PackImage _chooseItem = null;
		//背包背景
		private PackImage tempImg = null;
		/// <summary>
		/// Scratch fields that every lookup overwrites; dispose cleans whatever the last lookup
		/// left in them.
		/// </summary>
		private PackCellImage tempBG = null; 
		private UIPanel bgContain;
		private UIPanel imageContain;
		private int depth = 0;
		DragList dragList;
		private UISprite packBg = null;
		public static WarehouseContainer instance = null;
		private int perColNum = 0;
		private int perRowNum = 0;
		private int _perPageNum = 0;
		
		public int currPage = 1;
		private int _currDataIndex = 0;
		/// <summary>
		/// x and y are the background position, z and w its width and height (see setPackBg).
		/// </summary>
		private Vector4 v = new Vector4(178f, -115f, 475f, 385f);
		private static string bgStr = "bg";

		//拖拉速度降低
		private float timeTouchPhaseEnded = 0f;
		private float inertiaDuration = 0.5f; 

		/// <summary>
		/// Number of DragList pages; Start pushes this many placeholder entries, and initAllPage
		/// builds pages 2 to 6 to match.
		/// </summary>
		private int maxPage = 6;
		
		//格子点击事件类型
		private PackConfig.cellClickType cellClickType = PackConfig.cellClickType.NONE;
		//拖拉开始位置
		public float StartPositionX = -2f;
		//拖拉结束位置
		public float EndPositionX = 1.3f;
		//是否点了下一个
		private bool isFirstTime = true;
		//dragList子组件初始化次数
		private int listItemIndex = 0;
		//是否卸载过物品
		private bool isDel = false;
		//卸载次数
		private int delCount = 0;

		private CoolDownVO tempCoolVO = null;
		private List<string> keyList = new List<string> ();
		/// <summary>
		/// Resets the shared counters as well, so the next opening numbers pages from 1 again. Each
		/// WarehouseItem.createChildren increments WarehouseUtil.initTimes to get its page number,
		/// so without this reset a reopened window would give its pages numbers past 6.
		/// </summary>
		public void dispose() {
				if (packBg != null)
						packBg = null;
				if (_chooseItem != null)
						_chooseItem.Clean ();
				if (tempImg != null)
						tempImg.Clean ();
				if (tempBG != null)
						tempBG.Clean ();

				//释放拖拉
				if (dragList != null) {
						dragList.dispose ();
						dragList = null;
				}
				listItemIndex = 0;
				WarehouseUtil.initTimes = 0;
				PackUtil.getInstance ().initPageIndex = 1;
				PackUtil.getInstance ().openPackPage = -1;
		}

		void Awake ()
		{
				// 5 × 5 = 25 slots per page; WarehouseItem keeps its own value of 25 for naming
				// cells, so both must change together.
				perColNum = 5;
				perRowNum = 5;
				_perPageNum = perColNum * perRowNum;
				instance = this;
		}

		/// <summary>
		/// The background panel sits at d, and the item panel and list at d + 1, so items draw
		/// above their slots. Before Start the panels do not exist yet, so only the value is
		/// stored, and Start applies it.
		/// </summary>
		public void setDepth (int d)
		{
				depth = d;
				if (bgContain != null) {
			bgContain.depth = d;
						imageContain.depth = d + 1;
						dragList.depth = d + 1;
				}
		}


		void Start ()
		{

			
				// Panel for the slot backgrounds, pushed slightly back on z.
				bgContain = NGUITools.AddChild<UIPanel> (this.gameObject);
				bgContain.name = "loadImagePanel";

				bgContain.transform.localPosition = new Vector3 (0f, 0f, 0.1f);
				bgContain.transform.localScale = Vector3.one;

				base.gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);

				lockMap = new Hashtable ();
				coolMap = new Hashtable ();
				bgArr = new Dictionary<string, PackCellImage> ();
				cellList = new Dictionary<string, PackImage> ();


				// The item panel is the UIPanel added to this object itself, not a child.
				imageContain = gameObject.AddComponent<UIPanel> ();

				if (dragList == null) {
						// Each DragList cell is a whole page, 450×460, in a 1×1 layout; page
						// changes call PageCall.
						dragList = new DragList (gameObject, new Vector4 (51f, -154f, 446f, 378f), DragList.Horizontal, "dragList");
						dragList.isHorizontalPage = false;
						dragList.setCell<WarehouseItem> (450, 460, 1, 1, 57f, -181);
						dragList.setLocation (115, -4, -2);
						dragList.pageScrollCallBack = new DragList.PageScrollCallBack (PageCall);
						dragList.depth = 0;
						dragList.setBarVisible (false);
				}

				// The entries are only placeholders (WarehouseItem.setData ignores them); their
				// count sets the number of pages.
				List<object> arr = new List<object> ();
				for (int i = 0; i < maxPage; i++) {
						arr.Add (null);
				}
				
				dragList.setListData (arr);

				setDepth (depth);
		}
		
		public void setPackBg (Vector4 _v)
		{
				v = _v;
				if (packBg != null) {
						packBg.transform.localPosition = new Vector3 (v.x, v.y);
						packBg.SetDimensions ((int)v.z, (int)v.w);
				}
		}
		
		/// <summary>
		/// page is 1-based. The first call on page 1 is skipped because listItemInitOver fills page
		/// 1 itself. Scrolling to page 3, for example, builds and fills page 3, builds and fills
		/// page 4 in advance, then fills page 3 once more.
		/// </summary>
		private void PageCall (int page, bool isDiff = true)
		{
				if (isDiff) {
						currPage = page;
				
						if (!isFirstTime || page > 1) {
								initNextPage (currPage);
								//滑动时提前初始化下一页
								initNextPage (currPage + 1);
								//初始化格子
								setPackItemsData (cellClickType, currPage);
				
						}
						isFirstTime = false;
				}

				// Runs on every page change so that bulk-sale marking covers newly shown cells.
				moveCellList (page);
		}

		private void showSaleState (bool isSale)
		{
				foreach (KeyValuePair<string, PackImage>   cell in cellList) {
						if (cell.Value == null || cell.Value.Value == null || cell.Value.isEmpty)
								cell.Value.showSaleState (false, false);
						else
								cell.Value.showSaleState (isSale, false);
				}
		}

		/// <summary>
		/// In bulk-sale mode, zero-price items are locked, empty cells lose their sale marking, and
		/// filled cells get sale marking plus a flag for whether their index is in allSaleList.
		/// </summary>
		private void moveCellList (int page)
		{
				if (PackUtil.getInstance ().isAllSale) {
						SetShopCellLock (true);
						foreach (KeyValuePair<string, PackImage> cell in cellList) {
								if (cell.Value == null || cell.Value.Value == null || cell.Value.isEmpty)
										cell.Value.showSaleState (false, false);
								else
										cell.Value.showSaleState (true, PackUtil.getInstance ().allSaleList.ContainsKey (cell.Value.Value.index));
						}
				}
		}
		//判断是否有物品被锁定，提示不能操作
		private bool checkLock ()
		{
				// Returns true, after showing a message, when any item is locked.
				if (getLockCount () > 0) {
						OperateAlert.getInstance ().show (LanUtil.getValue ("100202")); 
						return true;
				}
				return false;   
		}
		//根据不同交易类型设置背包格子锁定状态
		private void setPackItemLock ()
		{
				switch (cellClickType) {
				case PackConfig.cellClickType.AUCTION_SELL:
						setAuctionSaleLock ();
						break;
				case PackConfig.cellClickType.WRITE_MAIL:
						SetCellBlack ();
						break;
				default:
						break;
				}
		}

		
		//设置交易类型格子的状态
		private void SetShopCellLock (bool isLock)
		{
				// Locks items with price 0 when isLock is true and unlocks priced items; the value
				// is cast to ToolVO, so that is the type this path expects.
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
						if (!cell.Value.isEmpty)
								if ((cell.Value.Value as ToolVO).price == 0)
										setCellLock (cell.Value.index, isLock);
								else
										setCellLock (cell.Value.index, false);
			
				}
		}

		//设置邮件类型格子的状态
		private void SetCellBlack ()
		{
				// Bound items (bind == 1) get a mask and a lock; other filled cells are unlocked.
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
						if (!cell.Value.isEmpty) {
								if (cell.Value.Value.bind == 1) {
										cell.Value.initMasktexture ();
										setCellLock (cell.Value.index, true);
								} else {

										setCellLock (cell.Value.index, false);
								}
						
						}
				}
		}
		//dragList子组件初始化完成
		public void listItemInitOver ()
		{
				// Work proceeds only from the fourth call on; earlier calls just count. Repeated
				// calls are harmless because cells are added only when their name is not yet
				// registered.
				listItemIndex++;
				if (listItemIndex < 4)
						return;
				//初始化dragList的子对象cell时，将其中的格子和格子容器交给WarehouseContainer
				WarehouseItem item;
				List<PackImage> arr;
				List<PackCellImage> bgarrs;
				int j, k;
				//单独拉出一页的cell
				int listLen = dragList.getTileList.cellList.Count;
				for (int i = 0; i < listLen; i++) {
						item = dragList.getTileList.cellList [i] as WarehouseItem;
						//格子背后的格子容器
						arr = item.celllist;
						k = arr.Count;
						for (j = 0; j < k; j++) {
								if (!cellList.ContainsKey (arr [j].name))
										cellList.Add (arr [j].name, arr [j]);
						}
						//背包格子放在bg下的格子容器
						bgarrs = item.bgarr;
						k = bgarrs.Count;
						for (j = 0; j < k; j++) {
								// Null background entries are skipped.
								if (bgarrs [j] == null) {
					
								} else if (!bgArr.ContainsKey (bgarrs [j].name))
										bgArr.Add (bgarrs [j].name, bgarrs [j]);
						}
				}
				//将背包数据初始到背包上
				setPackItemsData (cellClickType, 1);

				checkNewBie ();
				// openPackPage is -1 unless a page was requested: in that case the view jumps
				// straight to that page after building it. Either way the remaining pages are
				// built 0.8 s later through Invoke by method name, so initAllPage must keep that
				// name.
				if (PackUtil.getInstance ().openPackPage != -1) {
						currPage = PackUtil.getInstance ().openPackPage;
						initNextPage (currPage);
						dragList.jumpToPage (currPage, false);
						Invoke ("initAllPage", 0.8f);
				} else {
						Invoke ("initAllPage", 0.8f);
				}

		}

		private void initJumpNextPage ()
		{

		}
		
		
		private void initSecondPage ()
		{

		}
		//初始化所有页面的dragList
		private void initAllPage ()
		{
				// Built one after another; initNextPage ignores pages past the list length.
				initNextPage (2);
				initNextPage (3);
				initNextPage (4);
				initNextPage (5);
				initNextPage (6);
		}

		//格子随页面改变，增加或删除
		private void initNextPage (int pageIndex)
		{
				// pageIndex is 1-based; an index past the last page returns at once, for example 7
				// when PageCall builds currPage + 1 from page 6.
				if (dragList == null)
						return;
				if (dragList.getTileList == null || dragList.getTileList.cellList == null || pageIndex > dragList.getTileList.cellList.Count)
						return;
		
				// A page is built only once, and its new cells are registered by name. It is
				// refilled with data on every call, whether or not it was just built.
				WarehouseItem item = dragList.getTileList.cellList [pageIndex - 1] as WarehouseItem;
				//如果此时页面未被初始化
				if (!item.isInit ()) {
						item.initThisPage ();
						List<PackImage> arr = item.celllist;
						for (int i = 0; i < arr.Count; i++) {

								if (!cellList.ContainsKey (arr [i].name))
										cellList.Add (arr [i].name, arr [i]);
						}
						List<PackCellImage> bgarrs = item.bgarr;
						for (int i = 0; i < bgarrs.Count; i++) {

								if (!bgArr.ContainsKey (bgarrs [i].name))
										bgArr.Add (bgarrs [i].name, bgarrs [i]);
						}

				}
				setPackItemsData (cellClickType, pageIndex);
		}

		//按页设置背包数据
		public void setPackItemsData (PackConfig.cellClickType windowType = PackConfig.cellClickType.WAREHOUSE, int page = 0, int dataIndex = 0)
		{
				// Only a value greater than zero replaces the stored click type; the default
				// WAREHOUSE makes plain refresh calls keep warehouse behaviour.
				if (windowType > 0) {
						cellClickType = windowType;
				}
				if (dataIndex != currDataIndex) {
						currDataIndex = dataIndex;
				}
				//防止容器没有返回数据，调用后销毁
				if (cellList == null || cellList.Count == 0)
						return;
				float t = UnityEngine.Time.realtimeSinceStartup;
				//设置数据
				Hashtable indexs = WarehouseUtil.indexTable;
				// indexTable is keyed by int slot 0..n-1, as SortWarehouseData builds it.
				if (indexs == null) {
						DebugManager.LogWarning ("进入游戏后未初始化背包仓库");
						return;
				}
				int keyIndex = 0;
		int keyLength = indexs.Count;
		int packIndex = 0; 
		int updateTotal = cellList.Count;
				// Example: page 2 with 30 items gives keyIndex 25 and keyLength min(30 - 25, 25) +
				// 25 = 30, so cells 25 to 29 get items and cells 30 to 49 are emptied. For page 3,
				// 30 - 50 is negative, becomes 0, and only the emptying pass runs. With page 0,
				// all items are written and updateTotal covers every cell.
				if (page > 0) {
						resetAllBGValue (page);
						updateTotal = page * perPageNum;
						keyIndex = (page - 1) * perPageNum; 
						keyLength = indexs.Count - keyIndex;
						keyLength = keyLength > perPageNum ? perPageNum : keyLength;
						keyLength = keyIndex + (keyLength < 0 ? 0 : keyLength);
						packIndex = keyIndex;
				}
				int type = 1;
				// Each call starts its own coroutine, so filling spreads over later frames rather
				// than finishing before this method returns.
				StartCoroutine (DelaySetItemUI (windowType, indexs, keyLength, packIndex, updateTotal, type));
				setPackItemLock ();
		}
		
		IEnumerator DelaySetItemUI (PackConfig.cellClickType windowType,Hashtable hashMap,int endIndex,int packIndex,int updateTotal,int type)
		{
				
				// Writes one item per step and then waits. packIndex advances together with m, so
				// the background and the cell use the same slot number.
				for (int m = packIndex; m < endIndex; m++) {
						setCellValue ("cell" + m.ToString (), hashMap [m] as IToolVO, windowType);
						setBgData (packIndex, type, m);
						packIndex++;
						yield return new WaitForSeconds (0.001f);
				}
		
				// Empties the remaining slots of the range; setCellVisible also clears their
				// value. With currDataIndex 0, slots past PACK_MAX_CAPACITY get background type 0
				// and the others type 2; any other data index uses type 1.
				for (int g = packIndex; g < updateTotal; g++) {
			
						setCellVisible ("cell" + g.ToString (), true);
						if (currDataIndex == 0) {
								if (g > PackConfig.PACK_MAX_CAPACITY - 1)
										type = 0;
								else
										type = 2;
						} else {
								type = 1;
						}
						setBgData (g, type, packIndex, packIndex == WarehouseUtil.getInstance ().updateWareCount);
						packIndex++;
						yield return new WaitForSeconds (0.001f);
				}
		}

		/*格子的数据存储在WarehouseUtil的uuidTable和indexEquips和indexPropss中，内容相同
		 * indexTable存储格子的数据
		 */
		public void SortWarehouseData ()
		{
				// Returns when the uuid table is empty and leaves indexTable unchanged.
				if (!(WarehouseUtil.uuidTable.Count > 0))
						return;
		
		
				Hashtable indexTalbleEquips = WarehouseUtil.indexEquips;
				Hashtable indexTablePropss = WarehouseUtil.indexPropss;
				Hashtable sortHashTable = new Hashtable ();
				List<ToolVO> temp = new List<ToolVO> ();
				List<ToolVO> equitsList = new List<ToolVO> ();
				List<ToolVO> proptsList;
				List<ToolVO> propts = new List<ToolVO> ();
				IDictionaryEnumerator enumerator = indexTalbleEquips.GetEnumerator ();

				while (enumerator.MoveNext()) {
						if (enumerator.Value != null) {
								equitsList.Add (enumerator.Value as ToolVO);
						}
				}
		
				// EquipVoSort returns the sorted equipment and also outputs a list that
				// PropsVoSort receives with the props.
				equitsList = ItemCommand.EquipVoSort (equitsList, out proptsList);
		
				IDictionaryEnumerator enumerator2 = indexTablePropss.GetEnumerator ();
		
				while (enumerator2.MoveNext()) {
						if (enumerator2.Value != null) {
								propts.Add (enumerator2.Value as ToolVO);
						}
				}
		
				propts = ItemCommand.PropsVoSort (propts, proptsList);
		
				// Equipment comes first, then props; the keys 0..n-1 become the slot order that
				// setPackItemsData reads.
				temp.AddRange (equitsList);
				temp.AddRange (propts);
		
				for (int i = 0; i < temp.Count; i++) {
			
						sortHashTable.Add (i, temp [i]);
				}

				WarehouseUtil.indexTable = sortHashTable;
		}
		
		//取不到数据，从守护进程获取 接口
		public void updateItems (UpdateVO vo)
		{
				if (vo == null)
						return;
				// Data index 0 means every item type belongs on the current view.
				bool isCurIndex = (0 == currDataIndex);
				bool isDataChange = false;
				int packType = -1;
				bool isDataInit = false;
				// ADD messages handle only packType 3, the value WarehouseItem gives its
				// background cells. Each new item gets the next free warehouse index before it is
				// added to the table.
				if (vo.type == UpdateConfig.ADD) {
						foreach (PackUpdateVO puvo in vo.uList) {
								PackUpdateVO item = puvo;
								packType = item.packType;
								if (item.packType != 3) {
										continue;
								}
								//背包增加或更新
								//放入数据
								PLUUpdateItem msg = new PLUUpdateItem ();
								msg.data = item;
								IToolVO toolVO = PackListUtil.getInstance ().fillProp (msg.data);
								toolVO.index = WarehouseUtil.getNextNullIndex ();
								WarehouseUtil.addToTable (toolVO);
								//获取格子数据
								PackImage cellData = getCellValueByUuid (item.uuid);
								// A cell already showing this uuid just receives the new VO;
								// otherwise the item goes into the first empty cell, in cellList
								// enumeration order rather than slot order.
								if (cellData != null) {
										//如果为之前存在的物品，数量增加
										cellData.Value = toolVO;
								} else {
										//如果是不同背包的物品，进行区分
										isDataChange = ToolUtil.getFirstType (item.id) == currDataIndex ? true : isDataChange;
										//如果格子初始化完成且该物品是当前页物品类型
										if (isCurIndex || isDataChange) {
												isDel = false;
												//载入新数据
												PackImage tempData = getNullGrid ();
												//如果cellList 的值中有null，将背包格子的值放入
												if (tempData != null) {
														tempData.Value = toolVO;
						
												}
												isDataInit = true;
										}
								}
						}
				} else {
						//更新、删除
						foreach (PackUpdateVO puvo in vo.uList) {
								PackUpdateVO item = puvo; 
								//背包存储的该物品数据
								IToolVO toolVO = WarehouseUtil.getData (item.uuid);
								//改变toolVO的值
								toolVO.counts -= item.count;
								//如果物品被销毁
								if (!(toolVO.counts > 0))
										WarehouseUtil.delFromTable (toolVO);
								//根据uuid获取格子数据
								PackImage cellData = getCellValueByUuid (item.uuid);
								//重新生成的WarehouseUtil没有值
								if (cellData != null && item.id == null) {
										item.id = cellData.Value.id;
								}

								if (item == null || item.id == null) {
										DebugManager.LogWarning ("背包index:" + item.index + "不存在物品,删除出错!");
										continue;
								}
								//如果是不同背包的物品，进行区分
								isDataChange = ToolUtil.getFirstType (item.id) == currDataIndex ? true : isDataChange;
								//从格子中减去该数量
								bool isNone = delCellValueByUuid (item.uuid, item.count);
								// A cell is cleared only when its own count also reaches 0 and its
								// item belongs on the current view.
								if ((isCurIndex || isDataChange) && isNone) {
										isDel = true;
										delCount++;
										cellData.Value = null;
										isDataInit = true;
								}
						}
			
				}
				// Page 0 refreshes every collected cell, not only the current page.
				if (isDataInit)
						setPackItemsData (cellClickType);//刷新页面		
		}
		
		private PackImage getNullGrid ()
		{
				// Returns the first cell with no value, or null when every cell is filled.
				IDictionaryEnumerator itr = cellList.GetEnumerator();
				while (itr.MoveNext()) {
						if ((itr.Value as PackImage).Value == null) {
								return itr.Value as PackImage;
						}				
				}
				return null;
		}
		//根据uuid获取cell,如果格子中没有该物品，uuid和index为0，
		public PackImage getCellValueByUuid (string uuid)
		{
				// Linear search over all cells; returns null when no cell shows this uuid, and
				// leaves the match in tempImg.
				tempImg = null;
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
						if (cell.Value == null || cell.Value.Value == null) {
				
						} else if (cell.Value.Value.uuid == uuid) {
								tempImg = cell.Value;
								break;
						}
				}

				if (tempImg == null || tempImg.Value == null) {
						return null;
				}
				return tempImg;
		}

		//cellList中index获取cell
		public PackImage getCellValueByIndex (int index)
		{
				// Same search as above, but matching the item's index field rather than the cell
				// name.
				tempImg = null;
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
						if (cell.Value == null || cell.Value.Value == null) {

						} else if (cell.Value.Value.index == index) {
								tempImg = cell.Value;
								break;
						}
				}
				if (tempImg == null || tempImg.Value == null) {

						return null;
				}
				return tempImg;
		}

//根据cell值的id属性获取cell
		public PackImage getCellValueByID (string id)
		{
				if (cellList == null)
						return null;
		
				// Matches the item's id, so with several stacks of one item the first one found is
				// returned.
				tempImg = null;
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
				
						if (cell.Value == null || cell.Value.Value == null) {
				
						} else if (cell.Value.Value.id == id) {
								tempImg = cell.Value;
								break;
						}
				}

				if (tempImg == null || tempImg.Value == null) {
						return null;
				}
				return tempImg;
		}

		private PackImage getCellValueByKey (string key)
		{

				tempImg = null;
				// Direct lookup by cell name, for example "cell28".
				if (!cellList.TryGetValue (key, out tempImg)) {
						tempImg = null;
				}
				return tempImg;
		}

		private void ReMoveLateItem ()
		{
				int len = cellList.Keys.Count;
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
				}
		}
		
		public void setCellValue (string key, IToolVO Value, PackConfig.cellClickType cellType)
		{
				// Sets the value and click type, reapplies lock and cooldown state, and activates
				// the cell even when Value is null.
				tempImg = getCellValueByKey (key);
				if (tempImg != null) {
						keyList.Add (key);
						tempImg.Value = Value;
						tempImg.cellType = cellType;
						if (Value != null)
								checkCellState (tempImg);
						tempImg.gameObject.SetActive (true);
				}
		}
		
		private void checkCellState (PackImage img)
		{
				if (img == null || img.Value == null) {
			
						return;
				}
				// setCellLock stores each index as its own value, so any present key passes this
				// comparison and the image is locked.
				if (lockMap.Contains (img.Value.index)) {
			
						int n = (int)lockMap [img.Value.index];
						if (img.Value.index == n)
								img.lockImg (true);
						else
								img.lockImg (false);
				
				}
		// The Hashtable indexer yields null for a missing id, so items without a cooldown entry
		// show none.
		tempCoolVO = coolMap[img.Value.id] as CoolDownVO;
				if (tempCoolVO != null) {
			       
                       if(img.Value.id == tempCoolVO.id)    img.showCool (tempCoolVO.percent,tempCoolVO.elapsedTime,tempCoolVO.totalTime);
				}


		}

		/// <summary>
		/// Example: a count of 5 minus 2 leaves 3 and returns false; minus 5 leaves 0 and returns
		/// true. Also returns false when no cell shows the uuid.
		/// </summary>
		public bool delCellValueByUuid (string uuid, long count)
		{
				tempImg = getCellValueByUuid (uuid);
				if (tempImg != null) {
						tempImg.counts = tempImg.counts - count;
						if (!(tempImg.counts > 0)) {
								return true;
						} else {
								return false;
						}
				} else {
						return false;
				}


		}

		//设置背包格子数据为空
		public void resetAllCellValue ()
		{
				// Clears every cell's value and the selection.
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
						if(cell.Value.Value!=null) cell.Value.Value = null;
				}
				_chooseItem = null;
		}

		//清除背包格子特效
		public void resetAllBGValue (int page)
		{
				// Page 2 clears keys bg25 to bg49; the loop also stops once i reaches the number
				// of background cells. Page 0 or below clears all of them.
				if (page > 0) {
						int startIndex = (page - 1) * perPageNum;
						int endIndex = page * perPageNum;
						string key;
						for (int i = startIndex; i < endIndex && i < bgArr.Count; i++) {
								key = LanUtil.StringProfile (bgStr, i.ToString ());
								if (bgArr.ContainsKey (key))
										bgArr [key].Value = null;
						}
				} else {
						foreach (KeyValuePair<string, PackCellImage> bgcell in bgArr) {
								bgcell.Value.Value = null;
						}
				}
		}
		
		//设置某个格子为不可见
		public void setCellVisible (string key, bool visible)
		{
				tempImg = getCellValueByKey (key);
				// Also clears the value, so calling it with true shows an empty cell.
				if (tempImg) {
						tempImg.gameObject.SetActive (visible);
						tempImg.Value = null;
				}
		}
		
		public void setCellLock (int index, bool lockType)
		{
				// lockMap changes even when no cell shows that index, so checkCellState applies
				// the lock once the item appears.
				tempImg = getCellValueByIndex (index);
				if (tempImg != null) {
						tempImg.lockImg (lockType);
				}
				if (lockType) {
						lockMap [index] = index;
				} else {
						lockMap.Remove (index);
				}
		}

		//设置cellcontainer的数据
		public void setBgData (int cellIndex, int type, int index, bool isShowUnuseEffect = false)
		{
				tempBG = null;
				// Looks up "bgN" by cellIndex; slots below updateWareCount have no background
				// entry, so nothing happens for them.
				string key = LanUtil.StringProfile (bgStr, cellIndex.ToString ());

				PackCellImage bgData;
				
				if (bgArr.TryGetValue (key, out bgData)) {
						tempBG = bgData;
				}
				if (tempBG) {
			
						tempBG.bgType = type;
						tempBG.index = index;
			tempBG.cellType = cellClickType;
				}

		}

		public void setUnUSEBGCoolDown (int index, int cost, int moneyType = 3)
		{
				if (bgArr == null)
						return;
				// Updates only the first background whose index matches; money type defaults to 3.
				foreach (KeyValuePair<string, PackCellImage> cell in bgArr) {
			
						tempBG = cell.Value;
						if (tempBG.index == index) {
								tempBG.money = cost;
								tempBG.moneyType = moneyType;
								break;
						}
				
			
				}
				
		}
	
		
		public int getLockCount ()
		{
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

		//将禁止格子锁定
		public void setAuctionSaleLock ()
		{
				// Bound items, and items with auction == 0, are masked and locked; other filled
				// cells are unlocked.
				foreach (KeyValuePair<string, PackImage> cell in cellList) {
			
						if (!cell.Value.isEmpty) {
								if (cell.Value.Value.bind == 1 || (cell.Value.Value as ToolVO).auction == 0) {
										cell.Value.initMasktexture ();
										setCellLock (cell.Value.index, true);        
								} else {
										setCellLock (cell.Value.index, false);
								}
				
						}
				}
		}



		public void checkNewBie ()
		{
		}
	
		/// <summary>
		/// Turns an unlocked slot into an item cell on the same GameObject. cellIndex is the slot
		/// number across pages. cellList.Add throws if "cellN" is already registered. Destroy takes
		/// effect at the end of the frame, so the old component still exists during this call.
		/// </summary>
		internal void SetOpenGrid (int cellIndex)
		{
		GameObject obj = bgArr[string.Concat("bg",cellIndex)].gameObject;
			PackImage img = obj.AddComponent<PackImage>();
			GameObject.Destroy(obj.GetComponent("PackCellImage"));
			
			obj.name="cell"+cellIndex;
			cellList.Add("cell"+cellIndex,img);
			cellList["cell"+cellIndex].Value=null;	
			obj.transform.FindChild("unuse_grid").gameObject.SetActive(false);
			
			bgArr.Remove("bg"+cellIndex);
		}
}

namespace AssemblyCSharp
{
		/// <summary>
		/// One page of the DragList; it builds its 5×5 grid on demand and holds references to the
		/// cells it creates.
		/// </summary>
		public class WarehouseItem : DragListCell
		{

				//格子间横坐标间距
				public const int blockXGap = 18;
				//格子间纵坐标间距
				public const int blockYGap = 18;
				public GameObject panel;
				//可以创建多个背包容器进行翻页，容器容量
				private int perPageNum = 25; 
				//每行格子数
				private int perColNum = 5;
				private GameObject outItem;
				//存放格子背后的格子容器
				public List<PackCellImage> bgarr = new List<PackCellImage> ();
				//容器中的格子
				public List<PackImage> celllist = new List<PackImage> ();
				//容器从0开始的个数
				public int packListIndex = 0;
				//是否初始化
				private bool _isInit = false;
				private int clickNumber = 0;
				
				
				protected override void createChildren ()
				{
						// Pages are numbered from a shared counter as they are created. Only the
						// first initPageIndex pages build their grid here; the others wait for
						// initThisPage. The notification is sent in both cases.
						packListIndex = ++WarehouseUtil.initTimes;
						if (packListIndex <= PackUtil.getInstance().initPageIndex)
						initImagePanel (packListIndex, bgarr, celllist);
						AppFacade.getInstance ().SendNotification ("warehouseItemInitFinish");
				}
				
				private void setBgCollider ()
				{
						// Turning the collider off and on again makes it refresh.
						this.bgCollider.enabled = false;
						this.bgCollider.enabled = true;
				}
				
				private void initImagePanel (int num, List<PackCellImage> bgarr, List<PackImage> celllist)
				{
						// The _isInit guard makes building happen once per page.
						if (_isInit)
								return;
						_isInit = true;
              
						base.createChildren ();


						bgCollider.enabled = false;
		
						//创建一个大的页面
						panel = new GameObject ();
						panel.name = "imagePanel" + num;
						panel.layer = this.gameObject.layer;
						panel.transform.parent = this.gameObject.transform;
						panel.gameObject.transform.localPosition = new Vector3 (-125, -10f, 0.0f);
						panel.gameObject.transform.localScale = Vector3.one;
				
						//创建格子，需要load
						for (int i = 0; i < perPageNum; i++) {
				
								//每行第一列格子的横坐标，第一行纵坐标，相应可以得出其他各行各列的格子横纵坐标
								int posX = i % perColNum * (PackUtil.packBgWidth) + (i % perColNum) * blockXGap;
								int posY = -(int)(PackUtil.packBgHeight * System.Math.Floor ((double)(i / perColNum)) + blockYGap * System.Math.Floor ((double)(i / perColNum)));
								
								// Slot number across pages: page 2 with i = 3 gives 28.
								string numStr = (i + (num - 1) * perPageNum).ToString ();
						// Slots at or past updateWareCount become clickable unlock backgrounds
						// named "bgN"; lower slots become item cells named "cellN".
						if(int.Parse(numStr) >= WarehouseUtil.getInstance().updateWareCount)
						{
					GameObject cell = new GameObject();
					PackCellImage bg = cell.AddComponent<PackCellImage>();
						
					cell.name = LanUtil.StringProfile("bg",numStr);
					cell.layer = panel.layer;
					cell.transform.parent = panel.transform;
					
					//单元格背景图片设置图片大小范围
					bg.setSize (PackUtil.packBgSize, PackUtil.packBgSize);
					//设置背包单元格碰撞范围
					bg.setBoxColliderPro (Vector3.zero, new Vector3 (90, 90));
					//设置背包类型
					bg.packType = 3;
					//设置格子背后的格子图片
					bg.bgType = 1;
					//设置格子位置
					bg.setLocation (posX, posY, -1.5f);
							cell.AddComponent<UIDragPanelContents>();
							//点击事件
							bg.onClick = OpenLockGrid;
					//格子设置加入背包格子容器列表
					bgarr.Add (bg);
						} else {
							GameObject cell = new GameObject ();
							//实例化背包显示界面物品脚本
							PackImage img = cell.AddComponent<PackImage> ();
							img.ShowNotUseIcon ();
							cell.name = LanUtil.StringProfile ("cell", numStr);
							//设置格子的层级
							cell.layer = panel.layer;
							//设置父单元
							cell.transform.parent = panel.transform;
							//格子来源
							img.itemFrom = "PackWindow";
							//格子类型
							img.cellType = PackConfig.cellClickType.NONE;
							img.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
							//设置碰撞范围
							img.setBoxColliderPro (Vector3.zero, new Vector3 (90, 90));
							//设置位置
							img.setLocation (posX, posY, -10f);
							celllist.Add (img);
							img.gameObject.AddComponent<UIDragPanelContents>();
							img.onClick = DoubleClick; 
							cell.SetActive (true);
						}
				}
				
		}
		
				private void DoubleClick (GameObject go)
				{

						if (go.GetComponent<PackImage> ().Value == null)
								return;
						// The first click starts a 0.8 s timer. A second click before it ends
						// sends a take-out request with the item's uuid, unless the pack is full;
						// any further click in that window sends the request again. When the timer
						// ends, ResetClick opens the item details only if there was a single
						// click.
						clickNumber++;
						if (clickNumber < 2) {
								Invoke ("ResetClick", 0.8f);
						}
						if (clickNumber >= 2) {
								if (PackListUtil.getInstance ().isFull (false)) {
										FloatTextControl.addCenterMulti (LanUtil.getValue (LanUtil.getValue (310838)));
								} else {
										outItem = go;
										WarehouseUtil.takeOutItemId = outItem.GetComponent<PackImage> ().Value.id;
										AppFacade.getInstance ().SendNotification ("sTakeOutWarehouse", outItem.GetComponent<PackImage> ().Value.uuid);
								}
				
						} else {
								outItem = go;
						}
				}
		
				private void ResetClick ()
				{
						// Runs 0.8 s after the first click and resets the count either way.
						if (clickNumber < 2) {
								ItemDetailUtil.openDetail (PackConfig.cellClickType.WAREHOUSE, outItem.GetComponent<PackImage> ().Value as ToolVO);
						}
						clickNumber = 0;
				}

				private void Opdetail ()
				{
						if (clickNumber < 2) {
								ItemDetailUtil.openDetail (PackConfig.cellClickType.WAREHOUSE, outItem.GetComponent<PackImage> ().Value as ToolVO);
								clickNumber = 0;
			
						}
			
				}
		
				private void OpenLockGrid (GameObject go)
				{
			
						// Drops the first two characters, so "bg28" becomes 28, the slot number
						// passed to the unlock window.
						string s = go.name.Remove (0, 2);
						UnlockBoxWindow.getInstance ().ShowWindow (Int32.Parse (s), 2);

				}
				public void initThisPage ()
				{
				
						initImagePanel (packListIndex, bgarr, celllist);
				}
				
				public bool isInit ()
				{
						return _isInit;
				}
				
				protected override void setData (object v)
				{
				
				}



                /// <summary>
				/// 删除
				/// </summary>
				public override void clean ()
				{
						// Cleans every cell and background, then nulls both lists.
						if (celllist != null) {
								int len = celllist.Count;
								for (int i = 0; i < len; i++) {
										PackImage item = celllist [i];
										item.Clean ();
								}
								celllist.Clear ();
								celllist = null;
						}
						if (bgarr != null) {
								int len = bgarr.Count;
								for (int i = 0; i < len; i++) {
										PackCellImage item = bgarr [i];
										item.Clean ();
								}
								bgarr.Clear ();
								bgarr = null;
						}


				}
		}
}
