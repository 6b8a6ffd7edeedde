/*
 * Turns the menu data of a clicked player into a popup menu. It shows the friend menu if that role
 * ID is a friend and the enemy menu otherwise, places the menu where this panel sits, then
 * destroys the panel.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 聊天里点玩家名字弹出的操作菜单 (私聊/加好友/查看...), 由 MenuPopUpList 显示, 显示后自己销毁
/// </summary>
public class ChatInfoList : BasePanel
{
	public override void setData(object data)
	{
		MenuListVO vo = data as MenuListVO;
		// Data that is not a MenuListVO is ignored, and then the panel stays alive.
		if (vo == null) return;
		if (FriendsManager.GetInstance().IsMyFriendbyid(vo.roleID))
			MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_FRIEND, vo);
		else
			MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_ENEMY, vo);
		MenuPopUpList.getInstance().transform.position = transform.position;
		dispose();
	}
}
