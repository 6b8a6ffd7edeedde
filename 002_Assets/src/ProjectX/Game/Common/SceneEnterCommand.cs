/*
 * Handles scene entry by telling ThingProxy the screen is complete and resetting per-scene state
 * in PlayerConnect, ThingUtil and ObtainTreasureManager.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	class SceneEnterCommand:SimpleCommand
	{

		ThingProxy thingProxy;

		public SceneEnterCommand()
		{
			// Looked up once at construction, so ThingProxy must already be registered.
			thingProxy = base.Facade.RetrieveProxy(ThingProxy.NAME) as ThingProxy;
		}

		override public void Execute (INotification notification)
		{
			base.Execute(notification);

			thingProxy.screenComplete();
			PlayerConnect.resetLastBlockMove();
			ThingUtil.clearUnitBornEffData();
			ObtainTreasureManager.getinstance().ChargeScene();

		}
	}
}
