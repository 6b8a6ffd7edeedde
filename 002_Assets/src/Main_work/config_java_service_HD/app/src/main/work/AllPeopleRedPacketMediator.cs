/*
 * PureMVC mediator that links AllPeopleRedPacketWindow to its notifications. It subscribes to five
 * names and, on each one, calls the matching refresh or effect method on the window it wraps.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;

public class AllPeopleRedPacketMediator : PureMVC.Patterns.Mediator{
	public new const string NAME = "AllPeopleRedPacketMediator";

	public AllPeopleRedPacketMediator (object viewComponent): base (NAME, viewComponent)
	{


	}


	public AllPeopleRedPacketWindow getView ()
	{
		// Returns null if the view component is of another type, so the calls in
		// HandleNotification would then throw.
		return ViewComponent as AllPeopleRedPacketWindow;
	}


	public override IList<string> ListNotificationInterests ()
	{
		return new List<string>{
			"rGetAllPoppleRedPacketInfo",
			"rOpenAllRedPacket",
			"uUpdateAllPoppleRedPacket",
			"uUpdateRedPacketNote",
			"rOpenRedPacketRich",
		};
	}


	/// <summary>
	/// Both the info reply and the update notification refresh the same data. rOpenRedPacketRich is
	/// subscribed to but does nothing.
	/// </summary>
	public override void HandleNotification (INotification notification)
	{
		var name = notification.Name;
		var body = notification.Body;
		switch (name) {
		case "rGetAllPoppleRedPacketInfo":
			this.getView ().UpdateInfoDate ();
			break;
		case "rOpenAllRedPacket":
			this.getView ().showOpenEff (body);
			break;
		case "uUpdateAllPoppleRedPacket":
			this.getView ().UpdateInfoDate ();
			break;
		case "uUpdateRedPacketNote":
			this.getView ().broadContent ();
			break;
		case "rOpenRedPacketRich":
			break;
		}
	}
}
