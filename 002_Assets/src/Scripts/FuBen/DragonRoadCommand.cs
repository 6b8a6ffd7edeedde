/*
 * Turns each dragon road request notification into the proxy call of the same name. It fetches
 * DragonRoadProxy on every Execute, and a name outside the five cases does nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 龙舟之路
/// </summary>
public class DragonRoadCommand : SimpleCommand
{
	public override void Execute(INotification notification)
	{
		DragonRoadProxy proxy = Facade.RetrieveProxy(DragonRoadProxy.NAME) as DragonRoadProxy;
		switch (notification.Name)
		{
		case "sBeginDragonRoad":
			proxy.sBeginDragonRoad();
			break;
		case "sEnterDragonRoad":
			proxy.sEnterDragonRoad();
			break;
		case "sDragonBoatDice":
			proxy.sDragonBoatDice();
			break;
		case "sGetWardDragonroad":
			proxy.sGetWardDragonroad();
			break;
		case "sClearCoolTimeRoad":
			proxy.sClearCoolTimeRoad();
			break;
		}
	}
}
