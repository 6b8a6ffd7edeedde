/*
 * Builds and runs a tabbed chat window. InitChatUI lays out the backdrop, the left tab column, the
 * bottom input bar and a scroll view that holds one content node per channel, then selects the tab
 * for ChatManager's current channel. Every channel node stays alive under the scroll view, and
 * switching tabs only moves the chosen node into view while the rest are parked at (999,999).
 * CM.Chattype is the shared channel index: it equals a tab's position in Tabindexlist and the
 * message type that tab shows. A channel's saved history is loaded the first time its tab is
 * opened, and newMessage only adds live messages for channels already loaded. The send button
 * checks level, cooldown, filter and horn rules before raising chat notifications through
 * AppFacade.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class ChatView : MonoBehaviour
{
	/// <summary>
	/// Shared chat state such as the current channel (Chattype), the lock state and the queued and
	/// saved messages. It is fetched in Start, and again in InitLeftUI if it is still null.
	/// </summary>
	private ChatManager CM;

	private Transform Parent;

	private UISprite closeBtn;

	/// <summary>
	/// Holds whichever tab button UpdateTablist created last, not only the system tab.
	/// </summary>
	private Button sysChatBtn;

	/// <summary>
	/// Y position of the next tab button. UpdateTablist resets it to 185 and lowers it by 68 for
	/// each button.
	/// </summary>
	int tabButtonY = 185;

	/// <summary>
	/// Scroll view created by initDragPanel. Every channel content node is its child, and scrolling
	/// is done by moving its UIPanel clip offset.
	/// </summary>
	private GameObject ContentScrollView = null;

	private GameObject ChatContent = null;//世界内容节点

	private GameObject SystemContent = null;//系统内容节点

	/// <summary>
	/// One-column table on SystemContent that stacks system rows in insertion order.
	/// addSystemContent parents rows to it.
	/// </summary>
	private UITable SystemUITable = null;

	private GameObject TeamContent = null;//队伍内容节点

	private GameObject FactionContent = null;//帮派内容节点

    private GameObject FactionmeetingContent = null;//帮派内容节点

	private GameObject ZuduiContent = null;//组队节点

	/// <summary>
	/// Same kind of table on ZuduiContent, for the invitation rows added by addzuduiContent.
	/// </summary>
	private UITable ZuduiUITable = null;

	private GameObject SpanworldChatContent = null;//跨服世界内容节点

	private GameObject AreaChatContent = null;//当前地图内容节点

	private GameObject HornChatContent = null;

	/// <summary>
	/// Type 2 rows, plus type 9 rows outside cross-server mode. RefreshChatContent restacks them
	/// when Chattype is 2.
	/// </summary>
	private List<ChatContentView> chatContentList = new List<ChatContentView>();

	/// <summary>
	/// Team rows (type 3).
	/// </summary>
	private List<ChatContentView> TchatContentList = new List<ChatContentView>();

	/// <summary>
	/// Faction rows (type 4).
	/// </summary>
	private List<ChatContentView> FchatContentList = new List<ChatContentView>();

    private List<ChatContentView> FMchatContentList = new List<ChatContentView>();

	/// <summary>
	/// Type 9 rows added while FuBenUtil.isSpanvade() is true.
	/// </summary>
	private List<ChatContentView> SpanworldContentList = new List<ChatContentView>();

	private List<ChatContentView> AreachatContentList = new List<ChatContentView>();

	private List<ChatContentView> HornChatContentList = new List<ChatContentView>();

	/// <summary>
	/// Counts rows added while chat is locked. Any row added while unlocked resets it to 0.
	/// </summary>
	private int lockChatNum = 0;

	/// <summary>
	/// Locked-mode stacking offset shared by types 1 and 2. It is the summed height of rows added
	/// since the lock began, so each new row goes below the last one.
	/// </summary>
	private float lockChatPos=0f;

	/// <summary>
	/// Same offset for team rows (type 3).
	/// </summary>
	private float lockTChatPos=0f;

	/// <summary>
	/// Offset written only by type 4 rows, but also read by types 9 and 10 when they place locked
	/// rows.
	/// </summary>
	private float lockFChatPos=0f;

	private UnityEngine.GameObject lockChat = null;

	/// <summary>
	/// Input component created by initInput. It must exist before anything sends or appends text.
	/// </summary>
	private UIInput uiInput = null;

	private GameObject uiInputgame=null;

	/// <summary>
	/// Set by addEquipMes. While it is true, the next send transmits equipMes and equipuuid instead
	/// of the typed text and then clears the flag.
	/// </summary>
	private bool isequip = false;

	private string equipMes = "";

	private string equipuuid = "";

	/// <summary>
	/// Holds the position, expression, input and send controls. It is hidden on tabs where sending
	/// is off.
	/// </summary>
	private GameObject BelowParent = null;

	/// <summary>
	/// Notice label shown in place of BelowParent on receive-only tabs. It is parented to the
	/// window root, so it stays visible when BelowParent is hidden.
	/// </summary>
	private UILabel tishi;



	/// <summary>
	/// Buttons of the current tab set. UpdateTablist rebuilds it, and choceTap and OnTabBtnClick
	/// search it.
	/// </summary>
	private List<Button> Tablist = null;

	/// <summary>
	/// Channel types whose saved history has been loaded since the window was built or last closed.
	/// newMessage ignores messages of any other type.
	/// </summary>
	private List<int> haveload;

	private GameObject TabBtnParent = null;

	/// <summary>
	/// Tab set used outside cross-server mode, mapping each button object name to the localization
	/// key for its caption.
	/// </summary>
	private Dictionary<string,string> Generallist = new Dictionary<string,string>
	{
		{"sysChatBtn","265007"},
		{"worldChatBtn","265008"},
		{"invitationChatBtn","265009"},
		{"teamChatBtn","265010"},
		{"hornChatBtn","265011"},
		{"gangChatBtn","265012"},
	};

	/// <summary>
	/// Tab set used when FuBenUtil.isSpanvade() is true. It has span-world and area tabs in place
	/// of the world and gang tabs.
	/// </summary>
	private Dictionary<string, string> Spanelist = new Dictionary<string, string>
	{
		{"sysChatBtn","265007"},
		{"SpanworldChatBtn","265023"},
		{"AreaChatBtn","265024"},
		{"invitationChatBtn","265009"},
		{"teamChatBtn","265010"},
		{"hornChatBtn","265011"},
	};

	/// <summary>
	/// A name's position in this list is the channel type stored in CM.Chattype, e.g. "teamChatBtn"
	/// is 3 and "AreaChatBtn" is 10. The entries "6", "7" and "8" match no tab and keep those last
	/// two at 9 and 10.
	/// </summary>
	private List<string> Tabindexlist = new List<string>() { "sysChatBtn", "hornChatBtn", "worldChatBtn", "teamChatBtn", "gangChatBtn", "invitationChatBtn", "6", "7", "8", "SpanworldChatBtn", "AreaChatBtn" };

	/// <summary>
	/// realtimeSinceStartup of the last non-horn message that passed all checks. The talk cooldown
	/// is measured from it.
	/// </summary>
	private float lastTime = 0;

	/// <summary>
	/// Name of the last clicked tab. newMessage reads it to decide whether to scroll the system
	/// list or the invitation list.
	/// </summary>
	string nowClickname = "";

	void Start()
	{
		AppFacade.getInstance().RegisterMediator(new ChatViewMediator(this));

		CM = ChatManager.GetInstance();
	}

	/// <summary>
	/// Builds the whole window under this object. The three Init calls must run in this order:
	/// InitContentUI ends in choceTap, which clicks a tab and needs TabBtnParent from InitLeftUI
	/// plus BelowParent, uiInputgame and tishi from InitBelowUI.
	/// </summary>
	public void InitChatUI()
	{
		Parent = this.gameObject.transform;
		haveload = new List<int>();
		UISprite chatBG1 = UICreate.createUISprite(Parent.gameObject, "black_bg", 0, 0, null, null);
		chatBG1.name = "ChatUIBG";
		chatBG1.alpha = 0.7f;
		// Oversized semi-transparent backdrop drawn behind the window at depth -1. Its collider
		// takes clicks that land outside the window.
		chatBG1.SetDimensions(2000, 2000);
		chatBG1.transform.localScale = UnityEngine.Vector3.one;
		chatBG1.depth = -1;
		BoxCollider tBoxCollider = chatBG1.gameObject.AddComponent<BoxCollider>();
		tBoxCollider.size = chatBG1.localSize;

		UISprite chatBG2 = UICreate.createUISprite(Parent.gameObject, "window_bg", 0, 0, null, MyUISettings.atlas4);
		chatBG2.name = "ChatUIBG2";
		chatBG2.SetDimensions(745, 526);
		chatBG2.transform.localScale = UnityEngine.Vector3.one;
		chatBG2.transform.localPosition = new Vector3(-6, -23);
		chatBG2.depth = 0;

		// Close button at the top right. Its collider and listener send clicks to closeWindow.
		closeBtn = UICreate.createUISprite(Parent.gameObject, "btn_close", 352, 229, null, null);
		closeBtn.depth = 2;
		BoxCollider closeBC = closeBtn.gameObject.AddComponent<BoxCollider>();
		closeBC.size = closeBtn.localSize;

		UIEventListener closeListener = closeBtn.gameObject.AddComponent<UIEventListener>();
		closeListener.onClick = closeWindow;
		InitLeftUI();

		InitBelowUI();

		InitContentUI();
	}

	/// <summary>
	/// Creates the tab column container and its background. The buttons themselves are added later
	/// by UpdateTablist under TabBtnParent.
	/// </summary>
	private void InitLeftUI()
	{
		GameObject obj = new GameObject();
		obj.name ="TabParent";
		obj.transform.parent = Parent;
		obj.transform.localPosition = UnityEngine.Vector3.zero;
		obj.transform.localScale = Vector3.one;

		//背景
		UISprite board12 = UICreate.createUISprite(obj, "board2", 0, 0, null, null);
		board12.depth =1;
		board12.SetDimensions(144, 436);
		board12.transform.localPosition = new Vector3(-292, 6);
		TabBtnParent = new GameObject();
		TabBtnParent.name ="TabParent";
		TabBtnParent.transform.parent = obj.transform;
		TabBtnParent.transform.localPosition = new Vector3(31, 0, 0);
		TabBtnParent.transform.localScale = UnityEngine.Vector3.one;
		// InitChatUI can run before Start, so CM is fetched here if needed. InitBelowUI reads
		// CM.uiAtlas right after this.
		if(CM == null)
		{
			CM = ChatManager.GetInstance();
		}
		// Each new build starts unlocked, so RefreshChatContent restacks rows and resets the
		// scroll.
		CM.lockState = chatLock.unLock;
	}

	/// <summary>
	/// Rebuilds the tab buttons for the current mode and remaps the world channel to its
	/// cross-server counterpart where needed.
	/// </summary>
	private void UpdateTablist()
	{
		if (TabBtnParent == null)
		{
			return;
		}
		// Destroy is deferred to the end of the frame, so childCount stays fixed during this loop
		// and every old button is removed.
		for (var i = 0; i < TabBtnParent.transform.childCount; i++)
		{
			Destroy(TabBtnParent.transform.GetChild(i).gameObject);
		}
		Tablist = new List<Button>();
		IDictionaryEnumerator Iter = (FuBenUtil.isSpanvade() ? Spanelist : Generallist).GetEnumerator();
		// Only channel 2 is remapped: in cross-server mode a Chattype of 2 becomes 9 (span world).
		// Any other value is kept, including 9 outside that mode.
		CM.Chattype = CM.Chattype == 2 ? FuBenUtil.isSpanvade() ? 9 : 2 : CM.Chattype;
		tabButtonY = 185;
		// Buttons are laid out from y 185 downward in the dictionary's enumeration order, 68
		// apart, so the sixth tab lands at y -155.
		while (Iter.MoveNext())
		{
			sysChatBtn = CreateTabButton(TabBtnParent.transform, Iter.Key.ToString(), LanUtil.getValue(Iter.Value.ToString()), -312, tabButtonY);
			sysChatBtn.styleName = "ButtonProperty";
			sysChatBtn.changeLabelColor(new Color(130/255f, 70/255f, 10/255f));
			tabButtonY = tabButtonY - 68;
			Tablist.Add(sysChatBtn);
		}
	}



	//检查是否需保存的消息
	public void ChackisneedLoad()
	{
		// Drains CM.NeedLoadMes. Type 0 goes to the system table and type 5 to the invitation
		// table. Anything else becomes a chat row, followed by a restack.
		foreach(var item in CM.NeedLoadMes)
		{
			if(item.type==0)
			{
				addSystemContent(item);
			}
			else if(item.type==5)
			{
                addzuduiContent(item);
			}
			else
			{
                addChatContent(item.type, item.sourObjId, item.sourOcc, item.sourVip, item.sourName, item.content, item.subType, item);
                RefreshChatContent();
			}
		}
        // Cleared only after the loop, because a list cannot be changed while it is being
        // enumerated.
        CM.NeedLoadMes.Clear();
	}

	//点击的时候去检查
	public void ToChackisneedLoad()
	{
        // Loads CM.SaveMes for the current channel at most once, until closeWindow clears
        // haveload. Messages are routed the same way as in ChackisneedLoad.
        List<msg.ChatContent> li = new List<msg.ChatContent>();
        if(!haveload.Contains(CM.Chattype))
		{
			// The channel is marked loaded even when SaveMes has no entry for it, so newMessage
			// starts accepting its live messages.
			haveload.Add(CM.Chattype);
            if(CM.SaveMes.ContainsKey(CM.Chattype))
            {
                li = CM.SaveMes[CM.Chattype];
                foreach (var item in li)
                {
					if (item.type == 0)
					{
						addSystemContent(item);
					}
					else if (item.type == 5)
					{
						addzuduiContent(item);
					}
					else
					{
						addChatContent(item.type, item.sourObjId, item.sourOcc, item.sourVip, item.sourName, item.content, item.subType, item);
						RefreshChatContent();
					}
                }
            }       
		}
	}

	/// <summary>
	/// Closes through ChatManager and forgets which channels were loaded, so reopening reloads
	/// saved history. It then destroys every row in each channel node and empties the row lists,
	/// but the nodes themselves stay.
	/// </summary>
	void closeWindow(GameObject go)
	{
		CM.CloseChatUI();
		haveload.Clear();
		deleC(ChatContent);
		deleC(SystemContent);
		deleC(TeamContent);
		deleC(FactionContent);
        deleC(FactionmeetingContent);
        deleC(ZuduiContent);
		deleC(SpanworldChatContent);
		deleC(AreaChatContent);
		deleC(HornChatContent);
		chatContentList.Clear();
		TchatContentList.Clear();
		FchatContentList.Clear();
		SpanworldContentList.Clear();
		AreachatContentList.Clear();
		HornChatContentList.Clear();
        AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
	}

	/// <summary>
	/// Creates one tab button named objName, which is the name OnTabBtnClick and Tabindexlist match
	/// on. It is captioned btnName and wired to OnTabBtnClick.
	/// </summary>
	Button CreateTabButton(Transform parent, string objName, string btnName, int btnx = 0, int btny = 0)
	{
		var btn = UICreate.createButton(parent.gameObject, btnName, btnx, btny, 154, 56, 28);
		btn.name = objName;
        btn.styleName = "ButtonChatTab";
		btn.effectStyle(UILabel.Effect.None,new Color(60 / 255f, 100 / 255f, 110 / 255f,1) );
		btn.onClick = OnTabBtnClick;
		btn.setSize(160, 67);
		btn.setDepth(1);
		btn.labelPoint = new Vector3(-10, 0, 0);
		return btn;
	}

	/// <summary>
	/// Switches the visible channel. The team, horn and gang tabs show a notice and return without
	/// switching when the player has no team, horn or faction. Otherwise the chosen node moves into
	/// view, the others are parked, tab colours and the input bar are updated, CM.Chattype is set,
	/// saved history is loaded once and rows are restacked.
	/// </summary>
	void OnTabBtnClick(GameObject go)
	{
		nowClickname = go.name;
		// Sending stays on for every tab except system and invitation. That includes the
		// span-world and area tabs, which have no case here.
		var sendState = true;
		switch (go.name)
		{
            case "worldChatBtn": sendState = true; break;
            case "sysChatBtn":  sendState = false; break;
			case "invitationChatBtn":  sendState = false; break;
			case "teamChatBtn": if (!TeamManager.GetInstance().ishaveTeam())
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(265013));
					return;
				}
				break;
			case "hornChatBtn": if (!ChatManager.GetInstance().getisHorn()) 
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(265014));
					return;
				}; break;
			case "gangChatBtn": if (!FactionManager.GetInstance().Isinfaction())
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(265015));
					return;
				}; break;
		}

		// ChatContent already exists after InitContentUI. It is created here only if this runs
		// before that.
		if (ChatContent == null)
		{
			ChatContent = new GameObject();
			ChatContent.transform.parent = ContentScrollView.transform;
			ChatContent.transform.localPosition = Vector3.zero;
			ChatContent.transform.localScale = Vector3.one;
			ChatContent.name="ChatContent";
		}
		if (ChatContent==null)
		{
			ChatContent = new GameObject();
			ChatContent.transform.parent = ContentScrollView.transform;
			ChatContent.transform.localPosition  = Vector3.zero;
			ChatContent.transform.localScale = Vector3.one;
			ChatContent.name="ChatContent";
		}
		// Hidden channels are moved far outside the clipped area rather than deactivated, so their
		// rows and layout survive tab switches.
		ChatContent.transform.localPosition = go.name == "worldChatBtn" ? Vector3.zero : new Vector3(999,999,0);
		if (SystemContent == null)
		{
			SystemContent = new GameObject();
			SystemContent.name="SystemContent";
			SystemContent.transform.parent = ContentScrollView.transform;
			// The two table-based nodes (system and invitation) sit at (-270, 218) instead of at
			// the origin.
			SystemContent.transform.localPosition = new Vector3(-270, 218);
			SystemContent.transform.localScale = Vector3.one;
		}
		SystemContent.transform.localPosition = go.name == "sysChatBtn" ? new Vector3(-270, 218) : new Vector3(999, 999, 0);

		if (TeamContent == null)
		{
			TeamContent = new GameObject();
			TeamContent.transform.parent = ContentScrollView.transform;
			TeamContent.transform.localPosition = Vector3.zero;
			TeamContent.transform.localScale = Vector3.one;
			TeamContent.name="TeamContent";
		}
		TeamContent.transform.localPosition = go.name == "teamChatBtn" ? Vector3.zero: new Vector3(999, 999, 0);

        // The faction meeting node shares the gang tab and is only moved while
        // FuBenUtil.isFactionMeeting() is true.
        if (FuBenUtil.isFactionMeeting())
            FactionmeetingContent.transform.localPosition = go.name == "gangChatBtn" ? Vector3.zero : new Vector3(999, 999, 0);
		FactionContent.transform.localPosition = go.name == "gangChatBtn" ? Vector3.zero : new Vector3(999, 999, 0);

		ZuduiContent.transform.localPosition = go.name == "invitationChatBtn" ? new Vector3(-270, 218) : new Vector3(999, 999, 0);

		SpanworldChatContent.transform.localPosition = go.name == "SpanworldChatBtn" ? Vector3.zero : new Vector3(999, 999, 0);

		AreaChatContent.transform.localPosition = go.name == "AreaChatBtn" ? Vector3.zero : new Vector3(999, 999, 0);

		HornChatContent.transform.localPosition = go.name == "hornChatBtn" ? Vector3.zero : new Vector3(999, 999, 0);

		// The selected tab gets the brown label colour and the rest get the blue-grey one.
		for (var i=0;i< Tablist.Count;i++)
		{
			Tablist[i].Selected= go.name == Tablist[i].name;
			Tablist[i].changeLabelColor(go.name == Tablist[i].name ? new Color(130 / 255f, 70 / 255f, 10 / 255f,1) : new Color(60 / 255f, 100 / 255f, 110 / 255f,1));
		} 

		BelowParent.gameObject.SetActive(sendState);
		// Horn messages are limited to 25 characters and all others to 60.
		uiInputgame.GetComponent<UIInput>().characterLimit = go.name == "hornChatBtn"?25:60;
		tishi.gameObject.SetActive(!sendState);

		// Example: clicking "gangChatBtn" sets Chattype to 4, the type that addChatContent and
		// RefreshChatContent use for faction rows.
		CM.Chattype = Tabindexlist.IndexOf(go.name);

		ContentScrollView.GetComponent<UIScrollView>().ResetPosition();

		// ToChackisneedLoad and RefreshChatContent both read the new Chattype, so they must follow
		// the assignment.
		ToChackisneedLoad();

		RefreshChatContent();

        // RefreshChatContent does not restack the table-based tabs, so the panel is scrolled
        // toward their last row instead.
        if (go.name == "invitationChatBtn")
        {
            SetZuduiP();
        }
        else if (go.name == "sysChatBtn")
        {
            SetxitongP();
        }
	}


    /// <summary>
    /// Builds the bottom bar under BelowParent: position button, expression button, input field and
    /// send button. The notice label goes on the window root.
    /// </summary>
    private void InitBelowUI()
	{
		BelowParent = new GameObject();
		BelowParent.name = "BelowParent";
		BelowParent.transform.parent = Parent;
		BelowParent.transform.localPosition = UnityEngine.Vector3.zero;
		BelowParent.transform.localScale = Vector3.one;
        
		tishi = UICreate.createLabelType(this.gameObject, LanUtil.getValue(265017), 127022, 80, -245, 1, 1,20);
		tishi.gameObject.SetActive(false);
		// Clicking this sprite calls onClickPos, which sends the player's position.
		UISprite HornBtnImage = UICreate.createUISprite(BelowParent, "btny", 0, 0,onClickPos, CM.uiAtlas);
		HornBtnImage.depth = 1;
		HornBtnImage.transform.localPosition = new Vector3(-340, -245);

		//表情按钮
		UISprite expressionBtnImage = UICreate.createUISprite(BelowParent, "btnb", 0, 0, null, CM.uiAtlas);
		BoxCollider expressionBC = expressionBtnImage.gameObject.AddComponent<BoxCollider>();
		expressionBC.size = expressionBtnImage.localSize;
		UIEventListener expressionListener = expressionBtnImage.gameObject.AddComponent<UIEventListener>();
		expressionListener.onClick = expressionOnClick;
		expressionBtnImage.depth = 1;
		expressionBtnImage.transform.localPosition = new Vector3(172, -245);

		uiInputgame = initInput(BelowParent.transform);

		//发送消息按钮
		var btn = UICreate.createButton(BelowParent, LanUtil.getValue(265018),0, 0, 154, 56, 28);
		btn.name = "SendBtn";
		btn.styleName = "ButtonOrange";
		btn.onClick = OnSendBtnClick;
		btn.setDepth(1);
		btn.transform.localPosition = new Vector3(275, -245);
	}

    private bool isPosition = false;
    /// <summary>
    /// Marks the next send as a position share and sends at once, which bypasses the empty-input
    /// check.
    /// </summary>
    private void onClickPos(GameObject go)
    {
        isPosition = true;
        OnSendBtnClick(null);
    }
    public void setPos(GameObject go, Vector3 ver)
    {
    }

    /// <summary>
    /// Sends the input text to the current channel. Text starting with "fymj" goes to
    /// TestUtil.debug and nothing is sent. A pending position share replaces the text with a
    /// formatted location. Level, cooldown, filter and horn checks then run, and any failure shows
    /// a notice and returns with the input kept. On success, either the pending equipment link or
    /// the text goes out as "sChatContent" and the input is cleared.
    /// </summary>
    private void OnSendBtnClick(GameObject go)
	{
        string content = uiInput.value;
        // Empty text is allowed only when a position share is pending.
        if (content == "" && !isPosition) return;

        if (content.IndexOf("fymj") == 0)
        {
            // Example: "fymj abc" passes "abc". The input is not cleared on this path.
            TestUtil.debug(content.Replace("fymj ",""));
        }
        else
        {
            if (isPosition)
            {
                int sceneid = PlayerData.getInstance().data.sceneId;
                int x = PlayerData.getInstance().data.px;
                int y = PlayerData.getInstance().data.py;
                double roleid = PlayerData.getInstance().data.roleId;
                string pos = LanUtil.getValue(310213);
                // The localized format receives scene id, x, y and role id, in that order.
                content = string.Format(pos, sceneid, x, y, roleid);
                ChatManager.GetInstance().isNeedBan = false;
                isPosition = false;
            }
            // Splits the text for the GM command form used off mobile: "^cmd args" yields ["",
            // "cmd args"], and commands[1] is sent as "sGMCommand". Any text after a second '^' is
            // dropped.
            string[] commands = content.Split('^');
            
            // Mobile builds have no GM path. The same chat checks follow in both branches.
            if (Application.isMobilePlatform)
            {
                //发送聊天
                if (PlayerData.getInstance().data.level < CommonConfig.getBanTalklevel() && CM.Chattype == 2)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(265019));
                    return;
                }
                else if (PlayerData.getInstance().data.level < CommonConfig.getFactionBanTalklevel() && CM.Chattype == 4)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(265019));
                    return;
                }
                else if (Time.realtimeSinceStartup - lastTime < CommonConfig.getTalkCD() && CM.Chattype != 1)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(265025));
                    return;
                }
				else
				{
					// Horn text goes through FilterText instead of the cooldown. Any other channel
					// records its send time here, after all of its blocking checks have passed.
					if (CM.Chattype == 1)
                    {
						if(FilterText.GetInstance().IsInvalid(content,false, 3))
                        {
							FloatTextControl.addCenterMulti(LanUtil.getValue(265026));
							return;
						}
					}else
                    {
						lastTime = Time.realtimeSinceStartup;
					}
				}
                // A horn message also needs getisHorn() to be true.
                if (!ChatManager.GetInstance().getisHorn() && CM.Chattype == 1)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(265014));
                    return;
                }
                // An equipment link sends its uuid first and then the bracketed equipMes instead
                // of the typed text. That text is not added to HistoryChat.
                if (isequip)
                {
                    isequip = false;
                    AppFacade.getInstance().SendNotification("ssendEquipInfo", equipuuid);
                    AppFacade.getInstance().SendNotification("sChatContent", equipMes);
                }
                else
                {
                    ChatManager.GetInstance().HistoryChat.Add(content);
                    AppFacade.getInstance().SendNotification("sChatContent", content);
                }
            }
            else
            {
                // Only text that starts with '^' and has something after it counts as a GM
                // command.
                if (commands[0] == "" && commands.Length > 1)
                {
                    AppFacade.getInstance().SendNotification("sGMCommand", commands[1]);
                }
                else
                {
                    //发送聊天
                    if (PlayerData.getInstance().data.level < CommonConfig.getBanTalklevel() && CM.Chattype == 2)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(265019));
                        return;
                    }
                    else if (PlayerData.getInstance().data.level < CommonConfig.getFactionBanTalklevel() && CM.Chattype == 4)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(265019));
                        return;
                    }
                    else if (Time.realtimeSinceStartup - lastTime < CommonConfig.getTalkCD() && CM.Chattype != 1)
                    {
						FloatTextControl.addCenterMulti(LanUtil.getValue(265025));
						return;
                    }
					else
					{
						if (CM.Chattype == 1)
						{
							if (FilterText.GetInstance().IsInvalid(content,false, 3))
							{
								FloatTextControl.addCenterMulti(LanUtil.getValue(265026));
								return;
							}
						}else 
						{
							lastTime = Time.realtimeSinceStartup;
						}
					}
                    if (!ChatManager.GetInstance().getisHorn() && CM.Chattype == 1)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(265014));
                        return;
                    }
                    if (isequip)
                    {
                        isequip = false;
                        AppFacade.getInstance().SendNotification("ssendEquipInfo",equipuuid);
                        AppFacade.getInstance().SendNotification("sChatContent", equipMes);
                    }
                    else
                    {
                        ChatManager.GetInstance().HistoryChat.Add(content);
                        AppFacade.getInstance().SendNotification("sChatContent", content);
                    }
                }
            }
            // Reached only when a message went out. Every early return keeps the text.
            uiInput.value = "";
        }
	}

	void expressionOnClick(GameObject go)
	{
		CM.OpenExpressionUI();
	}

	/// <summary>
	/// Queues an equipment link for the next send. equipdata is wrapped in brackets (e.g. "abc"
	/// becomes "[abc]"), mes is appended to the visible input, and encoding is enabled so markup in
	/// mes renders.
	/// </summary>
	public void addEquipMes(string mes,string equipdata, string uuid)
	{
        isequip = true;
        equipuuid = uuid;
        equipMes = "[" + equipdata + "]";
        uiInput.value = uiInput.value+mes;
        uiInput.label.supportEncoding = true;
	}

	//创建输入栏
	public GameObject initInput(Transform parent)
	{
		// Builds the input field at (-333, -245) under parent and, as a side effect, stores its
		// UIInput in uiInput. The returned root is kept as uiInputgame.
		GameObject rootObj = new GameObject();
		rootObj.name = "Input";
		rootObj.transform.parent = parent;
		rootObj.transform.localScale = UnityEngine.Vector3.one;
		rootObj.transform.localPosition = new Vector3(-333, -245,0);
	
		UILabel tLabel = UICreate.createLabel(rootObj, "", 22, -2, 280, 24, 20);
		// The label starts with the localized hint text.
		tLabel.text = LanUtil.getValue(265020);
		tLabel.font = MyUISettings.font;
		tLabel.fontSize = 20;
		tLabel.overflowMethod = UILabel.Overflow.ClampContent;
		tLabel.alignment = NGUIText.Alignment.Automatic;
		tLabel.effectStyle = UILabel.Effect.None;
		tLabel.depth = 2;
		tLabel.pivot = UIWidget.Pivot.Left;
		tLabel.name = "Label";
		tLabel.SetDimensions(446, 24);
		tLabel.multiLine = true;
		tLabel.color = new Color(0xd0 / 255f, 0xd0 / 255f, 0xd0 / 255f, 1);
		tLabel.transform.localPosition = new Vector3(23, -2, 0);
		UISprite inputBox = UICreate.createUISprite(rootObj, "board10", 18,20, null, null);
		inputBox.SetDimensions(460.0f, 42.0f, 0);
		inputBox.name = "Sprite";
		inputBox.depth = 1; 
		inputBox.pivot = UIWidget.Pivot.TopLeft;
		inputBox.transform.localPosition = new Vector3(18, 20, 0);
		// The collider is centred 247 to the right of the root and is 470 wide, so it covers the
		// 460-wide box that starts at x 18.
		BoxCollider uiInputBoxCollider = rootObj.AddComponent<BoxCollider>();
		uiInputBoxCollider.center = new Vector3(247, 0, 0);
		uiInputBoxCollider.size = new Vector3(470, 36, 0);

		uiInput = rootObj.AddComponent<UIInput>();
		uiInput.label = tLabel;
		uiInput.activeTextColor = new Color(1, 1, 1, 1);
		uiInput.caretColor = new Color(1,1,1,1);
		uiInput.selectionColor = new Color(132/255f, 223/255f, 141/255f, 128/255f);
		uiInput.inputType = UIInput.InputType.Standard;
		uiInput.keyboardType = UIInput.KeyboardType.Default;
		// OnTabBtnClick changes this limit per tab (25 for horn).
		uiInput.characterLimit = 60;
        uiInput.label.supportEncoding = true;
		return rootObj;
	}



	/// <summary>
	/// Creates the content area: a board, the scroll view and one parked node per channel. It then
	/// selects the current tab through choceTap.
	/// </summary>
	private void InitContentUI()
	{
		GameObject obj = new GameObject();
		obj.name = "ContentUIParent";
		obj.transform.parent = Parent;
		obj.transform.localPosition = UnityEngine.Vector3.zero;
		obj.transform.localScale = Vector3.one;

		UISprite board121 = UICreate.createUISprite(obj, "board2", 0, 0, null, null);
		board121.SetDimensions(566, 436);
		board121.depth = 1;
		board121.transform.localPosition = new Vector3(67, 6);

		ContentScrollView = initDragPanel(obj.transform, "ChatConent", 580, 430);

		ChatContent = new GameObject();
		ChatContent.transform.parent = ContentScrollView.transform;
		ChatContent.transform.localPosition = new UnityEngine.Vector3(999,999,0);
		ChatContent.transform.localScale = UnityEngine.Vector3.one;
		ChatContent.name="ChatContent";

		TeamContent =new GameObject();
		TeamContent.transform.parent = ContentScrollView.transform;
		TeamContent.transform.localPosition = new Vector3(999, 999, 0);
		TeamContent.transform.localScale = UnityEngine.Vector3.one;
		TeamContent.name="TeamContent";

		FactionContent = new GameObject();
		FactionContent.transform.parent = ContentScrollView.transform;
		FactionContent.transform.localPosition = new Vector3(999, 999, 0);
		FactionContent.transform.localScale = UnityEngine.Vector3.one;
		FactionContent.name="FactionContent";


        FactionmeetingContent = new GameObject();
        FactionmeetingContent.transform.parent = ContentScrollView.transform;
        FactionmeetingContent.transform.localPosition = new Vector3(999, 999, 0);
        FactionmeetingContent.transform.localScale = UnityEngine.Vector3.one;
        FactionmeetingContent.name = "FactionmeetingContent";
        

		SystemContent =new GameObject();
		SystemContent.name="SystemContent";
		SystemContent.transform.parent = ContentScrollView.transform;
		SystemContent.transform.localPosition  = new Vector3(999, 999, 0);
		SystemContent.transform.localScale = UnityEngine.Vector3.one;
        // A UITable with one column and sorting None stacks rows top to bottom in the order they
        // were added, with padding (-5, 5).
        SystemUITable = SystemContent.gameObject.AddComponent<UITable>();
		SystemUITable.columns = 1;
        SystemUITable.padding = new Vector2(-5,5);
        SystemUITable.sorting = UITable.Sorting.None;
		ZuduiContent = new GameObject();
		ZuduiContent.name = "ZuduiContent";
		ZuduiContent.transform.parent = ContentScrollView.transform;
		ZuduiContent.transform.localPosition = new Vector3(999, 999, 0);
		ZuduiContent.transform.localScale = UnityEngine.Vector3.one;
		ZuduiUITable = ZuduiContent.gameObject.AddComponent<UITable>();
		ZuduiUITable.columns = 1;
		ZuduiUITable.padding = new Vector2(-5, 5);
		ZuduiUITable.sorting = UITable.Sorting.None;

		SpanworldChatContent = new GameObject();
		SpanworldChatContent.transform.parent = ContentScrollView.transform;
		SpanworldChatContent.transform.localPosition = new Vector3(999, 999, 0);
		SpanworldChatContent.transform.localScale = UnityEngine.Vector3.one;
		SpanworldChatContent.name = "SpanworldChatContent";

		AreaChatContent = new GameObject();
		AreaChatContent.transform.parent = ContentScrollView.transform;
		AreaChatContent.transform.localPosition = new Vector3(999, 999, 0);
		AreaChatContent.transform.localScale = UnityEngine.Vector3.one;
		AreaChatContent.name = "AreaChatContent";

		HornChatContent = new GameObject();
		HornChatContent.transform.parent = ContentScrollView.transform;
		HornChatContent.transform.localPosition = new Vector3(999, 999, 0);
		HornChatContent.transform.localScale = UnityEngine.Vector3.one;
		HornChatContent.name = "HornChatContent";

		choceTap();
	}

	/// <summary>
	/// Creates one chat row for a message and files it by type. The node is chosen from
	/// _ChatContent.type and the list from type, so _ChatContent must not be null. Horizontal
	/// placement depends on subtype and on whether the sender is the local player. Vertical
	/// placement is redone by RefreshChatContent unless chat is locked.
	/// </summary>
	void addChatContent(int type, double ID, int toux, int vip, string playerName, string chatContent, int subtype, msg.ChatContent _ChatContent = null)
	{

        int occId = _ChatContent.sourOcc;
        string name = _ChatContent.sourName;
        string content = _ChatContent.content;
		GameObject obj = new GameObject();
		obj.name = "AContent";
        if(_ChatContent.type == 1)   //喇叭
        {
            obj.transform.parent = HornChatContent.transform;
        }
        else if (_ChatContent.type == 2)
		{
			obj.transform.parent = ChatContent.transform;
		}
        else if (_ChatContent.type == 3)  //队伍
        {
            obj.transform.parent = TeamContent.transform;
        }
        else if (_ChatContent.type == 4)  //军团
        {
            obj.transform.parent = FactionContent.transform;
        }
        else if(_ChatContent.type == 9)
        {
			// Type 9 goes to the span-world node only in cross-server mode. Otherwise it goes into
			// world chat.
			obj.transform.parent = FuBenUtil.isSpanvade()?SpanworldChatContent.transform: ChatContent.transform;
        }
		else if(_ChatContent.type == 10)
		{
			obj.transform.parent = AreaChatContent.transform;
		}
		
		obj.transform.localScale = UnityEngine.Vector3.one;
		ChatContentView ChatContentA = obj.AddComponent<ChatContentView>();
		BoxCollider ChatContentBoxCollider = obj.AddComponent<BoxCollider>();
		// Lets a drag on the row scroll the shared panel.
		ChatContentA.gameObject.AddComponent<UIDragScrollView> ().scrollView = ContentScrollView.GetComponent<UIScrollView>();
	

		// Subtypes 0 and 12 place the player's own messages at x 245 and others at x -245. The
		// collider centre offsets bring the 560-wide collider back near the panel middle: 245 -
		// 240 = 5 and -245 + 245 = 0.
		if (subtype ==  0)
		{
			ChatContentA.initChatContentView(ID, toux, playerName, chatContent, vip,false,_ChatContent);
			if (ID == PlayerData.getInstance().data.roleId)
			{
				obj.transform.localPosition = new Vector3(245, -182-ChatContentA.contentY);
				ChatContentBoxCollider.center = new Vector3(-240, 0);
				ChatContentBoxCollider.size = new Vector3(560, ChatContentA.contentY);
			}
			else {
				obj.transform.localPosition = new Vector3(-245, -182-ChatContentA.contentY);
				ChatContentBoxCollider.center = new Vector3(245, 0);
				ChatContentBoxCollider.size = new Vector3(560, ChatContentA.contentY);
			}
		}else if(subtype ==5)
		{
			ChatContentA.initChatContentView(ID, toux, playerName, chatContent, vip, false, _ChatContent);
			if (ID == PlayerData.getInstance().data.roleId)
			{
				obj.transform.localPosition = new Vector3(260, -182 - ChatContentA.contentY);
				ChatContentBoxCollider.center = new Vector3(-240, 0);
				ChatContentBoxCollider.size = new Vector3(560, ChatContentA.contentY);
			}
			else {
				obj.transform.localPosition = new Vector3(-265, -182 - ChatContentA.contentY);
				ChatContentBoxCollider.center = new Vector3(245, 0);
				ChatContentBoxCollider.size = new Vector3(560, ChatContentA.contentY);
			}
		}
        else if (subtype == 12)
        {
            ChatContentA.initChatContentView(ID, toux, playerName, chatContent, vip, false, _ChatContent);
            if (ID == PlayerData.getInstance().data.roleId)
            {
                obj.transform.localPosition = new Vector3(245, -182 - ChatContentA.contentY);
                ChatContentBoxCollider.center = new Vector3(-240, 0);
                ChatContentBoxCollider.size = new Vector3(560, ChatContentA.contentY);
            }
            else {
                obj.transform.localPosition = new Vector3(-245, -182 - ChatContentA.contentY);
                ChatContentBoxCollider.center = new Vector3(245, 0);
                ChatContentBoxCollider.size = new Vector3(560, ChatContentA.contentY);
            }
        }
		else
		{
			// Any other subtype is built with the flag set to true and is always placed on the
			// right at x 260.
			ChatContentA.initChatContentView(ID, toux, playerName, chatContent, vip, true, _ChatContent);
			obj.transform.localPosition = new Vector3(260, -182-ChatContentA.contentY);
			ChatContentBoxCollider.center = new Vector3(-240, 0);
			ChatContentBoxCollider.size = new Vector3(560, ChatContentA.contentY);
		}
			
		

		// tempPos comes from the offset for this type: 1 and 2 share lockChatPos, 3 uses
		// lockTChatPos, and 4, 9 and 10 read lockFChatPos.
		float tempPos = 0;
		if (type == 1)
		{
			HornChatContentList.Add(ChatContentA);
			tempPos = lockChatPos;
		}
		else if(type==2)
		{
			chatContentList.Add(ChatContentA);
			tempPos = lockChatPos;
		}
		else if(type==3)
		{
			TchatContentList.Add(ChatContentA);
			tempPos = lockTChatPos;
		}
		else if(type==4)
		{
			FchatContentList.Add(ChatContentA);
			tempPos = lockFChatPos;
		}
		else if(type==9)
		{
            if (FuBenUtil.isSpanvade())
            {
				SpanworldContentList.Add(ChatContentA);
            }
            else
            {
				chatContentList.Add(ChatContentA);
            }
			tempPos = lockFChatPos;
		}
		else if (type == 10)
		{
			AreachatContentList.Add(ChatContentA);
			tempPos = lockFChatPos;
		}
			
		// While locked, rows stack downward from y -249 using the stored offset. Example: with a
		// team offset of 0, a row 40 high goes to y -249 and the offset becomes 40, so the next
		// team row goes to y -289.
		if (CM.lockState == chatLock.Lock)
		{
			lockChatNum++;
			if (ID == PlayerData.getInstance().data.roleId)
			{
				obj.transform.localPosition = new Vector3(240, -249 - tempPos);
			}else
			{
				obj.transform.localPosition = new Vector3(-245, -249 - tempPos);
			}
			tempPos = tempPos + ChatContentA.contentY;
		}
		else
		{
			// When unlocked, the offset resets to 0 and RefreshChatContent positions the row.
			lockChatNum = 0;
			tempPos = 0;
		}
		// Only types 1 to 4 store the new offset.
		if (type == 1)
		{
			lockChatPos = tempPos;
		}
		if (type == 2)
		{
			lockChatPos = tempPos;
		}
		else if (type == 3)
		{
			lockTChatPos = tempPos;
		}
		else if (type == 4)
		{
			lockFChatPos = tempPos;
		}
	}

	/// <summary>
	/// Adds a row to the system table. It starts parked at (999,999), and repositionNow asks the
	/// table to lay it out with the others on its next update.
	/// </summary>
	void addSystemContent( msg.ChatContent _ChatContent)
	{
		GameObject obj = new GameObject();
		obj.name = "SContent";
        obj.transform.parent = SystemUITable.transform;
		obj.transform.localScale = UnityEngine.Vector3.one;
        obj.transform.localPosition = new Vector3(999,999);
		SystemContentView SystemContentA = obj.AddComponent<SystemContentView>();
		SystemContentA.InitSystemContentView(_ChatContent.content, ContentScrollView.GetComponent<UIScrollView>(),0);
        SystemUITable.repositionNow = true;
	}

	/// <summary>
	/// Same as addSystemContent but for invitation rows, passing mode 5 to SystemContentView.
	/// </summary>
	void addzuduiContent(msg.ChatContent _ChatContent)
	{
		GameObject obj = new GameObject();
		obj.name = "SContent";
		obj.transform.parent =ZuduiContent.transform;
		obj.transform.localPosition = new Vector3(999, 999);
		obj.transform.localScale = UnityEngine.Vector3.one;
		SystemContentView SystemContentA = obj.AddComponent<SystemContentView>();
		SystemContentA.InitSystemContentView(_ChatContent.content, ContentScrollView.GetComponent<UIScrollView>(),5);
		ZuduiUITable.repositionNow = true;
	}


	/// <summary>
	/// Scrolls the invitation table so its last row shows, and is skipped when the table is empty
	/// or chat is locked. A row whose y relative to the clip offset is above -430 (the view height)
	/// is already visible. Otherwise the clip offset y becomes v = y + 425 - 0.7 × collider height
	/// and the panel moves to 5 - v, so the content shifts while the clip window stays put.
	/// Example: y -600 and height 50 give v = -210 and a panel y of 215.
	/// </summary>
	void SetZuduiP()
	{
		if(ZuduiUITable.children.Count==0|| CM.lockState == chatLock.Lock) return;
		Transform last = ZuduiUITable.children[ZuduiUITable.children.Count-1];
		if(last!=null)
		{
			// Takes the first collider found on the row or its children.
			BoxCollider col = last.GetComponentInChildren<BoxCollider>();
			UIPanel pane = ContentScrollView.GetComponent<UIPanel>();
			pane.depth = 22;
			if (last.localPosition.y - pane.clipOffset.y < -430)
			{
				pane.clipOffset = new Vector2(0, last.localPosition.y + 425 - col.size.y * 0.7f);
				pane.transform.localPosition = new Vector3(65, 5 - (last.localPosition.y + 425 - col.size.y * 0.7f));
			}
		}
	}

	/// <summary>
	/// Same scroll logic as SetZuduiP, applied to the system table.
	/// </summary>
	void SetxitongP()
	{
		if (SystemUITable.children.Count == 0 || CM.lockState == chatLock.Lock) return;
		Transform last = SystemUITable.children[SystemUITable.children.Count - 1];
		if (last != null)
		{
			BoxCollider col = last.GetComponentInChildren<BoxCollider>();
			UIPanel pane = ContentScrollView.GetComponent<UIPanel>();
			pane.depth = 22;
			if (last.localPosition.y - pane.clipOffset.y < -430)
			{
				pane.clipOffset = new Vector2(0, last.localPosition.y + 425 - col.size.y * 0.7f);
				pane.transform.localPosition = new Vector3(65, 5 - (last.localPosition.y + 425 - col.size.y * 0.7f));
			}
		}
	}


	//绘制UIScrollPanel
	public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
	{
		// Creates a vertical scroll view at (65, 6). Its panel soft-clips a sizeX × sizeY
		// rectangle centred on it (580 × 430 here), and dragging is disabled when the content
		// fits.
		GameObject DragPanelObj = new GameObject();
		DragPanelObj.name = "DragPanel";
		DragPanelObj.transform.parent = parent;
		//设置坐标原点
		DragPanelObj.transform.localPosition = new Vector3(65, 6, 0);
		DragPanelObj.transform.localScale = Vector3.one;

		//创建滚动盒并设置
		UIScrollView DragPanelscrollView = DragPanelObj.AddComponent<UIScrollView>();
		DragPanelscrollView.movement = UIScrollView.Movement.Vertical;
		DragPanelscrollView.disableDragIfFits = true;

		//创建显示区域并设置
		UIPanel DragPanelpanel = DragPanelObj.GetComponent<UIPanel>();
		DragPanelpanel.clipping = UIDrawCall.Clipping.SoftClip;
		DragPanelpanel.clipOffset = new Vector2(0, 0);
		DragPanelpanel.clipSoftness = new Vector2(4, 4);
		DragPanelpanel.clipRange = new Vector4(0, 0, sizeX, sizeY);
		DragPanelpanel.depth = 21;

		return DragPanelObj;
	}

	public void addInput(string ExpicID)
	{
		uiInput.value += ExpicID;
	}

	/// <summary>
	/// Restacks the current channel's rows with the oldest at the top and the newest at the bottom,
	/// then resets the scroll. Channels 0 and 5 use tables and keep the empty list, and nothing
	/// moves while chat is locked.
	/// </summary>
	public void RefreshChatContent()
	{
		float tempPos = 0f;
		List<ChatContentView> chatContentViewList = new List<ChatContentView>();
		if (CM.Chattype == 1)
		{
			chatContentViewList = HornChatContentList;
		}
		else if (CM.Chattype == 2)
		{
			chatContentViewList = chatContentList;
		}
		else if (CM.Chattype == 3)
		{
			chatContentViewList = TchatContentList;
		}
		else if (CM.Chattype == 4)
		{
			chatContentViewList = FchatContentList;
		}
		else if (CM.Chattype == 9)
		{
			chatContentViewList = SpanworldContentList;
		}
		else if (CM.Chattype == 10)
		{
			chatContentViewList = AreachatContentList;
		}
		if (CM.lockState == chatLock.unLock)//如果处于解锁状态时
		{
			//遍历出聊天内容总长度
			var childCount = chatContentViewList.Count;
			for (var i = 0; i < childCount; i++)
			{
				ChatContentView chatContentView = chatContentViewList[i];
				tempPos += chatContentView.contentY;
			}

			if (chatContentViewList.Count > 0)
			{
				// Example: rows 40 and 60 high give a total of 100, minus 61 leaves 39. The first
				// row goes to y -143, then tempPos becomes -1 and the second row goes to -183.
				tempPos -= 61;
			}
			//设置聊天内容开始位置；显示区域
			for (var i = 0; i < childCount; i++)
			{
				ChatContentView chatContentView = chatContentViewList[i];
				chatContentView.transform.localPosition = new Vector3(chatContentView.transform.localPosition.x, -182 + tempPos);
				tempPos -= chatContentView.contentY;
			}
			// Undoes any scroll made by SetZuduiP or SetxitongP and restores depth 21.
			UIPanel scrollpanel = ContentScrollView.GetComponent<UIPanel>();
			scrollpanel.clipOffset = new Vector2(0, 0);
			scrollpanel.transform.localPosition = new Vector3(65, 6);
			scrollpanel.depth = 21;
		}
	}

	/// <summary>
	/// Rebuilds the tabs and clicks the one for CM.Chattype. UpdateTablist runs first, so world
	/// becomes 9 in cross-server mode before the lookup. Chattype must be a valid index into
	/// Tabindexlist. If the named tab is not in the current set, such as gangChatBtn in
	/// cross-server mode, nothing is selected.
	/// </summary>
	public void choceTap()
	{
		UpdateTablist();
		string tabname = Tabindexlist[CM.Chattype];
		
		var temp = Tablist.Find(f=>{return f.name == tabname;});
		if (temp != null)
		{
			OnTabBtnClick(temp.gameObject);
		}
	}

	/// <summary>
	/// Handles a live message only if its type's history has already been loaded. Accepted messages
	/// are added to CM.ChatContent and routed: types 0, 7 and 8 to the system table, type 5 to
	/// invitations, and the rest to chat rows plus a restack.
	/// </summary>
	public void newMessage(object obj)
	{
		var message = obj as msg.ChatContent;
		if (haveload.Contains(message.type))
		{
			CM.ChatContent.Add(obj);
            // The scroll adjustment runs before the new row is added, so it works from the
            // previous last row.
            if(nowClickname == "invitationChatBtn")
            {
                SetZuduiP();
            }
            else if(nowClickname == "sysChatBtn")
            {
                SetxitongP();
            }
			if (message.type == 0 || message.type == 7 || message.type == 8)
			{
				addSystemContent(message);
			}
			else if (message.type == 5)
			{
				addzuduiContent(message);
			}
			else
			{
				addChatContent(message.type, message.sourObjId, message.sourOcc, message.sourVip, message.sourName, message.content, message.subType, message);
				RefreshChatContent();
			}
		}
	}

	/// <summary>
	/// Destroys every child of parentObj. Destroy takes effect at the end of the frame, so
	/// childCount stays stable and the loop visits all children.
	/// </summary>
	public void deleC(GameObject parentObj)
	{

		for (int i = 0; i < parentObj.transform.childCount; i++)
		{
			GameObject obj = parentObj.transform.GetChild(i).gameObject;
			GameObject.Destroy(obj);
		}

	}
}
