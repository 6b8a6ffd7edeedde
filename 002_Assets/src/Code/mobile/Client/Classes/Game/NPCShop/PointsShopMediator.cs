/*
 * Links the points shop window to notifications. It listens only for "rGetFactionSiegeStoreInfo"
 * and passes that notification's body, as a list, to the window's setData.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 积分商城窗口的 mediator
/// </summary>
public class PointsShopMediator : Mediator
{
	public new const string NAME = "PointsShopMediator";

	public PointsShopMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public PointsShopWindow getView()
	{
		// Returns null when the view is not a PointsShopWindow.
		return ViewComponent as PointsShopWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { "rGetFactionSiegeStoreInfo" };
	}

	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
			case "rGetFactionSiegeStoreInfo":
				getView().setData(notification.Body as List<object>);
				break;
		}
	}
}
