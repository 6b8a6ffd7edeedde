/*
 * Shows one shared menu for a chosen player. getInstance lazily creates a GameObject holding the
 * component, and showWindow stores the item names and the target MenuListVO, rebuilds one button
 * per item and shows the popup. A click destroys the menu and sends a notification picked by the
 * button's name, which is the item string. LOOKINFO reuses roleData from SetRoleData when its
 * objId matches vo.roleID, TRADE sends the id as a number, and every other item looks up
 * notifications and sends the id as text. OnDestroy clears the static instance so the next
 * getInstance builds a fresh one.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 对某玩家的弹出菜单: showWindow (菜单项表, 玩家) 打开, 一项一个按钮, 点一项发它的消息 (带玩家 id) 并关掉菜单
/// </summary>
public class MenuPopUpList : Popup
{
	public delegate void ShowPlayerInfo (HumanInfoVO human);
	public static ShowPlayerInfo ShowPlayerInfo_Chat;		//查到玩家信息后的回调 (聊天里点人)

	public const string LOOKINFO = "查看信息";
	public const string ADDFRIEND = "加为好友";
	public const string APPLYTEAM = "申请入队";
	public const string ADDFACTION = "邀请入帮";
	public const string TRADE = "交易";
	// 各项点后发的消息
	private static readonly Dictionary<string, string> notifications = new Dictionary<string, string> {
		{ LOOKINFO, "sGetHumanInfo" }, { ADDFRIEND, "sAddFriendToList" }, { APPLYTEAM, "sApplyToTeam" }, { ADDFACTION, "sInviteToFaction" }
	};

	public static List<string> T_DEFAULT = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_DEFAULT_vip3 = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_DEFAULT_HAVETEM = new List<string> { LOOKINFO, ADDFRIEND, APPLYTEAM };
	public static List<string> T_DEFAULT_HAVETEM_vip3 = new List<string> { LOOKINFO, ADDFRIEND, APPLYTEAM };
	public static List<string> T_FRIEND = new List<string> { LOOKINFO, TRADE };
	public static List<string> T_ENEMY = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_ENEMY_vip3 = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_BLACK = new List<string> { LOOKINFO };
	public static List<string> T_STRANGER = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_TEAMF = new List<string> { LOOKINFO };
	public static List<string> T_TEAMNOTF = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_LEAGER_TEAM = new List<string> { LOOKINFO };
	public static List<string> T_NOT_LEAGER_TEAM = new List<string> { LOOKINFO };
	public static List<string> T_FACTION_MEMBER = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_FACTION_ALL = new List<string> { LOOKINFO, ADDFRIEND };
	public static List<string> T_AREA = new List<string> { LOOKINFO, ADDFRIEND };

	private static MenuPopUpList instance;
	private static HumanInfoVO roleData;		//已查到的玩家信息, 查看信息时直接用
	private List<string> items = new List<string> ();
	private MenuListVO vo;
	private GameObject list;

	public static MenuPopUpList getInstance ()
	{
		if (instance == null)
			instance = new GameObject ("menuPopUpList").AddComponent<MenuPopUpList> ();
		return instance;
	}

	public static void SetRoleData (HumanInfoVO human)
	{
		roleData = human;
	}

	public void showWindow (List<string> items, MenuListVO vo)
	{
		this.items = items;
		this.vo = vo;
		refresh ();
		show ();
	}

	void Awake ()
	{
		isModel = false;
	}

	void Start ()
	{
		resetReaderQ ();
		OnLaterStart ();
	}

	// 按菜单项重建按钮
	private void refresh ()
	{
		// Unity's Destroy takes effect at the end of the frame, so the old buttons can still draw
		// once while the new list is built beside them.
		if (list != null)
			Destroy (list);
		list = UICreate.createGameObject (gameObject);
		for (int i = 0; i < items.Count; i++) {
			// Buttons stack downward 50 units apart. The third item (i = 2) sits at y = -100.
			Button btn = UICreate.createButton (list, LanUtil.getValue (items [i]), 0, -50 * i, 130, 44, 22);
			btn.name = items [i];
			btn.onClick = onItemClick;
		}
	}

	private void onItemClick (GameObject go)
	{
		destroy ();
		// With no cached roleData, or one for another player, LOOKINFO falls through to the last
		// branch and sends sGetHumanInfo with the id as text.
		if (go.name == LOOKINFO && roleData != null && (long)roleData.objId == vo.roleID)
			AppFacade.getInstance ().SendNotification ("rGetHumanInfo", roleData);
		else if (go.name == TRADE)
			AppFacade.getInstance ().SendNotification ("sRequestTrade", vo.roleID);	//TradeCommand 要 long 的 id
		else
			AppFacade.getInstance ().SendNotification (notifications [go.name], vo.roleID.ToString ());
	}

	void OnDestroy ()
	{
		if (instance == this)
			instance = null;
	}
}
