/*
 * Passes PureMVC notifications to the SkyStairWindow it wraps. It listens for two reply names and
 * sends each one to a window method: one refreshes the open panel and the other stops matching.
 * The window registers this mediator once its atlas loads and removes it by NAME on destroy.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class SkyStairMediator : Mediator
{
	public new const string NAME = "SkyStairMediator";


	public SkyStairMediator(System.Object viewComponent):base(NAME, viewComponent)
	{
	}
	
	public SkyStairWindow getView()
	{
		return ViewComponent as SkyStairWindow;
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>{
			"rGetSkyStairInfo",
			"rSkyStairAgainsStoptMatch",
		};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name) {
		case "rGetSkyStairInfo":
			getView().updateInfo();
			break;
		case "rSkyStairAgainsStoptMatch":
			getView().toStopMatch();
			break;

		}
	}




}
