/*
 * Routes seven notifications to the TreasureStock window. Init-finished signals go to the matching
 * container. rSortWarehouse and sortTreasureStock both reload the stock page, and rGetPackInfo
 * reloads the pack page. Item updates carry an UpdateVO to the pack or the stock container.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using AssemblyCSharp;

public class TreasureStockMediator : Mediator
{
	/// <summary>
	/// TreasureStock.destroy removes the mediator by this same string.
	/// </summary>
	public new const string NAME = "TreasureStockMediator";

	public TreasureStockMediator (object viewComponent) : base (NAME, viewComponent)
	{

	}

	public TreasureStock view {
		get{ return ViewComponent as TreasureStock;}
	}

	public override IList<string> ListNotificationInterests ()
	{
		return new List<string> () {
			"warehouseItemInitFinish",
			"packListItemInitFinish",
			"rSortWarehouse",
			"rGetPackInfo",
			"sortTreasureStock",
			"RefreshPackItem",
			"UpdateWarehoueItem"
		};
	}

	public override void HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch(name){
		case "warehouseItemInitFinish":
			view.TreasureStockInitFinish();
			break;
		case "packListItemInitFinish":
			view.PackInitFinsh();
			break;
		case "rSortWarehouse":
			view.sortTreasureStock();
			break;
		case "rGetPackInfo":
			view.sortPack();
			break;
		case "sortTreasureStock":
			view.sortTreasureStock();
			break;
		case "RefreshPackItem":
			// The body is cast to UpdateVO; any other type arrives as null.
			view.updateItems(body as UpdateVO);
			break;
		case "UpdateWarehoueItem":
			view.updateTreasureItems(body as UpdateVO);
			break;
		}
	}
}
