/*
 * Connects the treasure window to notifications: panel info goes to TreasureWindow.setData and
 * record lists to setRecord, while aFreeDrawLeftTime is received but ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;

public class TreasureMediator : Mediator
{
	public new const string NAME = "TreasureMediator";

	public TreasureMediator (object viewComponent) : base (NAME, viewComponent)
	{

	}

	public TreasureWindow view {
		// Null when the view component is not a TreasureWindow.
		get{ return ViewComponent as TreasureWindow;}
	}

	public override IList<string> ListNotificationInterests ()
	{
		return new List<string> () {
			"rTreasurePanelInfo",
			"rTreasureRecord",
			"aFreeDrawLeftTime"
		};
	}

	public override void HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name) {
		case "rTreasurePanelInfo":
			view.setData ( body as Proto.Proto51400902);
			break;
		case "rTreasureRecord":
			view.setRecord(body as List<Proto.ProtoDivineRecord>);
			break;
		case "aFreeDrawLeftTime":
			break;
		}
	}
}
