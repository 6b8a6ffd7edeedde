/*
 * Routes the two AI dungeon ranking requests to AIFuBenRankProxy, which is fetched from the facade
 * on first use and then cached. The notification body must be a boxed int team flag, or the cast
 * throws.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class AIFuBenRankCommand : SimpleCommand
{
	private AIFuBenRankProxy proxy;

	public override void Execute(INotification notification)
	{ 
		object data = notification.Body;
		string fName = notification.Name;

		if(this.proxy == null)
		{
			this.proxy = Facade.RetrieveProxy(AIFuBenRankProxy.NAME) as AIFuBenRankProxy;
		}

		switch (fName) 
		{
		case "S_AIFUBEN_RANKDATA":
			proxy.sGetRankData((int)data);
			break;
		case "S_AIFUBEN_REWARD":
			proxy.sGetReward((int)data);
			break;
		default:
			break;
		}
	}

}
