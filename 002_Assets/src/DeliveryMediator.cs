/*
 * CarVo carries one car's config values to a DeliveryCarCell, with type being the car's index in
 * the config. DeliveryMediator listens only for the left-run count and passes it to the car window
 * it was built with.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class CarVo
{
	public string name;
	public int type;
	public int health;
	public int money;
	public int moneyType;
}

public class DeliveryMediator : PureMVC.Patterns.Mediator
{
	public new const string NAME = "DeliveryMediator";
	
	public DeliveryMediator(object viewComponent) : base(NAME,viewComponent)
	{
		
	}
	public DeliveryCarWindow view
	{
		get
		{        
			return ViewComponent as DeliveryCarWindow;
		}
	}
	
	public override IList<string>  ListNotificationInterests()
	{
		return new List<string> {
			"r_OpenCarChooseWin"
		};
	}
	
	public override void HandleNotification(PureMVC.Interfaces.INotification notification)
	{
		string name = notification.Name;
		Object data = notification.Body;
		
		switch (name) {
		case "r_OpenCarChooseWin":
			// The notification body must box an int, the left_times value from the server reply.
			view.SetLeftTimes((int)data);
			break;
		default:
			break;
		}
	}
}
