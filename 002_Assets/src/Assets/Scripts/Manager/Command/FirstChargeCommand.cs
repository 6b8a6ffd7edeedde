/*
 * Routes first-charge, continuous-recharge and free or cost reward notifications to
 * FirstChargeProxy by notification name. Only the two reward-claim cases pass the notification
 * body on.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FirstChargeCommand : SimpleCommand
{
	FirstChargeProxy proxy;
	public FirstChargeCommand()
	{
		// The as cast leaves proxy null if the retrieved proxy is not a FirstChargeProxy.
		proxy = Facade.RetrieveProxy(FirstChargeProxy.NAME) as FirstChargeProxy;
	}
	public override void Execute(INotification notification)
	{
		object Data = notification.Body;

		switch (notification.Name)
		{
			case "sGetFirstChargeInfo":
				proxy.sGetChargeInfo();
				break;
			case "sGetChargeAward":
				proxy.sGetChargeAward(Data);
				break;
		case "sGetContinueRecharge":
			proxy.sGetContinueRecharge();
			break;
		case "sGetContinueRechargeReward":
			proxy.sGetContinueRechargeReward(Data);
			break;
			case "sGetWuXianHaoLi":
				proxy.sGetWuxianhaoli();
				break;
			case "sGetFreeReward":
				proxy.sGetHaoliFreeReward();
				break;
		    case "sGet_CostReward":
			    proxy.sGetHaoliCostReward();
			    break;
					// Any other notification name is ignored.
					default:

				break;
		}
	}
}
