/*
 * Returns to the login scene. If the game world was initialized, it first flags preload and
 * unloads the preloaded bundles. dispose then tears down the timers, the time manager, the player
 * panel, activity data and all event listeners before the scene loads.
 */
using UnityEngine;
using AssemblyCSharp;

class ReLoginManager
{
	public static void reLogin()
	{
		if (GameWorld.isInitialize)
		{
			LoadResource.isStartPreLoad = true;
			LoadResource.unLoadPreLoadAB(true);
		}
		dispose();
		Application.LoadLevel("GameLogin");
	}

	//返回角色列表
	public static void backRoleList()
	{
		reLogin();
	}

	/// <summary>
	/// 机器，内存卡，混乱时先释放。
	/// </summary>
	public static void dispose()
    {
		FrameTimerManager.getInstance().dispose();
		FrameTimerManager.getTimer("default").dispose();
		FrameTimerManager.getTimer("audioManager").dispose();
		FrameTimerManager.getInstance("chat").dispose();
		FrameTimerManager.clear();
		TimeManager.dispose();
		PlayerPanel.resetInstance();
		ActivityManager.GetInstance().clearZeroUsData();

		//清除所有事件监听
		MsgUtil.removeAllEventListener();
    }
}
