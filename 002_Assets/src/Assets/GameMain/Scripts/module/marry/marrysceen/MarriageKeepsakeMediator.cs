/*
 * Mediator for MarriageKeepsakeWindow that subscribes to five reply notifications but acts on only
 * two itself. "rJieYuanInfo" passes its body to the window, and "rSceneChanged" destroys the
 * window. The other three subscribed names reach the base Mediator handler. getView casts
 * ViewComponent with as, so it is null if the component is some other type.
 */
using System.Collections.Generic;

using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace AssemblyCSharp
{
internal class MarriageKeepsakeMediator:Mediator 
{
	public new const string NAME = "MarriageKeepsakeMediator";
	
    public MarriageKeepsakeMediator(object viewComponent):base(NAME,viewComponent)
    {

    }
    public MarriageKeepsakeWindow getView
	{
		get{return ViewComponent as MarriageKeepsakeWindow;}
	}
    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
	    "rJieYuanInfo",
		"rDivorce",
		"rUpgradeKeepsake",
		"rMendMarry",
		"rSceneChanged"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rJieYuanInfo":
                getView.rJieYuanInfo(body);
                break;
			case "rSceneChanged":
                getView.destroy();
                break;
            default:
                base.HandleNotification(notification);
                break;
        }
    }
}
}
