/*
 * Builds the paged grid of faction warehouse slots inside a horizontally paging DragList and fills
 * it from FactionWarehouseUtil.itemHash. Start creates the panels, background, page list, buttons
 * and labels. listItemInitOver waits until it has been called once per page, then gathers every
 * cell and background into name-keyed dictionaries and fills page 1. Later pages are filled the
 * first time they are scrolled to. lockMap and coolMap keep lock and cooldown state that is
 * reapplied whenever a cell gets an item. dispose cancels the delayed page loads and resets shared
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;

using int32 = System.Int32;

public class FactionWarehouseContainer : MonoBehaviour {
	Dictionary<string, PackImage> cellList;
	Dictionary<string, PackCellImage> bgArr;

	Hashtable lockMap;
	Hashtable coolMap;
	
	PackImage _chooseItem;
	PackImage tempImg;
	PackCellImage tempBG;

	UIPanel bgContain;
	UIPanel imageContain;
	
	Button sortBtn;
	Button saleBtn;
	Button takeOutBtn;
	int depth;
	
	private AssemblyCSharp.DragList dragList;
	
	private float timeTouchPhaseEnded = 0;
	private float inertiaDuration = 0.5f;
	private UISprite packBg;
	private UILabel lblRule;
	public UILabel lblApplyTimes;
	CoolDownVO tempCoolVO;
	
	void Awake()
	{
		// 5 columns by 4 rows gives 20 cells per page. This matches the literal 20 used to compute
		// maxPage.
		perColNum = 5;
		perRowNum = 4;
		
		_perPageNum = perColNum*perRowNum;
	}
	
	public void dispose(){
		// The names passed here match the methods queued with Invoke in listItemInitOver, so
		// pending page loads do not run after disposal.
		CancelInvoke("checkOpenEffect");
		CancelInvoke("initSecondPage");
		
		if(packBg!=null){
			packBg = null;
		}
		if(_chooseItem!=null){
			_chooseItem.Clean();	
		}
		if(tempImg!=null){
			tempImg.Clean();
		}
		if(tempBG!=null){
			tempBG.Clean();
		}
		if (sortBtn != null) {
            sortBtn = null;
        }
		if(dragList!=null){
			dragList.dispose();
			dragList = null;	
		}
		listItemIndex = 0;
		// These shared counters are reset so the next opening starts from page 1 with no jump
		// target.
		WarehouseUtil.initTimes = 0;
		PackUtil.getInstance().initPageIndex = 1;
		PackUtil.getInstance().openPackPage = -1;
	}
	
	/// <summary>
	/// If this is called before Start, only the value is stored. Start later applies it with
	/// setDepth(depth), keeping the item panel and list one level above the background.
	/// </summary>
	public void setDepth( int d ){
		
		depth = d;
		if(bgContain!=null){
			bgContain.depth = d;
			imageContain.depth = d+1;
            dragList.depth = d + 1;
		}
	}
	
	private bool isCreate = false;
	
	static string bgStr = "bg";
	bool isSetName = false;
	int listItemIndex = 0;
	
	int perColNum = 0;
	int perRowNum = 0;
	int _perPageNum = 0;
	public int currPage = 1;
	/// <summary>
	/// This initializer runs when the component is created, so packSize must already be set. For
	/// packSize 45, (44)/20+1 gives 3 pages; for packSize 0, integer division gives 0+1, so 1 page.
	/// </summary>
	int maxPage = (FactionWarehouseUtil.packSize - 1) / 20 + 1;
	PackConfig.cellClickType cellClickType = PackConfig.cellClickType.NONE;
	public float StartPositionX = -2f;
	public float EndPositionX = 1.3f;
	/// <summary>
	/// x and y place the background; z and w are its width and height. setPackBg replaces these
	/// values.
	/// </summary>
	Vector4 v  = new Vector4( 180, -158, 460, 390);

	void Start(){
		// Guards against building the UI twice.
		if(isCreate)return;
		bgContain = NGUITools.AddChild<UIPanel>(gameObject);
		bgContain.name = "loadImagePanel";
		bgContain.transform.localPosition = new Vector3(0, 0, 0.1f);
		bgContain.transform.localScale = Vector3.one;
		//背景图

		packBg = UICreate.createUISprite(bgContain.gameObject, "defaultBaseboard2", v.x, v.y);
		packBg.SetDimensions((int)v.z, (int)v.w);
		packBg.depth = 0;
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		
		lockMap = new Hashtable();
		coolMap =  new Hashtable();
		bgArr = new Dictionary<string, PackCellImage>();
		cellList = new Dictionary<string, PackImage>();
		
		// The item panel sits on this object, while the background lives on a child panel pushed
		// back to z 0.1.
		imageContain = gameObject.AddComponent<UIPanel>();
        if (dragList == null)
        {
            dragList = new AssemblyCSharp.DragList(gameObject, new Vector4(51 , -157f , 446, 384), AssemblyCSharp.DragList.Vertical, "dragList");
            dragList.isHorizontalPage = true;
            dragList.setCell<AssemblyCSharp.WarehouseItem>(350, 448, 1, 1, 55, -145);

            dragList.setLocation(128, -2, -2);
            dragList.pageScrollCallBack = PageCall;
            // The dot row moves 15 units left per page; with 3 pages it starts at x 121.
            dragList.showPageDot(new Vector3(166 - 15 * maxPage, -338, 0f), 30);
            dragList.depth = 0;
            dragList.setBarVisible(false);
        }

		// The list holds one null placeholder per page, which only sets the page count. Cell
		// contents come from itemHash.
		List<object> listData = new List<object>();
		for(int i=0; i<maxPage; i++){
			listData.Add(null);
		}
		dragList.setListData(listData);

		//取出按钮
		takeOutBtn = UICreate.createButton(gameObject, LanUtil.getValue(110032), 190, -392, 154, 56, 28);
		takeOutBtn.labelColor = Color.white;
		takeOutBtn.name = "takeOutBtn";
		takeOutBtn.setSize(154, 56);
		takeOutBtn.effectStyle(UILabel.Effect.None, Color.white);
		takeOutBtn.onClick = (go)=>{
			//申请物资
			AskForGoodsWindow.getInstance().showWindow();
		};
		lblRule = UICreate.createLabel(gameObject, LanUtil.getValue(107512), -49, -401, 100, 30, 20);
		lblRule.effectStyle = UILabel.Effect.None;
		lblRule.color = Color.black;
		// The collider lets the rule label receive clicks; it is 100 wide and centred 50 to the
		// right of the label origin.
		BoxCollider tipsCollider = lblRule.gameObject.AddComponent<BoxCollider>();
		tipsCollider.size = new Vector3(100, 30);
		tipsCollider.center = new Vector3(50, 0);
		UIEventListener.Get(tipsCollider.gameObject).onClick = (go)=>{
			TipsPanel.getInstance().ShowWindow(LanUtil.getValue(110055), LanUtil.getValue(110058), 489, 357, 20);
		};
		// The remaining-times label exists only when leaderType is 0, and refreshLeftTimes needs
		// it.
		if(FactionWarehouseUtil.leaderType == 0){
			lblApplyTimes = UICreate.createLabel(gameObject, "", -49, -375, 100, 30, 20);
			lblApplyTimes.effectStyle = UILabel.Effect.None;
			lblApplyTimes.color = Color.red;
			refreshLeftTimes();
		}
		
		setDepth(depth);
		
		// A setName call made before Start set this flag, so the title is created now that
		// bgContain exists.
		if(isSetName){
			isSetName = false;
			setName();
		}
		isCreate = true;
	}
	
	public void refreshLeftTimes(){
		// Placeholder 0 receives the remaining count and placeholder 1 the total.
		lblApplyTimes.text = string.Format(LanUtil.getValue(110047), FactionWarehouseUtil.leftTimes, FactionWarehouseUtil.totleTimes);
	}
	
	//重置背景
	public void setPackBg( Vector4 _v  ){
		v = _v;
		if(packBg!=null){
			packBg.transform.localPosition = new Vector3(v.x, v.y);
			packBg.SetDimensions((int)v.z, (int)v.w);
		}
	}
	
	/// <summary>
	/// 设置名称
	/// </summary>
	public void setName(){
		// A null bgContain means Start has not run yet, so the title is deferred through
		// isSetName.
		if(bgContain!=null){
			UILabel lb = UICreate.createLabel(bgContain.gameObject, LanUtil.getValue(110286), 134, 43, 100, 30, 20);
			lb.fontSize = 24;
            lb.effectStyle = UILabel.Effect.None;
			UISprite bgs = UICreate.createUISprite(bgContain.gameObject, "titleBg4", 185f, 44f);
			bgs.SetDimensions(216, 34);
			if( sortBtn != null) {
				sortBtn.transform.localPosition = new Vector3(341, -392);
			}
		} else 
			isSetName = true;
	}
	
	void PageCall( int page, bool isDiff =true )
	{
		// isDiff marks a real page change. The very first callback on page 1 is skipped because
		// listItemInitOver already fills page 1. Otherwise the current and next pages are loaded
		// and the current page is refilled with data index 0.
		if (isDiff) 
		{
			currPage = page;
			if (!isFirstTime || page > 1) 
			{
				initNextPage(currPage);
	            initNextPage(currPage + 1);
	            setPackItemsData(cellClickType, currPage, 0);
			}
			isFirstTime = false;
        }
		moveCellList(page);
	}

	/// <summary>
	/// isRemove destroys the sale button. isSale creates the sale button once. Any other call
	/// creates the sort button once.
	/// </summary>
	public void setIsAllSale(bool isSale, bool isRemove = false) {
		if(isRemove){
            if (saleBtn != null) {
				UnityEngine.Object.Destroy(saleBtn.gameObject);
			}
		} else if (isSale){
			if( saleBtn==null ){
				saleBtn = UICreate.createButton(gameObject, LanUtil.getValue(105102), 269, -362, 80, 50, 28);		
				saleBtn.onClick = onSaleClick;
			}
		} else {
            if (sortBtn == null)
            {
                sortBtn = UICreate.createButton(gameObject, LanUtil.getValue(105103), 345, -395, 154, 56, 28);
                sortBtn.labelColor = Color.white;
                sortBtn.setSize(154, 56);
                sortBtn.FontSize = 28;
                sortBtn.effectStyle(UILabel.Effect.None, Color.white);
                sortBtn.onClick = onBtnClick;
            }
		}
	}
	
	void onSaleClick(GameObject gameObject){
		// The sale state is read back from the button's localized text. One label enters all-sale
		// mode; the other leaves it through updateSale(-1).
		if(saleBtn.getText() == LanUtil.getValue(100223)){
			saleBtn.setText(LanUtil.getValue(100204));
			//一键出售
			PackUtil.getInstance().isAllSale = true;
			showSaleState(true);
			//盒子里不能出售物品上锁
			SetShopCellLock(true);
		}  else if(saleBtn.getText() == LanUtil.getValue(100204)) {
			updateSale(-1);
			SetShopCellLock(false);
		}
		// This check is separate from the one above, so it compares whatever text the button has
		// after that branch.
		if(saleBtn.getText() == LanUtil.getValue(100203)){
			//出售全部物品
            AssemblyCSharp.AppFacade.getInstance().SendNotification("sSaleAllItem");
		}
	}
	
	void showSaleState( bool isSale ){
		foreach (KeyValuePair<string,PackImage> pair in cellList)
		{
			if(pair.Value==null || pair.Value.Value == null || pair.Value.isEmpty){
				pair.Value.showSaleState(false);
			}else{
				pair.Value.showSaleState(isSale);
			}
		}
	}
	
	void onBtnClick( GameObject gameObject ){
		// Any locked cell blocks sorting. A member with leaderType 0 only sees an alert, and any
		// other type sends the sort request.
		if( checkLock() )return;
		if(FactionWarehouseUtil.leaderType == 0){
			OperateAlert.getInstance().show(LanUtil.getValue(110039));
		} else AssemblyCSharp.AppFacade.getInstance().SendNotification("sSortFactionWarehouse");
	}
    bool isFirstTime = true;
	void moveCellList(int page ){
		//打开置灰
		if( PackUtil.getInstance().isAllSale ){
			SetShopCellLock(true);
			foreach (KeyValuePair<string,PackImage> pair in cellList)
			{
				if(pair.Value==null || pair.Value.Value == null || pair.Value.isEmpty){
					pair.Value.showSaleState(false);				
				}else
					pair.Value.showSaleState(true, PackUtil.getInstance().allSaleList.ContainsKey(pair.Value.Value.index));
			}
		}
	}
	
	bool checkLock(){
		// Any entry in lockMap, on any page, counts as locked.
		if( getLockCount()>0 ){		
			OperateAlert.getInstance().show(LanUtil.getValue("100202") );	
			return true;
		}
		return false;
	}
	
	//设置置灰的条件 
	void setPackItemLock(){
		// Only auction-sell and mail-writing modes apply locks; every other click type leaves
		// existing locks as they are.
		switch( cellClickType ){
			case PackConfig.cellClickType.AUCTION_SELL:
				setAuctionSaleLock();
				break;
			case PackConfig.cellClickType.WRITE_MAIL:
				SetCellBlack();
				break;
		}
	}
	//不能出售置灰
	void SetShopCellLock( bool isLock ){
		foreach (KeyValuePair<string,PackImage> pair in cellList)
		{
			if(!pair.Value.isEmpty){
				// A price of 0 marks the item unsellable; Value must be a ToolVO for this cast.
				if((pair.Value.Value as ToolVO).price == 0)
					setCellLock(pair.Value.index, isLock);
				else setCellLock(pair.Value.index, false);	
			}
		}
	}
	//有绑定的置灰
	void SetCellBlack(){
		foreach (KeyValuePair<string,PackImage> pair in cellList)
		{
			if(!pair.Value.isEmpty){
				// Bound items (bind 1) get a mask and a lock; all others are unlocked.
				if(pair.Value.Value.bind == 1){
					pair.Value.initMasktexture();
					setCellLock(pair.Value.index, true);
				}else setCellLock(pair.Value.index, false);	
			}
		}
	}
	
	#region ---init data---
	public void listItemInitOver(){
		listItemIndex ++;
        // Nothing happens until this has been called maxPage times. With 3 pages, the first two
        // calls return early.
        if (listItemIndex < maxPage) 
			return;
		AssemblyCSharp.WarehouseItem tempitem;
		List<PackImage> tempArr;
		List<PackCellImage> tempbgArr;
        int tempcount = dragList.getTileList.cellList.Count,  temparrcount;
        for (int j = 0; j < tempcount; j++)
        {
            tempitem = dragList.getTileList.cellList[j] as AssemblyCSharp.WarehouseItem;

            tempArr = tempitem.celllist;
            temparrcount = tempArr.Count;
            for (int i = 0; i < temparrcount; i++)
            {
                // Cells are keyed by their object name, so a name seen before is skipped rather
                // than replaced.
                if (!cellList.ContainsKey(tempArr[i].name))
                    cellList.Add(tempArr[i].name, tempArr[i]);
            }

            tempbgArr = tempitem.bgarr;
            temparrcount = tempbgArr.Count;
            for (int i = 0; i < temparrcount; i++)
            {
                if (!bgArr.ContainsKey(tempbgArr[i].name))
                    bgArr.Add(tempbgArr[i].name, tempbgArr[i]);
            }
        }

		// Only page 1 is filled now; other pages load later through initNextPage.
		setPackItemsData(cellClickType, 1);

        // A set openPackPage makes the list jump straight to that page without animation. The page
        // after it loads 0.8 s later, and initJumpNextPage then clears the jump target.
        if (PackUtil.getInstance().openPackPage != -1)//通过导航图按钮打开背包
        {
            currPage = PackUtil.getInstance().openPackPage;
             //刷新动画
            initNextPage(currPage);
            dragList.jumpToPage(currPage, false);
            this.Invoke("checkOpenEffect", 1.5f);
            this.Invoke("initJumpNextPage", 0.8f);

        }
        else
        {
            //刷新动画
            this.Invoke("initSecondPage", 0.8f);
        }
	}
	
    void initJumpNextPage()
    {
        initNextPage(PackUtil.getInstance().openPackPage + 1);
        PackUtil.getInstance().openPackPage = -1;
    }
	void initSecondPage(){
        initNextPage(2);
    }

    void initNextPage(int pageIndex)
    {
        if (dragList == null)
            return;
        // pageIndex is 1-based. An index past the last page returns without doing anything, which
        // is why PageCall can safely ask for currPage + 1 on the last page.
        if (dragList.getTileList == null || dragList.getTileList.cellList == null || pageIndex > dragList.getTileList.cellList.Count)
            return;
        AssemblyCSharp.WarehouseItem oitem = dragList.getTileList.cellList[pageIndex - 1] as AssemblyCSharp.WarehouseItem;
        // Each page goes through this load only once; later visits are refreshed by PageCall
        // through setPackItemsData.
        if (!oitem.isInit())
        {
            oitem.initThisPage();
            List<PackImage> tArr = oitem.celllist;
            int tacount = tArr.Count;
            for (int i = 0; i < tacount; i++)
            {
                if (!cellList.ContainsKey(tArr[i].name))
                    cellList.Add(tArr[i].name, tArr[i]);
            }
            List<PackCellImage> tbArr = oitem.bgarr;
            int tbcount = tbArr.Count;
            for (int i = 0; i < tbcount; i++)
            {
                if (!bgArr.ContainsKey(tbArr[i].name))
                    bgArr.Add(tbArr[i].name, tbArr[i]);
            }

            setPackItemsData(cellClickType, pageIndex);
        }
    }
	#endregion
	
	#region ---itemdata---
	public int currDataIndex{
		get{return _currDataIndex;}
		set{_currDataIndex = value;}
	}
	
	int _currDataIndex = 0;
	public int perPageNum{
		get{return _perPageNum;}
	}
	public void setPackItemsData(PackConfig.cellClickType windowType = PackConfig.cellClickType.PACK, int page = 0, int dataIndex = 0) {
		// A click type whose integer value is not positive keeps the stored type.
		if((int)windowType > 0)
		 	cellClickType = windowType;
		if (dataIndex != currDataIndex)
			currDataIndex = dataIndex;
		if (cellList == null || cellList.Count == 0)
			return;
		float s_time = Time.realtimeSinceStartup;
		Hashtable hash = FactionWarehouseUtil.itemHash;
		if (hash == null) {
			return;
		}
		int startIndex = 0;
		int end_index = hash.Count;
		int current_index = 0;
		int allcount = cellList.Count;
		// With 20 per page, page 2 and 27 items give start 20, slice 7 and end 27: cells 20–26 are
		// filled and 27–39 hidden. With 15 items the slice is -5, so end is 20 and all of cells
		// 20–39 are hidden. Page 0 fills every item and hides cells up to cellList.Count.
		if (page > 0) {
			resetAllBGValue(page);
			allcount = (page) * perPageNum;
			startIndex = (page - 1) * perPageNum;
			
			int sliceCount = hash.Count-startIndex;
			sliceCount = sliceCount>perPageNum?perPageNum:sliceCount;
			end_index = startIndex + (sliceCount < 0 ? 0 : sliceCount);
			
			current_index = startIndex;
		}
		int tmpType = 1;// 1可解锁 2未解锁
		for (int i = current_index; i < end_index; i++) {
			// itemHash is looked up by int position; a missing key yields null, and the cell is
			// shown empty.
			setCellValue("cell" + i.ToString(), hash[i] as IToolVO, windowType);
			setBgData(current_index, tmpType, i);
			current_index++;
		}
		
		for (int i = current_index; i < allcount; i++) {			
			setCellVisible("cell" + i.ToString(), false);
			
			// For hidden slots with data index 0, positions above 299 get type 0 and the rest type
			// 2. Any other data index gives type 1.
			if (currDataIndex == 0) {
				if (i > 299)
				{
					tmpType = 0;
				} else {
					tmpType = 2;
				}
			} else {
				tmpType = 1;
			}


			// The last flag is true only for the slot whose position equals packCounts.
			setBgData(i, tmpType, current_index, current_index == PackListUtil.getInstance().packCounts);
			current_index++;
		}
		setPackItemLock();
	}

	public void updateItems(UpdateVO vo) {
		if (vo == null)
			return;
		IToolVO tvo;
		bool isCurrData = (0 == currDataIndex);
		bool isRelIndex = false;
		bool isNeedRe = false;
		int packtype = -1;
		// For additions, only entries with packType 2 are used. An item already in a cell is
		// updated in place; one with no cell triggers a full refill when the data index is 0 or
		// matches the item's first type.
		if (vo.type == UpdateConfig.ADD) {
			foreach(PackUpdateVO pvo in vo.uList) {
				packtype = pvo.packType;
				if (packtype != 2) {
					continue;
				}
				tvo = PackListUtil.getInstance().getData(pvo.index);
				
				if (tvo == null) {
					continue;
				}
				
				PackImage tempImg = getCellValueByIndex(pvo.index);
				
				if (tempImg != null) {
					tempImg.Value = tvo;
				} else {
					// isRelIndex stays true once any entry matches, so one matching entry refills
					// the grid for the whole batch.
					isRelIndex = (ToolUtil.getFirstType(pvo.id) == currDataIndex) ? true : isRelIndex;
					if (isCurrData || isRelIndex) {
						isNeedRe = true;
					}
				}
				
			}
		} else {
			foreach(PackUpdateVO rpvo in vo.uList) {
                PackUpdateVO pvo = rpvo;

                PackImage tPI = getCellValueByIndex(pvo.index);
                if (tPI != null && pvo.id == null)
                {
                    // A removal that has no id takes it from the cell holding that item index, so
                    // it can still be matched.
                    pvo.id = tPI.Value.id;
                }
                if (pvo == null || null == pvo.id)
                {
					continue;
				}
				
				isRelIndex = (ToolUtil.getFirstType(pvo.id) == currDataIndex) ? true : isRelIndex;

				// The grid is refilled only when a count reaches zero or below. A partial decrease
				// just changes the cell's count.
				bool isDel = delCellValueByIndex(pvo.index, pvo.count);
				if ((isCurrData || isRelIndex) && isDel) {
					isNeedRe = true;
				}
				
			}
		}
		if (isNeedRe) {
            // Page 0 by default, so every cell is refilled, not just the current page.
            setPackItemsData(cellClickType); 
		}
	}
	
	/// <summary>
	/// This scans by the item's index, not by cell position, and returns the first match. The
	/// result is also left in the shared tempImg field, which the next lookup overwrites.
	/// </summary>
	public PackImage getCellValueByIndex( int index ){
		tempImg = null;
		foreach (KeyValuePair<string,PackImage> pair in cellList)
		{
			if(pair.Value==null||pair.Value.Value == null){
				continue;
			} else if( pair.Value.Value.index==index ){
				tempImg = pair.Value;
				break;
			}
		}
		
		if( tempImg==null || tempImg.Value==null ){
			return null;	
		}
		
		return tempImg;
	}
	
	public PackImage getCellValueByID( string id ){
		if (cellList == null)
			return null;
		tempImg = null;
		foreach (KeyValuePair<string,PackImage> pair in cellList)
		{
			if(pair.Value==null||pair.Value.Value == null){
				continue;
			} else if( pair.Value.Value.id==id ){
				tempImg = pair.Value;
				break;
			}
		}
		if( tempImg==null || tempImg.Value==null ){
			return null;	
		}
		
		return tempImg;
	}
	
	PackImage getCellValueByKey( string key ){
		tempImg = null;
		if( !cellList.TryGetValue(key, out tempImg) ){
			tempImg = null;
		}
		return tempImg;
	}
	
	public void setCellValue( string key, IToolVO Value, PackConfig.cellClickType cellType ){
		tempImg = getCellValueByKey(key);

		if(tempImg!=null){			
			tempImg.Value = Value;
			tempImg.cellType = cellType;
			// Stored lock and cooldown state is reapplied only when the cell receives an item.
			if(Value != null) checkCellState(tempImg);
			tempImg.gameObject.SetActive(true);
		}
	}
	
	//检测cd和锁
	void checkCellState(PackImage img)
	{
		if (img == null || img.Value == null)
            return;
		if( lockMap.Contains(img.Value.index) ){
			// setCellLock stores each index as both key and value, so a present key always locks
			// the cell.
			int index = (int)lockMap[img.Value.index];
			if(img.Value.index == index) 
				img.lockImg(true);
			else 
				img.lockImg(false);
		
		}	
		// coolMap is keyed by item id; the Hashtable indexer returns null for a missing id, so no
		// cooldown is shown.
		tempCoolVO = coolMap[img.Value.id] as CoolDownVO;
		if( tempCoolVO!=null&&img.Value.id==tempCoolVO.id ){
			img.showCool(tempCoolVO.percent, tempCoolVO.elapsedTime, tempCoolVO.totalTime);	
		}
	}
	//减数量
	public bool delCellValueByIndex( int index, long count ){
		tempImg = getCellValueByIndex( index );
		if(tempImg!=null){
			tempImg.counts -= count;	
			// For example, 3 minus 5 leaves -2 and returns true. An index with no cell returns
			// false.
			if( tempImg.counts<=0L ){
				return true;
			}else {
				return false;	
			}
		}else{
			return false;	
		}
	}
	//重置格子数据
	public void resetAllCellValue(){
		// Only values and the selection are cleared; lockMap and coolMap keep their entries.
		foreach (KeyValuePair<string,PackImage> pair in cellList)
		{
			if(pair.Value.Value!=null)
				pair.Value.Value = null; 
		}
		_chooseItem = null;
	}

	//重置背景
	public void resetAllBGValue(int page) {
		if (page > 0) {
			// For page 2 this clears backgrounds 20 to 39, stopping early if bgArr has fewer
			// entries.
			int curStart = (page-1)*perPageNum;
			int curEnd = (page)*perPageNum;

			string curStr;
			for (int i = curStart; i < curEnd && i < bgArr.Count; i++) {
				curStr = LanUtil.StringProfile(new string[]{bgStr, i.ToString()});
				if (bgArr.ContainsKey(curStr))
					bgArr[curStr].Value = null;
			}
		} else {
			foreach (KeyValuePair<string,PackCellImage> pair in bgArr)
			{
				pair.Value.Value = null;
			}
		}
	}
	
	//隐藏cell
	public void setCellVisible( string key, bool visible ){
		tempImg = getCellValueByKey( key );
		// Unity's bool conversion is also false for a destroyed object, so those cells are
		// skipped.
		if(tempImg){
			tempImg.gameObject.SetActive(visible);
		}
	}
	
	
	//设置cell的锁定状态
	public void setCellLock( int index, bool lockType ){
		
		tempImg = getCellValueByIndex( index );
		
		if(tempImg!=null){		
			tempImg.lockImg(lockType);
		}else{
			
		}
		// lockMap changes even when no cell shows the item, so the lock takes effect once a cell
		// receives it through checkCellState.
		if(lockType){
			lockMap[index] = index;
		}else{
			lockMap.Remove(index);
		}
	}
	
	public void setBgData(int cellIndex, int type, int index, bool isShowUnuseEffect = false) {
		tempBG = null;
        string strABG = LanUtil.StringProfile(new string[]{bgStr, cellIndex.ToString()});
        PackCellImage tPackCI;
		// A background name that is not in bgArr is ignored.
		if( bgArr.TryGetValue(strABG, out tPackCI) ){	
			tempBG = tPackCI;
		}
		if( tempBG ){	
			tempBG.bgType = type;
			tempBG.index = index;
			tempBG.cellType = cellClickType;
		}
	}
	
	/// <summary>
	/// 设置背包cd时间
	/// </summary>
	public void setUnUSEBGCoolDown(int index, int cost, int moneyType = 3) 
	{
		if (bgArr == null)
			return;
        
		foreach (KeyValuePair<string,PackCellImage> pair in bgArr)
		{
			tempBG = pair.Value;
			// Matches on the item index set by setBgData; only the first matching background is
			// changed.
			if(tempBG.index == index)
			{
				tempBG.money = cost;
				tempBG.moneyType = moneyType;
				break;
			}
		}
	}
	
	#endregion
	
	#region 一键出售道具
  
	public void updateSale(int s){
		// 0 and any value other than -1 only change the label; -1 also leaves all-sale mode and
		// unlocks unsellable cells.
		if(s == 0){
            saleBtn.setText(LanUtil.getValue(105105));
        }else if(s == -1){ 
            saleBtn.setText(LanUtil.getValue(105102));
			PackUtil.getInstance().isAllSale = false;
			showSaleState(false);
			SetShopCellLock(false);
		}else {
            saleBtn.setText(LanUtil.getValue(105104));
		}
	}
	
	#endregion
	
	public int getLockCount(){
		return lockMap.Count;	
	}
	public void setAuctionSaleLock() {
		foreach (KeyValuePair<string,PackImage> pair in cellList){
    		if(!pair.Value.isEmpty){
				// Items that are bound (bind 1) or have an auction value of 0 are masked and
				// locked; every other item is unlocked.
				if(pair.Value.Value.bind == 1 || (pair.Value.Value as ToolVO).auction == 0){
					pair.Value.initMasktexture();
					setCellLock(pair.Value.index, true);
				}else setCellLock(pair.Value.index, false);	
			}
		}
	}
}
