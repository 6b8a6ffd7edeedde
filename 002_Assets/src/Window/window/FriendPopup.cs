/*
 * show records who opened the popup and asks the facade to open it. On start it adds one button
 * per friend in FriendsManager's list. Each button posts sClickFriendItem with that friend's info.
 * Awake and OnDestroy keep the static instance pointing at the live popup.
 */
using AssemblyCSharp;
using msg;
using UnityEngine;

/// <summary>
/// 选好友的弹出列表: show (打开者) 打开, 列出好友名, 点一个发 sClickFriendItem (好友信息), 由打开者 (WhichOneOpenMe) 关掉
/// </summary>
public class FriendPopup : SubWindow
{
	public static FriendPopup instance;
	public static string WhichOneOpenMe = "";

	public static FriendPopup friendPopUp {
		get { return instance; }
	}

	public static void show (string whichOne)
	{
		WhichOneOpenMe = whichOne;
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("friendPopUp", 0, 0, null, null));
	}

	void Awake ()
	{
		instance = this;
	}

	protected override void OnStart ()
	{
		int y = -30;
		foreach (personCommonInfo info in FriendsManager.GetInstance ().friendList.Values) {
			Button btn = UICreate.createButton (content, info.name, 150, y, 260, 44, 22);
			btn.name = info.objId.ToString ();
			// The copy gives each delegate its own friend. Under older C# compilers, a foreach
			// variable captured in a closure is shared across all iterations.
			personCommonInfo friend = info;
			btn.onClick = delegate(GameObject go) {
				AppFacade.getInstance ().SendNotification ("sClickFriendItem", friend);
			};
			y -= 50;
		}
		// Buttons start at y -30 and step down 50. Three friends end at y -180, so the height is
		// max(200, 200) = 200. Five friends end at -280, giving 300.
		setSize (300, Mathf.Max (200, 20 - y));
	}

	void OnDestroy ()
	{
		if (instance == this)
			instance = null;
	}
}
