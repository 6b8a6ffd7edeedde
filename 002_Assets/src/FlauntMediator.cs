/*
 * Connects a FlauntWindow to the "rGetFlauntInfo" notification. The window registers this mediator
 * in show and removes it in destroy.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FlauntMediator:PureMVC.Patterns.Mediator
{
	public new const string NAME = "FlauntMediator";
	public FlauntMediator(object viewComponent):base(FlauntMediator.NAME,viewComponent)
	{

	}
	
	public FlauntWindow view
	{
		get{return this.ViewComponent as FlauntWindow;}
		
	}
	
	public override IList<string> ListNotificationInterests ()
	{
		IList<string> list = new List<string>();
		list.Add("rGetFlauntInfo");
		
		return list;
	}
	
	public override void  HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name)
		{
		case "rGetFlauntInfo":
			// A body that is not a FlauntVO becomes null, and setData ignores null.
			view.setData (body as FlauntVO);
			break;
		}
	}
}
