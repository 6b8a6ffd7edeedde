/*
 * Connects TradeWindow to PureMVC notifications. ListNotificationInterests names the messages it
 * receives, and HandleNotification passes each one to a window method. rPutInTrade and
 * rTakeOutTrade call tradeOperate with the ToolVO list and true, while aPutInTrade and
 * aTakeOutTrade pass false. The view property casts the view component with as, so it is null when
 * the component is not a TradeWindow.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;

public class TradeMediator : Mediator
{
	public new const string NAME = "TradeMediator";
	public TradeMediator(object viewComponent) : base(NAME, viewComponent){}
	
	public TradeWindow view
	{
		get
		{
			return ViewComponent as TradeWindow;
		}
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>
		{
			"packListItemInitFinish",
			"rGetPackInfo",
			"RefreshPackItem",
			"rPutInTrade",
			"rTakeOutTrade",
			"aPutInTrade",
			"aTakeOutTrade",
			"aAtivateTradeButton",
			"aTradeSuccess",
			"rLockTrade",
			"aOppositeLock"
		};
	}

	public override void HandleNotification(INotification notification)
	{
		string type = notification.Name;
		var body = notification.Body;
		switch (type)
		{
		case "packListItemInitFinish":			
				view.PackInitFinsh();
			break;
		case "rGetPackInfo":
			view.sortPack();
			break;
		case "RefreshPackItem":
			view.updateItems(body as UpdateVO);
			break;
		case "rPutInTrade":
			view.tradeOperate(body as List<ToolVO>,true);
			break;
		case "rTakeOutTrade":
			view.tradeOperate(body as List<ToolVO>,true);
			break;
		case "aPutInTrade":
			view.tradeOperate(body as List<ToolVO>,false);
			break;
		case "aTakeOutTrade":
			view.tradeOperate(body as List<ToolVO>,false);
			break;
		case "aAtivateTradeButton":
			view.ativateTradeButton();
			break;
		case "aTradeSuccess":
			break;
		case "rLockTrade":
			view.lockTrade();
			break;
		case "aOppositeLock":
			view.oppositeLock();
			break;
		}
	}
}
