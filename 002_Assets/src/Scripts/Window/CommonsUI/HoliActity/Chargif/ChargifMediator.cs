/*
 * A PureMVC mediator for ChargifPanel that listens only for "u_tactivity_choselabel" and answers
 * it by calling the panel's updateLabel. ChargifPanel registers it on start and removes it by name
 * in OnDestroy.
 */
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;

class ChargifMediator : Mediator
{
	public new const string NAME = "ChargifMediator";
	
	public ChargifMediator(object viewComponent) : base(NAME, viewComponent)
	{
		
	}
	
	public ChargifPanel getView()
	{
		return this.ViewComponent as ChargifPanel;
	}
	
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { 
			"u_tactivity_choselabel"
			
		};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string type = notification.Name;
		object data = notification.Body;
		switch (type)
		{
		case "u_tactivity_choselabel":
			getView().updateLabel();
			break;
		}
	}
}
