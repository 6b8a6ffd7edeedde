/*
 * Connects a PackWindow to PureMVC: it registers a fixed set of notification names and forwards
 * each arriving one to the matching PackWindow method, passing the body where that method takes
 * it.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace AssemblyCSharp
{
	public class PackMediator:Mediator
	{
		public const string NAME = "PackMediator";

		public PackMediator(object viewComponent):base(NAME,viewComponent){}

		public PackWindow view{
			// The as cast yields null when the view component is not a PackWindow.
			get{ return ViewComponent as PackWindow;}
		}

		public override IList<string> ListNotificationInterests ()
		{
			// Only names listed here are delivered to HandleNotification, so a new switch case
			// also needs an entry here.
			List<string> mlist = new List<string> (){
				"rGetPackInfo",//背包
				"rGetPackCellOpenInfo",//开始格子
				"rOpenPackCell", //开格子
				"rPackSort",
				"PackCountChange",
				"RefreshPackItem",
				"getFashionDress",//获得时装
				"updateMoney",//货币改变
				"UpdateBodyEquip",
				"packListItemInitFinish",
				"afterComtrolSuit",
				"R_REFINE_EQUIP",//精炼
				"rSellAllEquip"//出售
			};
			return mlist;
		}

		public override void HandleNotification (INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			switch(name)
			{
			case "rGetPackInfo":
				view.rGetPackInfo();
				break;
			case "rGetPackCellOpenInfo":
				view.rGetPackCellOpenInfo(body);
				break;
			case "rOpenPackCell":
				view.rOpenPackCell();
				break;
			case "rPackSort":
				view.rPackSort();
				break;
			case "PackCountChange":
				view.changePackCounts();
				break;
			case "RefreshPackItem":
				// A body of another type reaches updateItems as null.
				view.updateItems(body as UpdateVO);
				break;
			case "updateMoney":
				view.updateMoney();
				break;
			case "UpdateBodyEquip":
				// The body must be a boxed int; null or another type throws here.
				view.upgradeEffect((int)body);
				break;
			case "getFashionDress":
				break;
			case "packListItemInitFinish":
				view.listItemInitOver();
				break;
			case "afterComtrolSuit":
				view.AfterSuitControl();
				break;
			case "R_REFINE_EQUIP":
				break;
			case "rSellAllEquip":
				view.SellAll_Back(body);
				break;
			}

		}
	}
}
