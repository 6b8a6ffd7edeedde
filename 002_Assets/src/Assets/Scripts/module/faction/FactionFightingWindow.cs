/*
 * Keeps one window instance, created on demand on its own GameObject. Each of its three buttons
 * sends the notification held in its name. showWindow shows the window and sends the open and
 * state notifications. destroy sends the close and clears the instance, so the next getInstance
 * builds a new window.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 帮派战窗口 (在准备区打开): 报名, 进入战场, 领奖; 打开/关闭时告诉服务器
/// </summary>
public class FactionFightingWindow : Window
{
	public static FactionFightingWindow instance;

	public static FactionFightingWindow getInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<FactionFightingWindow>();
			go.name = "FactionFightingWindow";
		}
		return instance;
	}

	protected override void OnStart()
	{
		setSize(700, 400);
		createBtn("sRegisterFactionFighting", 120, "100601");
		createBtn("sEnterFactionFighting", 350, "104813");
		createBtn("sGetFactionFightingAward", 580, "266021");
	}

	private void createBtn(string noti, int x, string lan)
	{
		Button btn = UICreate.createButton(content, "button", 0, 0, 154, 56, 24);
		btn.setText(LanUtil.getValue(lan));
		btn.setLocation(x, -320, -10);
		// onBtnClick sends the button's name as the notification.
		btn.name = noti;
		btn.onClick = onBtnClick;
	}

	private void onBtnClick(GameObject go)
	{
		AppFacade.getInstance().SendNotification(go.name);
	}

	public void showWindow()
	{
		base.show();
		AppFacade.getInstance().SendNotification("sOpenFactionFightingWindow");
		AppFacade.getInstance().SendNotification("sGetFactionFightingState");
	}

	public override void destroy()
	{
		instance = null;
		AppFacade.getInstance().SendNotification("sCloseFactionFightingWindow");
		base.destroy();
	}
}
