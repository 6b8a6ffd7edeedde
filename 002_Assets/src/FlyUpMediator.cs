/*
 * Connects a FlyUpWindow to "rFlyUpInfo", which FlyUpProxy sends with a decoded Proto51402301. It
 * passes that message to view.SetData.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FlyUpMediator : PureMVC.Patterns.Mediator
{
	public new const string NAME = "FlyUpMediator";

	public FlyUpMediator(object viewComponent) : base(FlyUpMediator.NAME, viewComponent)
	{

	}

	public FlyUpWindow view
	{
		get { return this.ViewComponent as FlyUpWindow; }
		
	}

	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>();
		list.Add("rFlyUpInfo");

		return list;
	}

	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;

		switch (name)
		{
			case "rFlyUpInfo":
				// A body of any other type reaches SetData as null.
				view.SetData(body as Proto.Proto51402301);
				break;
		}
	}
}
