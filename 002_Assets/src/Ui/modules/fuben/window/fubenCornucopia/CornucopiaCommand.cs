/*
 * Sends each cornucopia notification to the matching CornucopiaProxy send method, unboxing or
 * passing on the body as that method needs. A name with no case does nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 聚宝盆副本
/// </summary>
public class CornucopiaCommand : SimpleCommand
{
	public override void Execute(INotification notification)
	{
		CornucopiaProxy proxy = Facade.RetrieveProxy(CornucopiaProxy.NAME) as CornucopiaProxy;
		object body = notification.Body;
		switch (notification.Name)
		{
		case "sChooseCor":
			// The cast is an unbox, so the body must be a boxed int; another numeric type throws
			// InvalidCastException.
			proxy.sChooseCor((int)body);
			break;
		case "sBeginGameCor":
			proxy.sBeginGameCor();
			break;
		case "sCorResult":
			proxy.sCorResult(body);
			break;
		case "sEnterGameCor":
			proxy.sEnterGameCor();
			break;
		case "sRewardCor":
			proxy.sRewardCor();
			break;
		case "sCorRank":
			proxy.sCorRank();
			break;
		}
	}
}
