/*
 * Hands out a MiniChat component added to the "MiniChat" object on first use. It lights the
 * private-chat icon while chatMsgData.newMessageGuys is not empty.
 */
using UnityEngine;

/// <summary>
/// 主界面的小聊天框 (ChatManager 建的 "MiniChat")
/// </summary>
public class MiniChat : MonoBehaviour
{
	private static MiniChat _instance;

	public static MiniChat instance
	{
		get
		{
			if (_instance == null)
				_instance = GameObject.Find("MiniChat").AddComponent<MiniChat>();
			return _instance;
		}
	}

	/// <summary>有未读私聊时亮私聊图标</summary>
	public void checkNewPrivateMsg()
	{
		if (chatMsgData.newMessageGuys.Count == 0) return;
		GetComponent<MiniChatView>().showFchatIcon();
	}
}
