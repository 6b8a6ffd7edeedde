/*
 * Forwards store notifications to its FactionSiegeStoreWindow view: the item list goes to
 * setListData, updateMoney refreshes the money display, and rItemData passes one updated item to
 * setSingleData. Other names go to the base handler.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class FactionSiegeStoreMediator : PureMVC.Patterns.Mediator
	{
		public new const string NAME = "FactionSiegeStoreMediator";

		public FactionSiegeStoreMediator (object viewComponent) : base (NAME, viewComponent)
		{

		}

		/// <summary>
		/// Gives null if the view component is not a FactionSiegeStoreWindow.
		/// </summary>
		public FactionSiegeStoreWindow getView () {
			return ViewComponent as FactionSiegeStoreWindow;
		}
		
		public override IList<string> ListNotificationInterests () {
			List<string> list = new List<string> ();
			list.Add ("rGetFactionSiegeStoreInfo");
			list.Add ("updateMoney");
			list.Add ("rItemData");
			
			return list;
		}
		
		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			string name = notification.Name;
			object body = notification.Body;
			switch (name) {
			case "rGetFactionSiegeStoreInfo":
				getView().setListData(body);
				break;
			case "updateMoney":
				getView().setMoney();
				break;
			case "rItemData":
				getView().setSingleData(body);
				break;
			default:
				base.HandleNotification (notification);
				break;
			}
		}
	}
}
