/*
 * Runs the auction house main panel. It builds a left column of main categories, a paged item list
 * and four filter drop-downs, then sends search requests and shows the replies. Every request goes
 * through SendMsg, which packs the static main and sub type with the current page and the filter
 * values. Changing a filter, clicking a sub type or opening a main type each resets the page to 1
 * first. setListData takes a reply table and replaces the list for page 1 or appends for later
 * pages. The static fields are written by AuctionTypeCell and AuctionSubItem, and dispose resets
 * them.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// AuctionPanel.cs
/// 2014年4月18日
/// 拍卖行主面板
/// </summary>
public class AuctionPanel : MonoBehaviour, ITabbed {
	
	/// <summary>
	/// Page numbers start at 1, and setListData overwrites both with the values in each reply.
	/// </summary>
	private int currPage=1;			//当前页码
	private int totalPage=1;		//总页码
	private UILabel titleLabel;
	private UISprite titleBg;
	
	//------------------------------------------mainType begin
	private DragList mainDragList;
	
	//左边总的背景
	private UISprite mainBg;
	private Button sellBtn;
	
	//------------------------------------------mainType end
	
	//-------------------------------------------dataTypeConfigList begin
	
	private DragList dragList;
	
	//------------------------------------------dataTypeConfigList end
	
	private UILabel popLabel;
	//赋值等级条件
	private PopupList lvlPop;
	/// <summary>
	/// Maps the level drop-down index to the value sent as sort_lvl, so index 2 sends 30. The color
	/// and money arrays below work the same way: color index 3 sends 4, and money index 1 sends 3.
	/// </summary>
	private int[] lvl = new int[] {0,20,30,40,50,60,70,80,90,100};
	//赋值品质条件
	private PopupList colorPop;
	private int[] color = new int[] {0,2,3,4,5};
	//赋值单价排序条件
	private PopupList pricePop;
	/// <summary>
	/// Unlike the other filters, this sends the drop-down index itself, and initUI starts the price
	/// drop-down at index 2.
	/// </summary>
	private int priceSort=2;						//只有单价第一次加载的时候 设置最低价优先
	//赋值元宝条件
	private PopupList moneyPop;
	private int[] money = new int[] {0,3,1};
			
	/// <summary>
	/// Static so the category cells can set it before the panel sends a search; dispose puts both
	/// types back to 0.
	/// </summary>
	public static int mainType;						//交易所的主类型
	public static int subType;						//次类选择
	public static AuctionTypeCell  selectMainType;	//主类按钮
	public static AuctionSubItem subItem;			//当前选中的二级子类
	
	/// <summary>
	/// Holds the last request table; refreshList sends it again unchanged.
	/// </summary>
	private Hashtable searchData; 					
	private UILabel textTips;						//无数据提示	
	
	
	private int lvlSort ;							//拍卖行等级排序
	private int colorSort ;							//拍卖行颜色排序
	private int moneySort;							//拍卖行货币类型排序
	
	/// <summary>
	/// Set at the end of initUI so that init builds the UI only once.
	/// </summary>
	private bool IsCreated = false;					//是否已经初始化
	
	/**
	 * 初始化界面
	 */ 
	public void initUI(){
		//-----------------------title start------------------------
		titleBg = UICreate.createUISprite(gameObject, "titleBg4",  545, -30, null, null);
		titleBg.SetDimensions(710, 36);
		titleBg.depth = 1;
		titleBg.name = "titleBg";
		titleLabel = UICreate.createLabel(titleBg.gameObject, LanUtil.getValue("100327"),  0,  0,  100,  30, 20);
		titleLabel.fontSize = 22;
		titleLabel.pivot = UIWidget.Pivot.Left;
		titleLabel.transform.localPosition = new Vector3(-305,-2,0);
		titleLabel.depth = 2;
		titleLabel.name = "titleLabel";
		
		//no数据
		textTips = UICreate.createColorLabel(gameObject,LanUtil.getValue(100320), 355,  -185, 100,  30, 20);
		textTips.fontSize = 30;
		textTips.name = "textTips";
		textTips.gameObject.SetActive(false);
		textTips.depth = 4;

		//----------------------------------------------mainType begin
		mainBg = UICreate.createUISprite(gameObject, "defaultBaseboard6",  93,  -215, null, null);
		mainBg.SetDimensions(190, 400);
		mainBg.name = "mainBg";
		mainBg.depth = 2;
		
		// All layers share one depth base: the item list sits 5 above the category list and the
		// drop-downs 15 above, so an open drop-down draws over both lists.
		int depth = PopupUtil.getNewDepth();
		mainDragList = new DragList(gameObject ,new Vector4(-2,-167,188,390),DragList.Horizontal,"mainDragList");
		mainDragList.setCell<AuctionTypeCell>(55, 180, 1, 1, 0, 0);
		mainDragList.setLocation(93, -50, 0);
		mainDragList.isHorizontalPage = false;
		mainDragList.setBarVisible(false);
		mainDragList.depth = depth;
		mainDragList.onComplete = OnDragComplete;
		
		//-----------------------list  begin--------------------
		dragList = new DragList(gameObject ,new Vector4(323,-100,724,310),DragList.Horizontal, "dragList");
		dragList.setCell<AuctionListItem>(115, 710, 1, 1, 325, 0);
		dragList.setListData(new List<object>());
		dragList.setLocation(230, -103, 0);
		dragList.isHorizontalPage = false;
		dragList.setBarVisible(false);
		// Scrolling to the end calls newDataCallBack, which asks for the next page if one is left.
		dragList.isNeedToLoadNextData = true;
		dragList.autoRefreshNextPageCallBack = newDataCallBack;
		dragList.depth = depth + 5;
		
		//-----------------------list  end--------------------
		
		//赋值等级条件文本
		popLabel = UICreate.createLabel(gameObject,LanUtil.getValue("100328"), 198,  -392, 100,  30, 20);
		popLabel.name = "lvlText";
		popLabel.depth = 4;
		//赋值等级条件
		lvlPop = UICreate.CreatePopupList(gameObject,JsonUtil.getMiniObject(AuctionWindow.objData,"lvl") as List<object>,  276,  -392, 10);
		lvlPop.SetDepth(depth+15);
		// On the first build lvlSort, colorSort and moneySort are 0, so these drop-downs start at
		// their first entry.
		lvlPop.Index = lvlSort;
		lvlPop.name = "lvlPop";
		lvlPop.OnItemSelect += OnPopSelect;
		lvlPop.SetSize(75,35);
		
		
		//赋值颜色条件文本
		popLabel = UICreate.createLabel(gameObject,LanUtil.getValue("100329"), 345,  -392, 100,  30, 20);
		popLabel.name = "colorText";
		popLabel.depth = 4;
		//赋值颜色条件
		colorPop = UICreate.CreatePopupList(gameObject,JsonUtil.getMiniObject(AuctionWindow.objData,"color") as List<object>,  425,  -392, 10);
		colorPop.SetDepth(depth+15);
		colorPop.name = "colorPop";
		colorPop.OnItemSelect += OnPopSelect;
		colorPop.Index = colorSort;
		colorPop.SetSize(75,35);
		
		
		//赋值单价排序条件文本
		popLabel = UICreate.createLabel(gameObject,LanUtil.getValue("100332"), 495,  -392, 100,  30, 20);
		popLabel.name = "priceText";
		popLabel.depth = 4;
		//赋值单价排序条件
		pricePop = UICreate.CreatePopupList(gameObject,JsonUtil.getMiniObject(AuctionWindow.objData,"sort") as List<object>,  575,  -392, 10);
		pricePop.SetDepth(depth+15);
		pricePop.name = "pricePop";
		pricePop.Index = priceSort;
		pricePop.OnItemSelect += OnPopSelect;
		pricePop.SetSize(75,35);
		// Read back from the drop-down so the first request carries the index the drop-down
		// actually holds.
		priceSort = pricePop.Index;
		
		
		//赋值元宝条件文本
		popLabel = UICreate.createLabel(gameObject,LanUtil.getValue("100331"), 645,  -392, 100,  30, 20);
		popLabel.name = "moneyText";
		popLabel.depth = 4;
		//赋值元宝排序条件
		moneyPop = UICreate.CreatePopupList(gameObject,JsonUtil.getMiniObject(AuctionWindow.objData,"money") as List<object>,  725,  -392, 10);
		moneyPop.SetDepth(depth+15);
		moneyPop.name = "moneyPop";
		moneyPop.Index = moneySort;
		moneyPop.OnItemSelect += OnPopSelect;
		moneyPop.SetSize(75,35);
		
		//上架出售按钮
		sellBtn = UICreate.createButton(gameObject, LanUtil.getValue("100301"),  855,  -387,  115,  56, 28);
		sellBtn.name = "sellBtn";
		sellBtn.setDepth (2);
		sellBtn.onClick = onSellClick;
		
		sortBg = UICreate.createUISprite(gameObject, "defaultBaseboard6",  490,  -395, null,null);
		sortBg.SetDimensions(595, 45);
		sortBg.depth=1;
		sortBg.name="sortBg";

		// Each entry becomes one AuctionTypeCell, and its value is the key that cell looks up in
		// AuctionWindow.objData.
		List<object> mainTypeList = JsonUtil.getMiniObject(AuctionWindow.objData,"root.child") as List<object>;

		mainDragList.setListData(mainTypeList);
		IsCreated = true;
		// Requests page 1 with the starting filters.
		SendMsg();
	}
	private UISprite sortBg;
	
	/// <summary>
	/// Waits until the category list has laid out its cells before the panel is marked ready.
	/// </summary>
	private void OnDragComplete(GameObject go){
		mainDragList.getTileList.onReposition = OnPositioned;
	}
	public static bool IsMainDragComplete = false;
	private void OnPositioned(){
		// Category clicks and OnChangeMainType do nothing until this is true. A category chosen
		// earlier is selected again once the cells are in place.
		IsMainDragComplete = true;
		if(selectMainType!=null){
			selectMainType.selected(true);
		}
	}
	
	/// <summary>
	/// 赋值点击选择下拉框调用该过程改变排序
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void OnPopSelect(GameObject go){
			
		// Drop-downs are told apart by the names set in initUI, so renaming one there needs the
		// same change here.
		switch(go.name){
			case "lvlPop":
			lvlSort = lvl[lvlPop.Index];
			break;
			case "colorPop":
			colorSort = color[colorPop.Index];
			break;
			case "pricePop":
			priceSort = pricePop.Index;
			break;
			case "moneyPop":
			moneySort = money[moneyPop.Index];
			break;
		}
		
		// Any filter change starts over at page 1, which setListData treats as a full replace.
		currPage=1;
		SendMsg();
	}
	
	/// <summary>
	/// 发送消息
	/// </summary>
	private void SendMsg(){
		// A new table is made on every call, so a table already passed to SendNotification is left
		// as it was by later requests.
		searchData =  new Hashtable();
		searchData.Add("main_type",mainType);
		searchData.Add("sub_type",subType);
		searchData.Add("page_index",currPage);
		
		searchData.Add("sort_lvl",lvlSort);		
		searchData.Add("sort_color",colorSort);
	
		searchData.Add("sort_price",priceSort);
		searchData.Add("sort_money",moneySort); 
		
		AppFacade.getInstance().SendNotification("sAuctionSearchInfo",searchData);
	}
	
	/// <summary>
	/// 出售按钮
	/// </summary>
	/// <param name='gameObject'>
	/// Game object.
	/// </param>
	private void onSellClick(GameObject gameObject){
		// Opens the bag window, then looks it up to set its start and end X positions and to
		// switch its cell clicks to auction selling. The null check covers a lookup that finds
		// nothing or returns another type.
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("packView",0,0,null,null));
		PackViewWindow packView = ModuleConfig.getInstance().getModule("packView", true) as PackViewWindow;
		if(packView != null){
			packView.StartPositionX = -0.44f;
			packView.EndPositionX = 1.5f;
			packView.setWindowType(PackConfig.cellClickType.AUCTION_SELL);
		}		
	}
	
	/// <summary>
	/// 点击滚动条绑定事件 刷新数据
	/// </summary>
	private void newDataCallBack(){	
		// Example: at page 2 of 2 the no-more-pages alert shows and nothing is sent. At page 1 of
		// 2, page 2 is requested.
		if(currPage>=totalPage){
			OperateAlert.getInstance().show(LanUtil.getValue("100382"));
				return ;
		}		
		currPage++;
		SendMsg();
	}
	
	/// <summary>
	/// 二级子类点击事件
	/// </summary>
	public void OnSubTypeClick(){
		currPage = 1;
		SendMsg();
	}
	

	/// <summary>
	/// //设置数据添加新
	/// </summary>
	public void setListData(object data){	
		Hashtable obj = data as Hashtable;
		// The reply decides the page. Only pages after the first that are within totalPage are
		// appended: page 3 of 5 appends, while page 1 replaces the list.
		totalPage = Convert.ToInt32(obj["totalPage"]);
		currPage = Convert.ToInt32(obj["currPage"]);
		if(Convert.ToInt32(obj["totalPage"]) >= currPage  && currPage != 1){
			AddNewDatas((List<object>)obj["itemList"]);
		}else {
			// The list is cleared first and then refilled, so old rows are dropped.
			dragList.setListData(new List<object>());
			dragList.setListData(obj["itemList"] as List<object>);
			if((obj["itemList"] as List<object>).Count > 0){
				textTips.gameObject.SetActive(false);
				// Dragging is off for 1 or 2 rows and on from 3 rows up.
				dragList.uiDPanel.enabled = (obj["itemList"] as List<object>).Count < 3 ? false:true;
			}else{
				// An empty first page shows the no-data tip; appended pages leave the tip as it
				// is.
				textTips.gameObject.SetActive(true);
			}
			
		}
		
	}
	
	/// <summary>
	/// 添加列表
	/// </summary>
	/// <param name='arr'>
	/// Arr.
	/// </param>
	private void AddNewDatas(List<object> arr){
		// An empty or null page adds nothing.
		if(arr != null && arr.Count > 0){
			dragList.addNewData(arr);
		}
	}
	
	/////////////////////////////////////////// interface ////////////////////////////////////
	
	public void init(){
		if(!IsCreated){
			initUI();
		}
	}
	AuctionTypeCell cell;
	private int tweenHeight;
	internal void OnChangeMainType(object obj)
	{
		// Ignored until the category list has been positioned (see OnPositioned).
		if(!IsMainDragComplete)return;
		Hashtable table = obj as Hashtable;
		// Only opening a category sends a new search; closing one just moves the cells back.
		if(Convert.ToBoolean(table["select"])){
			currPage=1;
			SendMsg();
		}
		// Finds the index of the current category by GameObject name; select stays 0 if no name
		// matches.
		int trange = mainDragList.getTileList.cellList.Count;
		int select = 0 ;
		for (int i = 0;i<trange;i++)
		{
			cell = mainDragList.getTileList.cellList[i] as AuctionTypeCell;
			if(cell.gameObject.name == selectMainType.gameObject.name)
			{
				select = i;
				break;
			}
		}
		// Cells below the chosen one shift by the height of its sub-item rows. With count 3 and a
		// cellHeight of 55 they move down 165 on open and up 165 on close.
		tweenHeight = Convert.ToInt32(table["count"])*mainDragList.cellHeight;
		for (int i = select+1;i<trange;i++)
		{
			cell = mainDragList.getTileList.cellList[i] as AuctionTypeCell;
			if(Convert.ToBoolean(table["select"]))
			{
				cell.transform.localPosition = new Vector3(0,cell.transform.localPosition.y-tweenHeight,0);
			}else {
				cell.transform.localPosition = new Vector3(0,cell.transform.localPosition.y+tweenHeight,0);			
				selectMainType = null;
			}
		}
		
	}
	internal void refreshList()
	{
		// Sends the last search again unchanged, page index included.
		AppFacade.getInstance().SendNotification("sAuctionSearchInfo",searchData);
	}
	public void dispose(){
		//数据清除
		mainType = 0;
		subType = 0;
		IsMainDragComplete = false;
		subItem = null;
		if(textTips != null){
			textTips.text = "";
			textTips = null;
		}
		
		if(mainDragList != null){
			mainDragList.dispose();
			mainDragList = null;
		}
		if(dragList != null){
			dragList.dispose();
			dragList = null;
		}
		// cell holds the last category visited by the loops in OnChangeMainType.
		if(cell != null){
			cell.clean ();
			cell = null;
		}
		if(selectMainType != null){
			selectMainType.clean();
			selectMainType = null;
		}
		
	}
	public bool isCreated(){
		return true;
	}
	
	/// <summary>
	/// 标题
	/// </summary>
	public string getTitle(){
		return LanUtil.getValue("100300");
	}
	public string getEnglishTitle(){return "AuctionPanel";}
}
