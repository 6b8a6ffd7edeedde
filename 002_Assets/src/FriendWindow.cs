/*
 * Builds and runs a window for friend lists and private chat. The left side holds five category
 * cells in TypedragList. The right side holds a clipped scroll area of chat bubbles. Below them
 * sit an input row with send, position and popup buttons, and a popup with expression, bag and
 * history tabs. OnStart takes the ChatManager and FriendsManager singletons, builds the UI, then
 * registers a FriendMediator; destroy clears the static instance and removes that mediator by
 * name. Stored messages flow from FM.ChatData through ChackisneedLoad into addChatContent, which
 * lays out every bubble again through RefreshChatContent. Sending reads shared FriendsManager
 * state (_personCommonInfo, NowFriendSubItem) and raises an "SprivateChat" notification.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using msg;
using AssemblyCSharp;

public class FriendWindow : Window
{

	public static int friendIndex = 0;

	private FriendMediator mediator;
	private FriendMenu menuPanel;
	public LuaButtonList buttonList;
	/// <summary>
	/// Set by the constructor only while null, so the first window created keeps it until destroy
	/// resets it to null.
	/// </summary>
	public static FriendWindow instance;
	private TabbedPane tabbed;
	private FriendPanel friendPanel;
	private NearPlayerPlayer nearPlayerPanel;
	private BlackFriend blackFriend;
	private FoesPanel foesPanel;
	private FindFriend findFriendPanel;
	private FriendManager friendManager;
	/**
	 * 当前选中的FriendItem
	 * */
	public FriendItem currentSelect;

	GameObject BelowParent;
	UILabel tishi;
	ChatManager CM;
	FriendsManager FM;
	
	TextInput uiInput;

	

	GameObject ExpressionUI;
	/// <summary>
	/// Toggled by expressionOnClick and applied to ExpressionUI; it starts false, so the popup is
	/// built hidden.
	/// </summary>
	bool isshowExpressionUI;
	DragList ExpressiondragList;
	DragList EquipdragList;

	GameObject HistoryParent;
	GameObject HistoryContent;

	GameObject ContentScrollView;
	GameObject ChatContent;
	UILabel Chatwith;

	/// <summary>
	/// Labels made by refreshHistory, in creation order, so its second pass can stack them once
	/// their sizes are known.
	/// </summary>
	private List<UILabel> contentList = new List<UILabel>();
	/// <summary>
	/// Bubble views in arrival order, which RefreshChatContent uses as top-to-bottom order; deleC
	/// empties it when clearing ChatContent.
	/// </summary>
	private List<FriendChatContentView> chatContentList = new List<FriendChatContentView>();
	/// <summary>
	/// Texts of the local player's own messages, filled by ChackisneedLoad and shown by
	/// refreshHistory.
	/// </summary>
	private List<string> Historydata = new List<string>();
	public DragList TypedragList;

	/// <summary>
	/// Pixel shift applied in OnChangeMainType: the sub-item count times 99.
	/// </summary>
	int tweenHeight;

	/// <summary>
	/// Reused as the loop variable in OnChangeMainType.
	/// </summary>
	FriendWithSubCell cell;


	/// <summary>
	/// One-shot flag set by goposition so that the next OnSendBtnClick sends the player's location
	/// instead of the typed text.
	/// </summary>
	private bool isPosition = false;

	public FriendWindow()
	{
		if (instance == null)
			instance = this;
	}
	/// <summary>
	/// The managers are fetched before initUI because InitBelowUI and InitExpressionUI draw sprites
	/// from CM.uiAtlas; the mediator is registered only after all widgets exist.
	/// </summary>
	protected override void OnStart()
	{
		CM = ChatManager.GetInstance();
		FM = FriendsManager.GetInstance();

		setSize(870, 525);
		isshowExpressionUI = false;
		initUI();

		mediator = new FriendMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);

	}

	private void initUI()
	{
		GameObject obj = new GameObject();
		buttonList = obj.AddComponent<LuaButtonList>();
		obj.name = "ButtonList";
		obj.layer = content.layer;
		obj.transform.parent = content.transform;
		buttonList.gameObject.transform.localPosition = new Vector3(-140, 30, 0);
		buttonList.setType(7, "friend", "ButtonSwitch");


		UISprite board2 = UICreate.createUISprite(gameObject, "board2", 199, -308);
		board2.SetDimensions(355, 440);

		UISprite board1 = UICreate.createUISprite(gameObject, "board1", 616, -115);
		board1.SetDimensions(470, 50);
		board1.depth = (getParentDepth() + 1);
		Chatwith = UICreate.createLabelType(board1.gameObject, "", 127022, 0, 0, 1, 1, 20);
		Chatwith.text = "";

		// Category list with five cells; its onComplete hook calls Settype.
		TypedragList = new DragList(gameObject, new Vector4(-1, -196, 355, 440), DragList.Horizontal, "dragList");
		TypedragList.setCell<FriendWithSubCell>(51, 355, 1, 1);
		TypedragList.setLocation(198, -115, 0);
		TypedragList.setBarVisible(false);
		TypedragList.depth = getParentDepth() + 1;
		TypedragList.onComplete = Settype;

		// The cell data are just the integers 0 to 4.
		List<object> data = new List<object>();
		for (int i = 0; i < 5; i++)
		{
			data.Add(i);
		}
		TypedragList.setListData(data);


		// InitExpressionUI must run before anything calls refreshHistory, since it creates
		// HistoryParent and HistoryContent.
		InitBelowUI();
		InitExpressionUI();
		InitContentUI();
	}

	/// <summary>
	/// Runs from the frame timer. When a contact sub-cell is remembered but no friend sub-cell is,
	/// it replays a click on that contact. It then unregisters itself, so each Settype call causes
	/// at most one run.
	/// </summary>
	public void ChagePositon()
	{
		if (FM.NowContactWithSubCell != null && FM.NowFriendWithSubCell == null)
		{
			FM.NowContactWithSubCell.onClick (FM.NowContactWithSubCell.gameObject);
		}
		FrameTimerManager.getInstance().remove(ChagePositon);
	}

	/// <summary>
	/// Defers ChagePositon through FrameTimerManager instead of calling it at once.
	/// </summary>
	public void Settype(GameObject go)
	{
		FrameTimerManager.getInstance().add (6, 1, ChagePositon);

	}

	/// <summary>
	/// Expects a Hashtable holding "count" and "select". Finds the cell whose GameObject name
	/// equals FM.NowFriendWithSubCell.name; if none matches, index stays 0. Every cell after that
	/// one moves by count*99. For example, count 3 gives 297: with select true the later cells move
	/// down 297, with false they move back up. FM.NowFriendWithSubCell must be non-null here.
	/// </summary>
	public void OnChangeMainType(object obj) 
	{
		Hashtable dictory = obj as Hashtable;
		int count = TypedragList.getTileList.cellList.Count;

		int index = 0;

		 
		for (int i = 0; i < count; i++)
		{
			cell = TypedragList.getTileList.cellList[i] as FriendWithSubCell;
			if (cell.gameObject.name == FM.NowFriendWithSubCell.name) 
			{
				index = i;
				break;
			} 
		}

		tweenHeight = Convert.ToInt32(dictory["count"]) * 99;
		for (int i = index + 1; i < count; i++) 
		{
			cell = TypedragList.getTileList.cellList[i] as FriendWithSubCell;
			if (Convert.ToBoolean(dictory["select"]))
				cell.transform.localPosition = new Vector3(0,cell.transform.localPosition.y - tweenHeight,0);
			else
				cell.transform.localPosition = new Vector3(0,cell.transform.localPosition.y + tweenHeight,0);
		}
	}

	private void InitContentUI()
	{
		GameObject contentParent = new GameObject();
		contentParent.name = ("ContentUIParent");
		contentParent.transform.parent = gameObject.transform;
		contentParent.transform.localPosition = new Vector3(0,0,0);
		contentParent.transform.localScale = Vector3.one;

		UISprite ContentBord = UICreate.createUISprite(contentParent,"board2",0,0,null);
		ContentBord.SetDimensions(470,440);
		ContentBord.transform.localPosition = new Vector3(616,-308,0);

		// This local hides the tishi field. The tip is shown only while the VIP level is below
		// PrivatevipTalknum and the player level is below both PrivatevipTalklevel and
		// PrivateBanTalklevel.
		UILabel tishi = UICreate.createLabelType(contentParent ,string.Format(LanUtil.getValue ("263049"),CommonConfig.getPrivateBanTalklevel(),CommonConfig.getPrivatevipTalknum(),CommonConfig.getPrivatevipTalklevel()),109024,615,-320);
		tishi.depth = getParentDepth()+5;
		tishi.gameObject.SetActive(VipInfoVO.getInstance ().getVipLv () < CommonConfig.getPrivatevipTalknum() &&
			PlayerData.getInstance().data.level < CommonConfig.getPrivatevipTalklevel() && PlayerData.getInstance().data.level < CommonConfig.getPrivateBanTalklevel());

		// Clipped scroll area that holds the chat bubbles.
		ContentScrollView = initDragContentPanel (contentParent.transform,"ChatConent",470,400);

		// Parent of every chat bubble. ChackisneedLoad and ClearContent return early while it is
		// still null.
		ChatContent = new GameObject();
		ChatContent.transform.parent = ContentScrollView.transform;
		ChatContent.transform.localPosition = Vector3.zero;
		ChatContent.transform.localScale = Vector3.one;
		ChatContent.name = ("ChatContent");




	}


	/// <summary>
	/// Makes a vertical scroll view that does not drag when the content fits. It reads the UIPanel
	/// with GetComponent right after adding UIScrollView, so it relies on that component bringing a
	/// UIPanel along.
	/// </summary>
	public GameObject initDragContentPanel(Transform parent,string name,float sizeX,float sizeY)
	{
		GameObject DragPanel = new GameObject();
		DragPanel.name ="DragPanel";
		DragPanel.transform.parent = parent;
		DragPanel.transform.localPosition = new Vector3(616,-326,0);
		DragPanel.transform.localScale  = Vector3.one;

		UIScrollView uis = DragPanel.AddComponent<UIScrollView>();
		uis.movement = UIScrollView.Movement.Vertical;
		uis.disableDragIfFits = true;
		UIPanel uip = DragPanel.GetComponent<UIPanel>();

		uip.clipping = UIDrawCall.Clipping.SoftClip;
		uip.clipOffset = new Vector2(0,0);
		uip.clipSoftness = new Vector2(4,4);
		// Clip window 470 by 400 (sizeX, sizeY), centred 18 pixels below the panel's origin.
		uip.clipRange = new Vector4(0, -18,sizeX , sizeY);
		uip.depth = getParentDepth()+1;
		return DragPanel;
	}




	// 添加私聊对话条目
	/**
	 * data PrivateChatContent
	 * isnew 是否是新对话
	 * */
	public void addChatContent(PrivateChatContent data,bool isnew = true)
	{
		// With no current chat partner, nothing is shown.
		if(FM._personCommonInfo == null){
			return;
		}

		// Only messages from the local player or the current partner are kept; a message from any
		// third player is dropped.
		if (data.objId != PlayerData.getInstance().data.roleId && data.objId !=  FM._personCommonInfo.objId) {
				return;
		}

		GameObject Content = new GameObject();
		Content.name = ("AContent");
		Content.transform.parent = ChatContent.transform;
		Content.transform.localScale = Vector3.one;


		FriendChatContentView view = Content.AddComponent<FriendChatContentView>();


		// The collider and UIDragScrollView let a drag that starts on a bubble scroll the chat
		// panel.
		BoxCollider bc = Content.AddComponent<BoxCollider> ();


		view.gameObject.AddComponent<UIDragScrollView>().scrollView = ContentScrollView.GetComponent<UIScrollView>();

		// contentY is read below, so the view has to be set up from the data first.
		view.initChatContentView(data);
		// The local player's bubbles go to x 196 and the partner's to x -196, with collider
		// centres shifted the other way. The y set here is replaced by RefreshChatContent.
		if( data.objId == PlayerData.getInstance().data.roleId ){
			Content.transform.localPosition = new Vector3 ( 196  ,-182 - view.contentY);

			bc.center = new Vector3(-195,0);
			bc.size = new Vector3(460,view.contentY);

		}else{
			Content.transform.localPosition = new Vector3( -196  , -178 - view.contentY);
			bc.center = new Vector3(193,0);
			bc.size = new Vector3(460,view.contentY);
		}
		chatContentList.Add(view);

		RefreshChatContent();
	}

	/// <summary>
	/// Stacks all bubbles in two passes. The first pass sums their heights and subtracts 61; the
	/// second places each bubble and steps down by its height. For example, heights 100 and 50 give
	/// 150 - 61 = 89, so the first bubble goes to y -93 and the second to y -193. Afterwards the
	/// clip offset is reset and the panel is moved to (616,-308), which differs from the -326 it
	/// had when created.
	/// </summary>
	public void RefreshChatContent()
	{

		float tempy = 0;
		List<FriendChatContentView> tempList = new List<FriendChatContentView>();
		// tempList is the same list object as chatContentList, not a copy.
		tempList = chatContentList;

		int count = tempList.Count;

		for(int i =0;i<count;i++)
		{
			FriendChatContentView tempgo = tempList[i];
			tempy+= tempgo.contentY;
		}
		if(tempList.Count>0){
			tempy-=61;
		}


		for(int i =0;i<count;i++)
		{
			FriendChatContentView tempgo = tempList[i];
			tempgo.transform.localPosition = new Vector3(tempgo.transform.localPosition.x,-182+tempy );
			tempy-=tempgo.contentY;
		}

		UIPanel castUIPanel = ContentScrollView.GetComponent<UIPanel>();
		castUIPanel.clipOffset = new Vector2(0 ,0);
		castUIPanel.transform.localPosition = new Vector3(616,-308,0);
	}


	/// <summary>
	/// 初始化下方输入界面
	/// </summary>
	private void InitBelowUI()
	{
		BelowParent = new GameObject();
		BelowParent.name = ("BelowParent");
		BelowParent.transform.parent = gameObject.transform;
		BelowParent.transform.localPosition = new Vector3(0,0,0);
		BelowParent.transform.localScale = Vector3.one;

		// Hint label kept in the field; it starts hidden.
		tishi = UICreate.createLabelType(gameObject,LanUtil.getValue(263025),109028,412,-560);
		tishi.gameObject.SetActive(false);

		// The position button sends the player's location through goposition.
		UISprite btn8 = UICreate.createUISprite(BelowParent,"btny",0,0,goposition,CM.uiAtlas);
		btn8.depth = 1;
		btn8.transform.localPosition = new Vector3( 685-575,-560+4);

		// btnf and btnb share one handler. expressionOnClick treats the name "btnf" as opening the
		// recommended-friend panel, and any other name as toggling the popup.
		UISprite btn9 = UICreate.createUISprite(BelowParent,"btnf",0,0,expressionOnClick,CM.uiAtlas);
		btn9.depth = 1;
		btn9.name = "btnf";
		btn9.transform.localPosition = new Vector3(45,-560+4);

		UISprite btn11 = UICreate.createUISprite(BelowParent,"btnb",0,0,expressionOnClick,CM.uiAtlas);
		btn11.depth = 1;
		btn11.SetDimensions(47,47);
		btn11.transform.localPosition = new Vector3(647+8,-560+4);




		uiInput = UICreate.createInput(BelowParent ,0,0 , 100 ,30);
		uiInput.name = "uiInput";
		uiInput.transform.localPosition = new Vector3 (140,-536,-1);
		uiInput.setSize (483,40);
		uiInput.SetoverflowMethod(UILabel.Overflow.ClampContent);
		uiInput.setDepth(3);
        
		// Input is capped at 60 characters and 60 bytes.
		uiInput.maxChars = 60;
		uiInput.maxBytes = 60;

		uiInput.SetLabPos(new Vector3(5,-12,0));

		Button btn = UICreate.createButton (BelowParent, LanUtil.getValue(263027), 0, 0, 154, 56, 28);
		btn.transform.name = "SendBtn";
		btn.styleName = "ButtonOrange";
		btn.onClick = OnSendBtnClick;
		btn.setDepth (1);
		btn.setSize (150, 50);
		btn.transform.localPosition = new Vector3(776,-560+4);
	}

	/// <summary>
	/// Sets the flag, then sends at once; OnSendBtnClick never reads its argument, so passing null
	/// is enough.
	/// </summary>
	private void goposition(GameObject go)
	{
		isPosition = true;
		OnSendBtnClick(null);

	}
	/// <summary>
	/// 初始化表情界面
	/// </summary>
	private void InitExpressionUI()
	{
		ExpressionUI = new GameObject();
		ExpressionUI.name = ("ExpressionUI");
		ExpressionUI.transform.parent = gameObject.transform;
		ExpressionUI.transform.localPosition = new Vector3(0,0,0);
		ExpressionUI.transform.localScale = Vector3.one;


		GameObject MainParent = ExpressionUI;
		
		
		UISprite Bg = UICreate.createUISprite(ExpressionUI,"window_bg",544-66,-385,null,MyUISettings.atlas4);
		Bg.SetDimensions(745, 290);
		Bg.depth = 1;

		UIPanel uiPanel = ExpressionUI.gameObject.AddComponent<UIPanel>();	
		uiPanel.depth = getParentDepth() + 3;
		// Large dimmed backdrop behind the popup. It also calls expressionOnClick, so a click
		// outside the panels toggles the popup.
		UISprite BGSprite = UICreate.createUISprite(ExpressionUI, "board10", 544-66, -385, expressionOnClick);
		BGSprite.SetDimensions(1500, 1500);
		BGSprite.depth = 0;
		BGSprite.alpha = 0.6f;
		
		
		GameObject LeftParent = new GameObject();
		LeftParent.transform.parent = MainParent.transform;
		LeftParent.name = "LeftParent";
		LeftParent.transform.localPosition = new Vector3(0,0,0);
		LeftParent.transform.localScale = Vector3.one;
		UISprite LeftS = UICreate.createUISprite(LeftParent,"board2",0,0,null);
		LeftS.depth = 2;
		LeftS.SetDimensions(150,260);
		LeftS.transform.localPosition = new Vector3(198,-382,0);
		
		
		// The tabs go down in steps of 60: -292, -352 and -412, with the close sprite at -472.
		int offsetY = -292;

		
		Button btn1 = CreateTabButton(LeftParent.transform, "expression", LanUtil.getValue(263028), 209, offsetY);
		btn1.setDepth(3);
		btn1.Selected = true;
		btn1.setSize (170, 65);
		
		offsetY -= 60;
		Button btn2 = CreateTabButton(LeftParent.transform, "Bag", LanUtil.getValue(263029), 209, offsetY);
		btn2.setDepth(3);
		btn2.setSize (170, 65);
		offsetY -= 60;
		Button btn3 = CreateTabButton(LeftParent.transform, "Past", LanUtil.getValue(263030), 209, offsetY);
		btn3.setDepth(3);
		btn3.setSize (170, 65);


		offsetY -= 60;
		UISprite btn4 = UICreate.createUISprite(LeftParent.gameObject, "btn8",  209, offsetY);
		btn4.name = "CloseExUIBtn";
		btn4.SetDimensions(170, 65);
		btn4.depth = 3;

		UISprite btn5 = UICreate.createUISprite(btn4.gameObject, "f1",  0, 0, null, CM.uiAtlas);
		btn5.name = "getBack";
		btn5.transform.localPosition = new Vector3(0-10, 0);
		btn5.depth = 4;
		
		
		
		GameObject RightParent = new GameObject();
		RightParent.transform.parent = MainParent.transform;
		RightParent.name = "RightParent";
		RightParent.transform.localPosition = new Vector3(0,0,0);
		RightParent.transform.localScale = Vector3.one;
		UISprite RightS = UICreate.createUISprite(RightParent,"board2",0,0,null);
		RightS.depth = 2;
		RightS.SetDimensions(550,260);
		RightS.transform.localPosition = new Vector3(560,-382,0);
		
		ExpressiondragList = new DragList(RightParent,new Vector4(243,-100 , 550,240),DragList.Horizontal,"dragList");
		ExpressiondragList.setCell<ChatexCell>(58,70,8,8);
		ExpressiondragList.setLocation(316,-290,0);
		ExpressiondragList.setBarVisible(false);
		ExpressiondragList.depth = getParentDepth()+5;
		ExpressiondragList.dragable(true);


		
		// Each key of the "Expression" config becomes one expression cell.
		Dictionary<string,object> personalState = ConfigManager.getInstance().getMiniJson("Expression") as Dictionary<string,object>;
		List<object> personList = new List<object>();
		
		foreach(KeyValuePair<string,object> keyValue in personalState)
		{
			personList.Add(keyValue.Key);
		}
		
		ExpressiondragList.setListData(personList);
		ExpressiondragList.SetActive(false);
		
		EquipdragList = new DragList(RightParent , new Vector4(225,-80,550,240),DragList.Horizontal,"dragList");
		EquipdragList.setCell<ChatEquipCell>(84,90,6,6);
		EquipdragList.setLocation(335,-306,0);
		EquipdragList.setBarVisible(false);
		EquipdragList.depth = getParentDepth()+5;
		EquipdragList.dragable(true);

		// The bag tab lists the values of the hashtable returned by getDataProvides(1); Hashtable
		// order is not guaranteed.
		Hashtable hash = PackListUtil.getInstance().getDataProvides(1);
		List<object> data = new List<object>();
		foreach(object value in hash.Values)
		{
			data.Add(value) ;
		}
		
		EquipdragList.setListData(data);

		// Scroll area for the history tab; HistoryParent holds the labels that refreshHistory
		// builds.
		HistoryContent = initDragPanel (RightParent.transform,"HistoryContent",560,250);

		HistoryParent = new GameObject();
		HistoryParent.gameObject.name ="HistoryParent";
		HistoryParent.transform.parent = HistoryContent.transform;
		HistoryParent.transform.localPosition = Vector3.zero;
		HistoryParent.transform.localScale = Vector3.one;

		// Puts the tab state on "expression" before the popup is hidden. Both drag lists and
		// HistoryParent must exist by now.
		OnTabBtnClick(btn1.gameObject);

		ExpressionUI.SetActive(isshowExpressionUI);
	}

	/// <summary>
	/// Same as initDragContentPanel, but it keeps dragging when the content fits and uses its own
	/// clip window, depth and position.
	/// </summary>
	public GameObject initDragPanel(Transform parent,string name,float sizeX,float sizeY)
	{
		GameObject DragPanel = new GameObject();
		DragPanel.name ="DragPanel";
		DragPanel.transform.parent = parent;
		DragPanel.transform.localScale  = Vector3.one;
		UIScrollView uis = DragPanel.AddComponent<UIScrollView>();
		uis.movement = UIScrollView.Movement.Vertical;
		UIPanel uip = DragPanel.GetComponent<UIPanel>();
		uip.clipping = UIDrawCall.Clipping.SoftClip;
		uip.clipOffset = new Vector2(0,0);
		uip.clipSoftness = new Vector2(4,4);
		uip.clipRange = new Vector4(25, -7,sizeX , sizeY);
		uip.depth = getParentDepth()+4;
		DragPanel.transform.localPosition = new Vector3(540,-370,0);
		
		return DragPanel;
	}

	/// <summary>
	/// All three tabs share a group name and OnTabBtnClick, which tells them apart by objName.
	/// </summary>
	private Button CreateTabButton(Transform parent, string objName, string btnName, int btnx = 0, int btny = 0)
	{
		Button btn;
		btn = UICreate.createButton(parent.gameObject, btnName, btnx, btny, 154, 56, 28);
		btn.transform.name = objName;
		btn.styleName = "ButtonProperty";
		btn.groupName = "ExpressionTabBtn";
		btn.labelPoint = new Vector3(-10, 0, 0);
		btn.onClick = OnTabBtnClick;
		
		btn.setSize(124, 56);
		btn.setDepth(2);
		return btn;
	}

	/// <summary>
	/// Shows only the panel that matches the clicked tab's name; any other name hides all three.
	/// </summary>
	private void OnTabBtnClick(GameObject go)
	{
		ExpressiondragList.SetActive(go.name == "expression");
		EquipdragList.SetActive(go.name == "Bag");
		
		HistoryParent.SetActive(go.name == "Past");
	}

	/// <summary>
	/// 刷新聊天历史记录
	/// </summary>
	public void refreshHistory()
	{
		// Clears and rebuilds every time. It returns right after clearing when there is no
		// history, leaving the tab empty.
		contentList.Clear();
		deleC(HistoryParent);
		List<string> Backlist = Historydata;
		if(Backlist.Count == 0) return;
		float tempy = 75;
		for(int i = 0 ; i < Backlist.Count; i ++ )
		{
			UILabel mLabel = UICreate.createLabel(HistoryParent , Backlist[i],0,-6);
			mLabel.fontSize = 22;
			mLabel.spacingX = 1;
			mLabel.spacingY = 4;
			mLabel.pivot = UIWidget.Pivot.TopLeft ;
			mLabel.gameObject.name = ("ChatContent");
			// Labels wider than 300 are capped and grow in height; shorter ones size freely.
			if(mLabel.width > 300){
				mLabel.width = 300;
				mLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
			}else{
				mLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
			}
			
			
			BoxCollider bc = mLabel.gameObject.AddComponent<BoxCollider>();
			bc.size = mLabel.localSize;
			// The pivot is top-left, so the collider centre is moved by half the width to the
			// right and half the height down to cover the label.
			bc.center = new Vector3(mLabel.width/2 , -mLabel.height/2);
			
			
			UIEventListener listener = mLabel.gameObject.AddComponent<UIEventListener>();
			
			listener.onClick = HistoryClick;
			
			mLabel.gameObject.AddComponent<UIDragScrollView>().scrollView = HistoryContent.GetComponent<UIScrollView>();
			
			contentList.Add(mLabel);


			// Speech-bubble background anchored around its label with fixed margins.
			UISprite Cbg = UICreate.createUISprite(HistoryParent, "ltqipao1",   26, -2 ,null,CM.uiAtlas);
			Cbg.pivot = UIWidget.Pivot.TopRight; 
			
			Cbg.SetAnchor(mLabel.gameObject , -12 , -5 , 18, 6);
			
			Cbg.transform.localPosition = new Vector3(26,-2,0);
			
			
			Cbg.gameObject.name = ("CCBG");
		}
		// Right-aligns each label at x = 260 - width, starting at y 75 and stepping down by 25
		// plus its height. For example, heights 30 and 60 put the labels at 75 and 20.
		for(int i = 0 ; i < contentList.Count; i ++ ){
			UILabel mLabel = contentList[i];
			mLabel.transform.localPosition = new Vector3(260 - mLabel.width , tempy , 0 );
			tempy -= (25+mLabel.height);
			
		}
		
	}

	
	public void deleC(GameObject parentObj)
	{
		// Destroy in Unity is deferred to the end of the frame, so childCount does not change
		// during this loop.
		for(int i=0 ; i < parentObj.transform.childCount ; i ++ ){
			GameObject child = parentObj.transform.GetChild(i).gameObject;
			UnityEngine.Object.Destroy(child);
		}
		// Only clearing ChatContent resets chatContentList, which keeps the list matching the
		// bubbles.
		if (parentObj == ChatContent)
			chatContentList.Clear();
	}
	/// <summary>
	/// 点击发送按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnSendBtnClick(GameObject go)
	{
		string content = uiInput.Value;

		// Empty input is ignored unless a position message is being sent.
		if (content == "" && !isPosition)
			return;
		if (isPosition) 
		{
			int sceneId = PlayerData.getInstance ().data.sceneId;
			int px =PlayerData.getInstance ().data.px;
			int py =PlayerData.getInstance ().data.py;
			double heroid = PlayerData.getInstance ().data.roleId;
			string tempString = LanUtil.getValue(310213);

			// Replaces the typed text with the localized template filled with scene id, x, y and
			// role id.
			content = string.Format (tempString,sceneId,px,py,heroid);
			FriendsManager.GetInstance ().isneedband = false;
			isPosition = false;
		}
		// Players whose vipType is at least PrivatevipTalknum need level PrivatevipTalklevel; all
		// others need PrivateBanTalklevel. For example, with talknum 3, vipType 5, talklevel 30
		// and level 20, the send is blocked with message 265028.
		if (!(PlayerData.getInstance ().data.vipType < CommonConfig.getPrivatevipTalknum ())) 
		{
			if(PlayerData.getInstance().data.level < CommonConfig.getPrivatevipTalklevel())
			{
				FloatTextControl.addCenterMulti (LanUtil.getValue (265028));
				return;
			}

		} 
		else 
		{
			if(PlayerData.getInstance().data.level < CommonConfig.getPrivateBanTalklevel())
			{
				FloatTextControl.addCenterMulti (LanUtil.getValue (265028));
				return;
			}
		}


		if(FM._personCommonInfo == null){
			FloatTextControl.addCenterMulti(LanUtil.getValue(263033));
			return;
		}

		// When the partner's isOnline equals 1, a message is shown and nothing is sent.
		if(FM._personCommonInfo.isOnline == 1){
			FloatTextControl.addCenterMulti(LanUtil.getValue(263034));
			return;
		}

		FriendsManager FriendM = FriendsManager.GetInstance();
		// The recipient comes from FM.NowFriendSubItem, not from _personCommonInfo. Friends get a
		// plain message; anyone else gets one with type 1.
		if (FriendM.IsMyFriendbyid (FM.NowFriendSubItem.mdata.objId))
		AppFacade.getInstance ().SendNotification("SprivateChat", new PrivateChatContent(){objId = FM.NowFriendSubItem.mdata.objId,content = content });
		else 
			AppFacade.getInstance ().SendNotification("SprivateChat", new PrivateChatContent(){objId = FM.NowFriendSubItem.mdata.objId,content = content,type = 1 });

		// The text is cleared only after a send; every early return keeps what the player typed.
		uiInput.Value = "";
	
	}

	private void expressionOnClick(GameObject go)
	{
		if (go.name == "btnf")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("recomfriendpanel",0,0,null,null));
		}
		else
		{
		isshowExpressionUI = !isshowExpressionUI;
		ExpressionUI.SetActive(isshowExpressionUI);
		// History is rebuilt on every toggle, including when the popup closes.
		refreshHistory();
		}
	}

	public override void destroy()
	{
		instance = null;
		// Removed by name, matching the mediator registered in OnStart.
		AppFacade.getInstance().RemoveMediator("FriendMediator");
		base.destroy();
	}

	public void SetButtonListShow(bool show)
	{

		buttonList.gameObject.SetActive(show);
	}

	private void HistoryClick(GameObject go)
	{
		// Clicking a history entry appends its text to the input.
		UILabel label = go.GetComponent<UILabel>();
		
		uiInput.Value += label.text;
	}

	public void AddExpressionToInput(string ExpicID)
	{
		uiInput.Value += ExpicID;
	}

	public void updataSub(int type)
	{
		if (TypedragList == null) return;

		// Every cell is cast to FriendWithSubCell; only cells whose Mtype equals type are updated.
		foreach (ListCell cell in TypedragList.getTileList.cellList) 
		{
			FriendWithSubCell fcell = cell as FriendWithSubCell;
			if (fcell.Mtype == type) 
			{
				fcell.updataSub(type,false);
			}
		}
	}

	public void ChackisneedLoad(personCommonInfo _personCommonInfo)
	{
		// Resets history, the header and the bubbles, then replays stored messages with isnew
		// false. addChatContent filters against FM._personCommonInfo, so the partner's messages
		// appear only if that field already refers to this partner.
		if (ChatContent==null) return;
			Historydata.Clear();
			Chatwith.text = LanUtil.getValue(263035) + _personCommonInfo.name + LanUtil.getValue(263036);
			deleC(ChatContent);
			// The ChatData key is the sum of both ids, for example 1000 + 2500 = 3500.
			double ObjId = PlayerData.getInstance().data.roleId + _personCommonInfo.objId;
			if (FM.ChatData.ContainsKey(ObjId))
			{
				if (FM.ChatData[ObjId] != null)
				{
					List<PrivateChatContent> TempList = FM.ChatData[ObjId];
					foreach (PrivateChatContent value in TempList)
					{
						addChatContent(value,false);
						if (value.objId == PlayerData.getInstance().data.roleId)
							Historydata.Add(value.content);
					}
				}
			}
	}

	public void ClearContent()
	{
		if (ChatContent==null) return;
		deleC(ChatContent);
		Chatwith.text = "";}
}
