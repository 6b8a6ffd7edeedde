using UnityEngine;

/// <summary>
/// 好友窗口的菜单面板 (FriendWindow.menuPanel)
/// </summary>
public class FriendMenu : MonoBehaviour
{
}
