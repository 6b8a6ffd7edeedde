/*
 * Routes trade notifications to TradeProxy. The notification name picks the proxy call, and the
 * body is cast to what that call takes: long for a request, int for a response. The proxy is
 * looked up on the first Execute and reused after that, and unknown names do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;

public class TradeCommand : SimpleCommand
{
	private TradeProxy proxy;
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        string type = notification.Name;
        var body = notification.Body;
        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(TradeProxy.NAME) as TradeProxy;
        }
        switch (type)
        {
            case "sRequestTrade":
                proxy.sRequestTrade((long)body);
                break;
            case "sRespondTradeRequest":
                proxy.sRespondTradeRequest((int)body);
                break;
			case "sPutInTrade":
				proxy.sPutInTrade(body);
				break;
			case "sTakeOutTrade":
				proxy.sTakeOutTrade(body);
				break;
			case "sLockTrade":
				proxy.sLockTrade();
				break;
			case "sApplyTrade":
				proxy.sApplyTrade();
				break;
			case "sCancelTrade":
				proxy.sCancelTrade();	
				break;
        }
    }
}
