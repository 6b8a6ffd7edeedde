/*
 * Routes talisman upgrade request notifications to the matching TalismanUpgradeProxy method,
 * looking up the proxy again on each call.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class TalismanUpgradeCommand : SimpleCommand
{
	public override void Execute (  INotification notification)
	{
		var body = notification.Body;
		
		var proxy = Facade.RetrieveProxy(TalismanUpgradeProxy.NAME) as TalismanUpgradeProxy;
		switch (notification.Name)
		{
		case "sGetTalismanUpgradeInfo":
			proxy.sGetTalismanInfo();
			break;
		case "sActivityTalismanUpgrade":
			// The body must be a boxed int here; a null or other type throws on unboxing.
			proxy.sActivityTalisman((int)body);
			break;
		case "sUpgradeTalisman":
			proxy.sUpgradeTalisman(body);
			break;
		case "sChangeTalisman":
			proxy.sChangeTalisman(body);
			break;
		}	
	}
}
