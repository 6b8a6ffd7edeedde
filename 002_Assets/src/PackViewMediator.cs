/*
 * Routes PureMVC notifications to the bag window. It registers under NAME, lists the notifications
 * it listens for, and forwards each one to the matching PackViewWindow method. PackViewWindow
 * creates and registers it in OnStart and removes it in destroy.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class PackViewMediator : Mediator
{
    public new const string NAME = "PackViewMediator";
    public PackViewMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    public new PackViewWindow view
    {
        get { return ViewComponent as PackViewWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            "rGetPackInfo",
            "rPackSort",
            "RefreshPackItem",
			"updateMoney",
			"onBagSelected",
			"packListItemInitFinish"
        };
    }

    public override void HandleNotification(INotification notification)
    {
		string name = notification.Name;
        object body = notification.Body;
		switch (name)
		{
		case "rGetPackInfo":{
				break;
			}
		case "rPackSort":{
				view.rPackSort();
				break;
			}
		case "RefreshPackItem":{
				view.updateItems(body as UpdateVO);
				break;
			}
		case "updateMoney":{
				view.updateMoney();
				break;
			}
		case "onBagSelected":{
				// The body must be a boxed int, otherwise the cast throws.
				view.updateSale((int)body);
				break;
			}
		case "packListItemInitFinish":{
				view.listItemInitOver ();
				break;
			}

		default:
			break;
		}
    }

}
