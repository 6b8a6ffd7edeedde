/*
 * Routes dragon road replies from DragonRoadProxy to DragonRoadWindow. A starting board and a new
 * round's board both redraw the road, a roll plays the dice, and award and cool-down results go to
 * their own view methods.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Proto;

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
		return new List<string> { "rBeginDragonRoad", "rNewRoundDragonRoad", "rDragonBoatDice", "rGetWardDragonroad", "rClearCoolTimeRoad" };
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
			case "rGetWardDragonroad":
				getView().showAward(notification.Body as List<ProtoItem>);
				break;
			case "rClearCoolTimeRoad":
				// The unboxing cast needs an int body; any other type throws InvalidCastException.
				getView().setCoolTime((int)notification.Body);
				break;
		}
	}
}
