/*
 * Singleton that builds and drives the chat UI and turns chat payloads into NGUI markup.
 * initChatprefab must run first, because it creates the root that CreateMiniChat and CreateChatUI
 * parent their objects under. The constructor's two atlas loads finish later through initUI.
 * Messages are kept per type by tosave and filtered by GetIsNeedshow. DivisionJson renders them,
 * handing each JSON segment to ToDivisionJson, which fills a format string with config names or
 * [url] links. goPostion, goposition and GotoNow take a scene id and coordinates as strings and
 * either request a quick jump or start auto-routing after a confirm dialog.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using MiniJSON;
using UnityEngine;

public class ChatManager
{
	private static ChatManager _instance;
	
	/// <summary>
	/// Created on first call, and constructing it starts the atlas loads, so the first call has
	/// that side effect.
	/// </summary>
	public static ChatManager GetInstance()
	{
		if (_instance == null)
		{
			_instance = new ChatManager();
		}
		return _instance;
	}
	public List<System.Object> ChatContent = new List<System.Object>();
	public List<string> HistoryChat = new List<string>();
	
	public UnityEngine.Transform Parent;
	public GameObject MiniChatUI;
    public GameObject chatObj;
	public GameObject ChatUI;
	public GameObject ExpressionUI;
	
	public chatLock lockState;
	
	/// <summary>
	/// Shown position of the mini chat, the same as the start position set in CreateMiniChat;
	/// showEvertying tweens to and from it.
	/// </summary>
	private UnityEngine.Vector3 miniChatPos = new UnityEngine.Vector3 (30, -206);
	
	/// <summary>
	/// NGUI color tags chosen by item color minus one, floored at zero; for example color 3 gives
	/// index 2, "[ff00f5]".
	/// </summary>
	private string [] indexcolorlist = new string[] { "[ffffff]", "[00a5ff]", "[ff00f5]", "[ff7800]", "[ff1400]" };
	
	public int Chattype = 2;
	
	public UIAtlas uiAtlas;
	
	public UIAtlas ExpressionAtlas;
	
	public List<msg.ChatContent> NeedLoadMes = new List<msg.ChatContent>();
	
	/// <summary>
	/// Recent messages keyed by message type, filled by tosave.
	/// </summary>
	public Dictionary<int, List<msg.ChatContent>> SaveMes = new Dictionary<int, List<msg.ChatContent>>();
	
	public ChatView cv;
	//是否主动禁言
	public bool isban;

	public bool isNeedBan = true;

	/// <summary>
	/// Item IDs checked by goPostion; owning any of them offers the quick-jump path.
	/// </summary>
	private string[] shoeID = new string[] { "3180030000001", "3180030010001" };
	
	public MiniChatView miniChatView;
	
	/// <summary>
	/// Both atlas loads report to initUI, which tells them apart by atlas name; they may finish
	/// after the mini chat has been built.
	/// </summary>
	private ChatManager ()
	{
		isban = false;
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("chat").Replace("?", ""), initUI);
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("expression").Replace("?", ""), initUI);
	}


	/// <summary>
	/// Keeps the newest messages per type. A list holding more than 30 drops its oldest entry
	/// before the add, so it grows to 31 and stays there: at 30 it adds to 31, and at 31 it removes
	/// to 30 and then adds. Type 4 messages also light the mini chat red point.
	/// </summary>
	public void tosave(msg.ChatContent msg){
		if(msg.type==4&&miniChatView!=null){
			miniChatView.ChangeGhRedPoint(true);
		}
		if( !SaveMes .ContainsKey(msg.type)){
			SaveMes.Add(msg.type,new List<msg.ChatContent>());
		}
		List<msg.ChatContent> list = SaveMes[msg.type];
		if(list.Count>30){
			list.RemoveAt(0);
		}
		list.Add(msg);
	}

	public void setGHred(bool isactive=false)
	{
		if(miniChatView != null)
		{
			miniChatView.ChangeGhRedPoint(isactive);
		}
	}

	/// <summary>
	/// Assumes CreateMiniChat has run, since miniChatView is null before that.
	/// </summary>
	public void RefreshMiniChatIcon()
	{
		bool isopen = FunctionManager.GetInstance().IsOpenedFunction("NationRedPacket");
		miniChatView.SetNationRedPacketState(isopen);
	}

	/// <summary>
	/// Must run before CreateMiniChat and CreateChatUI, because it sets Parent, which both parent
	/// under. The root gets a kinematic, gravity-free rigidbody and a unit box collider.
	/// </summary>
	public GameObject initChatprefab(UnityEngine.Transform parent) {
		GameObject chatobj = new GameObject();
		chatobj.name = "chatwindow";

        chatobj.transform.parent = parent;
        

		Parent = chatobj.transform;

        Rigidbody rb = chatobj.AddComponent<Rigidbody>();

        rb.useGravity = false;
		rb.isKinematic = true; 

        BoxCollider bc = chatobj.AddComponent<BoxCollider>();

        bc.center = Vector3.zero;
        bc.size = Vector3.one;
        chatobj.transform.localPosition =  new Vector3(0, 10); 
        chatobj.transform.localScale = new Vector3(1, 1, 1);

		CreateMiniChat();
		return chatobj;
	}

	/// <summary>
	/// true slides the mini chat to miniChatPos and false slides it 360 units below, using the show
	/// or hide time; iTween sends SwithOutEnd to the mini chat object when the move is done.
	/// </summary>
	public void showEvertying(bool p){
		
		if(p){
			iTween.MoveTo(MiniChatUI.gameObject,iTween.Hash("position",miniChatPos,"time",MainWinUtil.flashShowTime,"islocal",true,"oncomplete","SwithOutEnd"));
		} else {
			iTween.MoveTo(MiniChatUI.gameObject,iTween.Hash("position",new Vector3( miniChatPos.x, miniChatPos.y - 360, 0),"time",MainWinUtil.flashHideTime,"islocal",true,"oncomplete","SwithOutEnd"));
		}
		
	}
	
	/// <summary>
	/// InitMiniChatUI may run before the chat atlas is loaded; initUI calls it again if chatObj is
	/// still null when that atlas arrives.
	/// </summary>
	public void CreateMiniChat()
	{
		MiniChatUI = new GameObject();
		MiniChatUI.name = "MiniChat";
		MiniChatUI.transform.parent = Parent;
		MiniChatUI.transform.localPosition = new Vector3(30, -206);
		MiniChatUI.transform.localScale = Vector3.one;

		miniChatView = MiniChatUI.AddComponent<MiniChatView>();

        chatObj = miniChatView.InitMiniChatUI(MiniChatUI.transform);
	}

    public GameObject GetMiniChatBG()
    {
        return miniChatView.miniChatBG.gameObject;
    }
	
	/// <summary>
	/// The first call builds the window; later calls reactivate it and refresh it through
	/// RefreshChatContent and choceTap. cv is assigned only on the reopen path.
	/// </summary>
	public void OpenChatUI()
	{
		if(ChatUI == null)
		{
			CreateChatUI();
		}else{
			ChatUI.gameObject.SetActive(true);
			cv = ChatUI.GetComponent<ChatView>();
			cv.RefreshChatContent();
			cv.choceTap();
		}
	}
	
	public void CloseChatUI()
	{
		if(ChatUI != null)
			ChatUI.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The parent panel at depth 20 sits under the expression panel at depth 23.
	/// </summary>
	private void CreateChatUI()
	{
		GameObject ChatUIParent = new GameObject();
		ChatUIParent.name = "ChatUIParent";
		ChatUIParent.transform.parent = Parent;
		ChatUIParent.transform.localPosition = Vector3.zero;
		ChatUIParent.transform.localScale = Vector3.one;
		
		UIPanel pan = ChatUIParent.AddComponent<UIPanel>();
		pan.depth = 20;
		
		ChatUI = new GameObject();
		ChatUI.name = "ChatUI";
		ChatUI.transform.parent = ChatUIParent.transform;
		ChatUI.transform.localPosition = Vector3.zero;
		ChatUI.transform.localScale = Vector3.one;
		
		ChatView cview = ChatUI.AddComponent<ChatView>();
		cview.InitChatUI();
	}

	/// <summary>
	/// If the chat atlas arrives after CreateMiniChat left chatObj null, the mini chat UI is built
	/// again now that uiAtlas is set.
	/// </summary>
	private void initUI(LoadParam param)
	{

		if (param.uiatlas.name == "chat")
		{
			uiAtlas = param.uiatlas;

            if (chatObj == null && MiniChatUI != null)
            {
                MiniChatView mv = MiniChatUI.GetComponent<MiniChatView>();
                chatObj = mv.InitMiniChatUI(MiniChatUI.transform);
            }
          
		}
		if (param.uiatlas.name == "expression")
		{
			ExpressionAtlas = param.uiatlas;
		}
	}
	
	/// <summary>
	/// Follows the same build-once, reactivate-later pattern as OpenChatUI; reopening refreshes
	/// history and pack.
	/// </summary>
	public void OpenExpressionUI()
	{
		//打开表情界面
		if(ExpressionUI == null)
		{
			CreateExpressionUI();
		}else{
			ExpressionUI.SetActive(true);
			ExpressionUI.GetComponent<ChatExpressionView>().refreshHistory();
		    ExpressionUI.GetComponent<ChatExpressionView>().refreshPack();
		}
	}
	
	/// <summary>
	/// Requires ChatUI to exist, since the expression panel is created as its child.
	/// </summary>
	private void CreateExpressionUI()
	{
		ExpressionUI = new GameObject();
		ExpressionUI.name = "ExpressionUI";
		ExpressionUI.transform.parent = ChatUI.transform;
		ExpressionUI.transform.localPosition = new Vector3(0, 10, 0);
		ExpressionUI.transform.localScale = Vector3.one;
		
		UIPanel pan = ExpressionUI.AddComponent<UIPanel>();
		pan.depth = 23;

		// A 2000 by 2000 collider lets the panel take touches over a large area around the
		// expressions.
		BoxCollider bc = ExpressionUI.AddComponent<BoxCollider>();
		bc.size = new Vector3(2000,2000);
		ChatExpressionView cevw = ExpressionUI.AddComponent<ChatExpressionView>();
		cevw.InitExpressionUI();
	}
	
	public void CloseExpressionUI()
	{
		if(ExpressionUI != null)
		{
			ExpressionUI.SetActive(false);	
		}
	}
	
	/// <summary>
	/// Requires the chat window to have been created.
	/// </summary>
	public void AddExpressionToInput(string ExpicID){
		ChatUI.GetComponent<ChatView>().addInput(ExpicID);
	}
	
	/// <summary>
	/// Returns the stored text unchanged; Equips are not written out.
	/// </summary>
	public string ChatContentDataToJson(ChatContentData ccd){
		string json = ccd.ChatContent;
		
		return json;
	}

	/// <summary>
	/// Gives the sprite name for a message type's icon. Types 3 and 5 share one sprite, and any
	/// unlisted type yields an empty string.
	/// </summary>
	public string GetImagebyType(int type)
	{
		string imgname = "";
		
		switch (type)
		{
		case 0:
			imgname = "txitong";
			break;
		case 1:
			imgname = "xiaolaba";
			break;
		case 2:
			imgname = "tshijie";
			break;
		case 3:
			imgname = "tzudui";
			break;
		case 4:
			imgname = "tzhanmeng";
			break;
		case 5:
			imgname = "tzudui";
			break;
		case 9:
			imgname = "ruqin";
			break;
		case 10:
			imgname = "quyu";
			break;
		}
		return imgname;
	}
	
	/// <summary>
	/// Unlisted types default to shown. Team messages show only when their uuid is the player's
	/// team id. Faction messages show only for the player's faction, except subtypes 1 and 2, which
	/// always show. Type 10 shows only when its mapId is the current scene.
	/// </summary>
	public bool GetIsNeedshow(msg.ChatContent _ChatContent)
	{
		bool isshow = true;
		
		switch(_ChatContent.type)
		{
			case 0:
			{
				isshow = true;
				break;
			}
			case 1:
			{
				isshow = true;
				break;
			}
			case 2:
			{
				isshow = true;
				break;
			}
			case 3:
			{
				if(_ChatContent.uuid == TeamManager.GetInstance().GetMyTeamid())
				{
					isshow = true;
				}else{
					isshow = false;
				}
				break;
			}
			case 4:
			{
				if(_ChatContent.uuid == FactionManager.GetInstance ().GetMyfactionid())
				{
					isshow = true;
				}else{
					int subtype = _ChatContent.subType;
					bool isspec = subtype == 1 || subtype == 2;
					if(isspec){
						isshow = true;
					}else isshow = false;
				}
				break;
			}
			case 5:
			{
				isshow = true;
				break;
			}
			case 9:
			{
				isshow = true;
				break;
			}
			case 10:
			{
				isshow = (_ChatContent.mapId == MapConfig.currSceneId);
				break;
			}
		}
		
		return isshow;
	}
		
	/// <summary>
	/// An empty string comes back as is. Text that deserializes to a JSON array is rendered segment
	/// by segment and concatenated; anything else is returned unchanged as plain text.
	/// </summary>
	public string DivisionJson(string Ccontent)
	{
		string ccontent = "";
		
		if(Ccontent == "")
		{
			return Ccontent;
		}
		
		List<object> ch = Json.Deserialize(Ccontent) as List<object>;
		
		if(ch != null)
		{
			foreach(object o in ch)
			{
				ccontent += ToDivisionJson(o);
			}
		}else{
			ccontent = Ccontent;	
		}
		
		
		return ccontent;
	}
	
	/// <summary>
	/// Treats text as a format string. Without lanktype it is filled with lanktext, or, when
	/// lankmes has entries, with a name looked up in config by id. With lanktype it is filled with
	/// a [url=type,...][u]label[/u][/url] link, and types 2 and 5 also pass a color tag as the
	/// first argument. An unlisted lanktype returns an empty string.
	/// </summary>
	public string ToDivisionJson(object jsondata)
	{
		string chatnmr = "";
		
		string s = JsonUtil.getString(jsondata, "text");
		
		string ls = JsonUtil.getString(jsondata, "lanktext");
		
		Dictionary<string, object> lm = JsonUtil.getMiniObject(jsondata, "lankmes") as Dictionary<string, object>;
		
		string type = JsonUtil.getString(jsondata, "lanktype");
		
		string id = JsonUtil.getString(jsondata, "id");
		
		if(type == null ||  type == "")
		{
			if(lm == null || lm.Count == 0)
			{
				chatnmr = string.Format(s, ls);
			}else{
				// Each id selects which config and which lankmes key give the name. For example,
				// id "1" with lankmes mapId 1001 reads the scene config entry "1001.name".
				// Unmatched ids look up lankmes id as an item.
				switch(id)
				{
				case "1":
					chatnmr = string.Format(s, JsonUtil.getString(ConfigManager.getInstance().getMiniJson("scene"), lm["mapId"] + ".name"));
					break;
				case "2":
					chatnmr = string.Format(s, JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), lm["monsterId"] + ".name"));
					break;
				case "3":
					chatnmr = string.Format(s, JsonUtil.getString(ConfigManager.getInstance().getMiniJson("activity"), "100000001" + ".activity_name"));
					break;
				case "4":
					chatnmr = string.Format(s, JsonUtil.getString(PackConfig.getItemByID(lm["itemId"].ToString()), "generation")); 
					break;
				case "5":
					chatnmr = string.Format(s, JsonUtil.getString(ConfigManager.getInstance().getMiniJson("pet"), lm["petId"] + ".name"));
					break;
				case "6":
					chatnmr = string.Format(s, PlayerTitleManager.GetInstance().GetTitleName(int.Parse(lm["titleId"].ToString())));
					break;
				case "9":
					chatnmr = string.Format(s, JsonUtil.getString(ConfigManager.getInstance().getMiniJson("rideconfig"), "ride." + lm["id"].ToString() + ".name"));
					break;
				case "13":
					chatnmr = string.Format(s, JsonUtil.getString(ConfigManager.getInstance().getMiniJson("pet"), lm["id"] + ".name"));
					break;
				case "10":
					chatnmr = string.Format(s, JsonUtil.getString(ConfigManager.getInstance().getMiniJson("rideconfig"), "ride." + lm["id"] + ".name"));
					break;
				default:
					chatnmr = string.Format(s, JsonUtil.getString(PackConfig.getItemByID(lm["id"].ToString()), "name"));
					break;
				}
			}
		}else{
				switch(type)
				{
				case "1":
					chatnmr = string.Format("[url={0},{1}][u]{2}[/u][/url]", type, lm["objId"], ls);
					chatnmr = string.Format(s, chatnmr);
					break;
				case "3":
					int monsterid = int.Parse(lm["monsterId"].ToString());
					string posa = "0";
					string posb ="0";
					// A zero monsterId leaves both coordinates as "0"; otherwise they come from
					// that map's boss entry in the scene config.
					if(monsterid != 0)
					{
						posa = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("scene"), lm["mapId"] + ".boss." + lm["monsterId"] + ".posX");
						posb = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("scene"), lm["mapId"] + ".boss." + lm["monsterId"] + ".posY");
					}
					chatnmr = string.Format("[url={0},{1},{2},{3}][u]{4}[/u][/url]", type, lm["mapId"], posa, posb, ls);
					chatnmr = string.Format(s, chatnmr);
					break;
				case "4":
					chatnmr = string.Format("[url={0},{1}][u]{2}[/u][/url]", type, lm["activeId"], ls);
					chatnmr = string.Format(s, chatnmr);
					break;
				case "2":
					// The label is the item's configured name, and the link carries the item id
					// and the lankmes uuid. The color index is item color minus one, floored at 0.
					ToolVO tvo =  MoreUtil.getVoById(lm["itemId"].ToString());
					chatnmr = string.Format("[url={0},{1},{2}][u]{3}[/u][/url]", type, tvo.id, lm["uuid"], tvo.name);
					int tp = (tvo.color - 1);
					if(tp < 0)
						tp = 0;
					chatnmr = string.Format(s, indexcolorlist[tp], chatnmr);
					break;
				case "5":
					ToolVO pvo = MoreUtil.getVoById(JsonUtil.getString(jsondata, "itemid"));
					chatnmr = string.Format("[url={0},{1}][u]{2}[/u][/url]", type, JsonUtil.getString(jsondata, "lankmes"), pvo.name);
					// Color 0 maps to index 0, the same as color 1.
					chatnmr = string.Format(s, indexcolorlist[pvo.color > 0 ? pvo.color - 1 : 0], chatnmr);
					break;
				case "10":
					string str = LanUtil.getValue(265001);
					chatnmr = string.Format("[url={0},{1}][u]{2}[/u][/url]", type, JsonUtil.getString(jsondata, "lankmes"), JsonUtil.getString(jsondata, "mtext"));
					chatnmr = string.Format(s, chatnmr);
					break;
				}
		}
		
		return chatnmr;
	}
	
	/// <summary>
	/// Builds a link to a gold history entry by uuid, colored by the item's color value, with [-]
	/// closing the color. Returns an empty string when the item id is unknown.
	/// </summary>
	public string ToDivision(GoldHistory dataGoldHistory)
	{
		string chatnmr = "";
		ToolVO tvo =  MoreUtil.getVoById(dataGoldHistory.m_itemId) ;
		
		if(tvo != null)
		{
			int tp = (tvo.color - 1);
			if(tp < 0)
				tp = 0;
			
			chatnmr = string.Format("[url={0},{1}]{2}[u]{3}[-][/u][/url]", "goldEquip", dataGoldHistory.m_uuid,indexcolorlist[tp], tvo.name);
		}
		
		return chatnmr;
	}
	
	/// <summary>
	/// True when the pack holds at least one of this item.
	/// </summary>
	public bool getisHorn(){
		return PackListUtil.getInstance().getDragInfoVO("3170030010001" ,true).counts > 0;
	}
	
	/// <summary>
	/// Players with any shoeID item or a VIP level above 0 get a confirm dialog leading to
	/// goposition's quick jump; everyone else goes through GotoNow.
	/// </summary>
	public void goPostion(string sceneId, string x, string y )
	{
		PackInfoVO vo= PackListUtil.getInstance().getDragInfoVO( shoeID);
		if(vo.counts > 0 || VipInfoVO.getInstance().getVipLv()>0){
			MyAlert.cancelEnable = true;
			MyAlert.getInstance().showWindow(LanUtil.getValue(265027),
				delegate {
				goposition(sceneId,x,y);
			}
			);
		}
		else{
			GetInstance().GotoNow(sceneId,x,y);
		}
	}

	/**
	 * 寻路
	 * **/ 
	public void goposition(string sceneId, string x, string y)
	{
		// int.Parse throws on non-numeric input. The request goes out as an sQuickReach
		// notification with istask set to 1.
		PopupUtil.closeAllWin();
		
		BaseVo vo = new BaseVo();
		vo.sceneId = int.Parse(sceneId);
		vo.posX = int.Parse(x);
		vo.posY = int.Parse(y);
		vo.istask =1 ;
		AppFacade.getInstance().SendNotification("sQuickReach",vo);
	}
	
	/// <summary>
	/// After confirmation, scene ids in the 1085 and 4002 groups first need their function opened;
	/// returning there only leaves the delegate, so no route starts. For isfuben scenes the player
	/// is not already in, an enter request is sent and a delayed float text is shown. Auto-routing
	/// then starts for every case past those checks, and the chat and popups close.
	/// </summary>
	public void GotoNow(string senceid,string x,string y){
		MyAlert.cancelEnable = true;
		
		MyAlert.getInstance().showWindow(LanUtil.getValue(265022),delegate {
			if(isfuben(senceid)){
				if(int.Parse(senceid)/1000 == 1085 && !FunctionManager.GetInstance().IsOpenedFunction("LingShouDaBao"))
				{
					FunctionManager.GetInstance().ShowWarn("LingShouDaBao");
					return;
				}else if(int.Parse(senceid)/1000 == 4002 && !FunctionManager.GetInstance().IsOpenedFunction("LingshouCross")){
					FunctionManager.GetInstance().ShowWarn("LingshouCross");
					return;
				}				
				else if(!(MapConfig.currSceneId == int.Parse(senceid))){
					AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene", new List<object> {senceid,x,y});
					FrameTimerManager.getTimer("default").add(3, 1,delegate{
						FloatTextControl.addCenterMulti(LanUtil.getValue(265021));
					});
				}
			}
			
			
			AutoRouteVO avo = new AutoRouteVO();
			avo.action = RolePlayer.HOOK;
			avo.sceneId = int.Parse(senceid);
			avo.absolute  = new Vector2(int.Parse (x),int.Parse(y));
			WorldMapUtil.endPoint = avo;
			WorldMapUtil.moveTo(avo);
			
			ChatManager.GetInstance().CloseChatUI();
			PopupUtil.closeAllWin();
		});
	}
	
	/// <summary>
	/// Groups scene ids by thousands: 1085003 / 1000 is 1085, so it matches. The groups are 4002,
	/// 1085 and 1090.
	/// </summary>
	private bool isfuben(string senceid){
		int tmpsenceid = int.Parse(senceid);
		return tmpsenceid / 1000 == 4002 || tmpsenceid / 1000 == 1085 || tmpsenceid / 1000 == 1090;
	}
}
