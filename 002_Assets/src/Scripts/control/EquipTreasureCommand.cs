/*
 * Routes equipment-lottery notifications to the matching EquipTreasureProxy request, passing the
 * notification body only to the calls that take an argument. The proxy is looked up once in the
 * constructor, so it must already be registered with the facade when this command is created.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;

public class EquipTreasureCommand : SimpleCommand
{
	EquipTreasureProxy proxy;
	public EquipTreasureCommand()
	{
		proxy = Facade.RetrieveProxy (EquipTreasureProxy.NAME) as EquipTreasureProxy;
	}

	public override void Execute(INotification notification)
	{
		object data = notification.Body;

		switch(notification.Name)
		{
		case "sGetEquipAward":
			proxy.sGetEquipAward();
			break;
		case "sGetEquipAwardBag":
			proxy.sGetEquipAwardBag();
			break;
		case "sGetCreditsShop":
			proxy.sGetCreditsShop();
			break;
		case "EquipOneLottery":
			proxy.sEquipOneLottery();
			break;
		case "EquipTenLottery":
			proxy.sEquipTenLottery();
			break;
		case "takeoutOneEquip":
			proxy.sTakeoutOneEquip(data);
			break;
		case "takeoutAllEquip":
			proxy.sTakeoutAllEquip();
			break;
		case "scoreExchange":
			proxy.sScoreExchange(data);
			break;
		case "sGetEquipCJAffiche":
			proxy.sGetEquipCJAffiche();
			break;
		// This notification name leads to the proxy's sGetItemList, not to a method of the same
		// name.
		case "sGetEquipMaxInfo":
			proxy.sGetItemList(data);
			break;
		case "sEquipCJPerson":
			proxy.sGetMyEquipCJMsg();
			break;
		}
	}
}
