/*
 * Passes the mission-info reply to SkyStairMissionPanel. The panel registers this mediator before
 * it sends its request, so the reply that comes back rebuilds the panel's list through updateList.
 * The panel removes the mediator by name when it is destroyed.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class SkyStairMissionMeaditor : Mediator
{
	public new const string NAME = "SkyStairMissionMeaditor";
	
	
	public SkyStairMissionMeaditor(System.Object viewComponent):base(NAME, viewComponent)
	{
	}
	
	public SkyStairMissionPanel getView()
	{
		return ViewComponent as SkyStairMissionPanel;
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>{
			"rSkyStairMissionInfo",
		};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name) {
		case "rSkyStairMissionInfo":
			getView().updateList();
			break;

		}
	}


}
