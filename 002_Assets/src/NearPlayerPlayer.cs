using UnityEngine;

/// <summary>
/// 好友窗口的附近玩家面板 (FriendWindow.nearPlayerPanel)
/// </summary>
public class NearPlayerPlayer : MonoBehaviour
{
}
