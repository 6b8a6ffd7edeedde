using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>Friend windows' shared state and the friend checks over FriendsManager's lists.</summary>
	public class FriendUtil
	{
		public const int TYPE_GOODFRIEND = 1;
		public const int TYPE_FRIEND_MANAGE_WINDOW = 1;
		public const int TYPE_FIND_FRIEND_WINDOW = 2;
		public const int TYPE_NEAR_WINDOW = 3;
		public const int TYPE_FOES_WINDOW = 4;
		public const int TYPE_BLACK_WINDOW = 5;

		public static int currentWinIndex;
		public static int friendMenuDepth;
		public static long nearId;
		public static FriendVO currentFriendPushInfo;
		private static UISprite lightBg;

		public static bool isFriend(long id)
		{
			return FriendsManager.GetInstance().IsMyFriendbyid(id);
		}

		public static bool isBlack(long id)
		{
			FriendsManager m = FriendsManager.GetInstance();
			return m.blackList != null && m.blackList.ContainsKey(id);
		}

		/// <summary>Asks the server to add id to the list of type.</summary>
		public static void addTo(long id, int type)
		{
			if (type == TYPE_GOODFRIEND) AppFacade.getInstance().SendNotification("sAddFriendToList", id);
		}

		/// <summary>Puts the selection light (width x height at x, y) on parent, or takes it away.</summary>
		public static void showLightBg(GameObject parent, bool show, int z, int width, int height, int x, int y, int depth)
		{
			if (lightBg != null) Object.Destroy(lightBg.gameObject);
			lightBg = null;
			if (!show) return;
			lightBg = UICreate.createUISprite(parent, "frame_xuanzhong", x, y);
			lightBg.transform.localPosition = new Vector3(x, y, z);
			lightBg.SetDimensions(width, height);
			lightBg.depth = depth;
		}
	}
}
