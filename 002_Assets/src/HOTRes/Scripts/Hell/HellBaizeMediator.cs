/*
 * Routes the rHellBaizeWear notification to the wrapped HellBaizeWindow's updateInfo.
 * HellBaizeWindow registers it on start and removes it in destroy, so it lives only while the
 * window is open.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 白泽窗口的 mediator
/// </summary>
public class HellBaizeMediator : Mediator
{
	public new const string NAME = "HellBaizeMediator";

	public HellBaizeMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public HellBaizeWindow getView()
	{
		// This is null when the view component is not a HellBaizeWindow.
		return ViewComponent as HellBaizeWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { "rHellBaizeWear" };
	}

	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
			case "rHellBaizeWear":
				getView().updateInfo();
				break;
		}
	}
}
