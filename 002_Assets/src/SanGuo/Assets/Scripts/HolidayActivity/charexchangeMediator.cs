/*
 * Refreshes the exchange panel whenever u_tactivity_choselabel is sent, its only notification of
 * interest; other names fall to the empty default case.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;
using PureMVC.Patterns;

class charexchangeMediator : Mediator
{
	public new const string NAME = "charexchangeMediator";
	public charexchangeMediator (object viewComponent) : base (NAME, viewComponent)
	{
		
	}
	
	public charexchangePanel getView()
	{
		return this.ViewComponent as charexchangePanel;
	}
	
	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>{"u_tactivity_choselabel"};
		return list;
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		
		switch (name)
		{
		case"u_tactivity_choselabel":
			getView().Updatelist();
			break;
			
		default:
			break;
		}
	}		
}
