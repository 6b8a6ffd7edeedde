using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 龙舟之路窗口的 mediator
/// </summary>
public class DragonRoadMediator : Mediator
{
	public new const string NAME = "DragonRoadMediator";

	public DragonRoadMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public DragonRoadWindow getView()
	{
		return ViewComponent as DragonRoadWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { "rBeginDragonRoad", "rNewRoundDragonRoad", "rDragonBoatDice" };
	}

	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
			case "rBeginDragonRoad":
			case "rNewRoundDragonRoad":
				getView().setRoad(notification.Body as List<object>);
				break;
			case "rDragonBoatDice":
				getView().playDice();
				break;
		}
	}
}
