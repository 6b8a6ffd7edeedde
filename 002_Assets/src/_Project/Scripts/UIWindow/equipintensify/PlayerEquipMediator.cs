/*
 * Connects the equipment panel to PureMVC: it listens for GET_EQUIP_ON_BODY and GET_EQUIP_ON_PACK,
 * which the two tabs send from init, and passes each notification body to the panel's matching
 * setter, reaching the panel by casting the view component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class PlayerEquipMediator : Mediator
	
{
	public const string NAME = "PlayerEquipMediator";

	public PlayerEquipMediator(object viewComponent):base(NAME, viewComponent)
	{

	}
	public PlayerEquipPanel view{
		get{
			return ViewComponent as PlayerEquipPanel;
		}
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>{
			"GET_EQUIP_ON_BODY",
			"GET_EQUIP_ON_PACK",
		};
	}
	
	public override void HandleNotification(PureMVC.Interfaces.INotification notification)
	{
		string name = notification.Name;
		object data = notification.Body;
		switch(name)
		{
		case "GET_EQUIP_ON_BODY":
			view.SetBodyEquipData(data);
			break;
		case "GET_EQUIP_ON_PACK":
			view.SetPackEquipData(data);
			break;

		}
	}
}
