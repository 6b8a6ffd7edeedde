/*
 * Sends four feedback notification names to the matching opinionProxy method. The proxy is looked
 * up from the facade on the first Execute and then cached in the field. Any other name falls
 * through the switch and does nothing.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public  class opinionCommand : SimpleCommand
{
    opinionProxy proxy;
	public override void Execute(INotification notification)
	{
		object o = notification.Body;
		string name = notification.Name;
		if (proxy == null) proxy = Facade.RetrieveProxy(opinionProxy.NAME) as opinionProxy;
		switch (name)
		{
            case "getFeedBackPanelInfo":
                proxy.getFeedBackPanelInfo();
			    break;
                case "sendFeed":
                proxy.sendFeed();
                break;
            case "DeleteFeed":
                proxy.DeleteFeed();
                break;
            case "readFeed":
                proxy.readFeed();
                break;
        }
	}
}
