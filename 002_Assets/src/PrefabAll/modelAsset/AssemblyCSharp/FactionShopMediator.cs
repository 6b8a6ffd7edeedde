/*
 * PureMVC mediator that forwards faction shop notifications to its FactionShopWindow view.
 * ListNotificationInterests names every notification that HandleNotification switches on, so a new
 * case needs an entry in both.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections;
using System.Collections.Generic;

public class FactionShopMediator:Mediator {
	public new const string NAME="FactionShopMediator";

	public FactionShopMediator(object viewComponent):base(NAME,viewComponent)
	{
	}

	public FactionShopWindow view
	{
		// Null when the view component is not a FactionShopWindow.
		get{return ViewComponent as FactionShopWindow;}
	}

	public override IList<string> ListNotificationInterests()
	{
		IList<string> list=new List<string>();
		list.Add("rGetFactionShopInfo");
		list.Add("initFactionShopItem");
		list.Add("rGetPackInfo");
		list.Add("rPackSort");
		list.Add("RefreshPackItem");
		list.Add("updateMoney");
		list.Add ("onBagSelected");
		list.Add ("packListItemInitFinish");
		return list;
	}

	public override void HandleNotification (INotification notification)
	{
		// Each case casts the body to its own type. The Hashtable, string and int casts throw on a
		// wrong type, while UpdateVO uses as and passes null instead.
		string type=notification.Name;
		object data=notification.Body;
		switch(type)
		{
		case "rGetFactionShopInfo":
			view.returnLeftCount((Hashtable)data);
			break;
		case "initFactionShopItem":
			view.returnInitItem((string)data);
			break;
		case "rGetPackInfo":
			view.rGetPackInfo();
			break;
		case "rPackSort":
			view.rPackSort();
			break;
		case "RefreshPackItem":
			view.updateItems(data as UpdateVO);
			break;
		case "updateMoney":
			view.updateMoney();
			break;
		case "onBagSelected":
			view.updateSale((int)data);
			break;
		case "packListItemInitFinish":
			view.listItemInitOver();
			break;
		}
	}
}
