using UnityEngine;

/// <summary>
/// 大聊天框的输入栏 (inputPanel2): 记住当前页签 (ChatBtnControal.currentIndex: 0全部 1世界 2队伍 3帮派 4系统 5好友)
/// </summary>
public class chatMsgSend : MonoBehaviour
{
	public int chatStyle = 0;

	public void switchChatStyle(int index)
	{
		chatStyle = index;
	}
}
