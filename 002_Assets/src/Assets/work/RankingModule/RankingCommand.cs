/*
 * Handles sGetRankAttackList by passing its body to RankingProxy.sGetRanKList; the proxy is
 * fetched at construction, so it must be registered first.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
public class RankingCommand : SimpleCommand
{
	private RankingProxy proxy;
	public RankingCommand ()
	{
		proxy = Facade.RetrieveProxy (RankingProxy.NAME) as RankingProxy;
	}

	public override void Execute (INotification notification)
	{
		object body = notification.Body;
		string str = notification.Name;
		switch (str) {
		case "sGetRankAttackList":
			proxy.sGetRanKList (body);
			break;
		case "sSetRankingModel":
			break;
		}
	}
}
