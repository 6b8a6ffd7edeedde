/*
 * Routes the siege notifications to FactionSiegeActionProxy, one proxy method per name.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 帮派攻城
/// </summary>
public class FactionSiegeActionCommand : SimpleCommand
{
	public override void Execute(INotification notification)
	{
		FactionSiegeActionProxy proxy = Facade.RetrieveProxy(FactionSiegeActionProxy.NAME) as FactionSiegeActionProxy;
		object body = notification.Body;
		switch (notification.Name)
		{
		case "sEnterFactionSiege":
			proxy.sEnterFactionSiege();
			break;
		case "sGetFactionSiegeActiveInfo":
			proxy.sGetFactionSiegeActiveInfo();
			break;
		case "sGetFactionSiegeApply":
			// The body is unboxed as int, so it must be a boxed int page index.
			proxy.sGetFactionSiegeApply((int)body);
			break;
		case "sProclaimSiege":
			proxy.sProclaimSiege();
			break;
		case "rRespectStatu":
			proxy.sRespectStatue();
			break;
		}
	}
}
