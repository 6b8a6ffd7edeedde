/*
 * PureMVC mediator that passes each "rCrystal_FactionList" body to FactionListPopup.setData as a
 * Proto50100633; FactionListPopup both registers and removes it.
 */
using Proto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class FactionListMediator : Mediator
{
	public new const string NAME = "FactionListMediator";

	public FactionListMediator(object viewComponent) : base("FactionListMediator", viewComponent)
	{
	}

	public FactionListPopup getView()
	{
		return this.ViewComponent as FactionListPopup;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>
		{
			"rCrystal_FactionList"
		};
	}

	public override void HandleNotification(INotification notification)
	{
		string text = notification.Name;
		object body = notification.Body;
		if (text != null && text == "rCrystal_FactionList")
		{
			// A body of any other type reaches setData as null through the as cast.
			this.getView().setData(body as Proto50100633);
		}
	}
}
