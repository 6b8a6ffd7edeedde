/*
 * A PureMVC mediator that forwards five notifications to the FactionWindow it wraps, each to one
 * refresh or view-switch method. Notification names must match between ListNotificationInterests
 * and the switch in HandleNotification.
 */
using System;
using System.Collections.Generic;
using msg;

namespace AssemblyCSharp
{
	public class FactionMediator:PureMVC.Patterns.Mediator
	{
		public new const string NAME = "FactionMediator";
		public FactionMediator(Object viewComponent):base(NAME,viewComponent)
		{
			
		}

		public FactionWindow getView() {
			// The as-cast gives null if the view component is not a FactionWindow.
			return this.ViewComponent as FactionWindow;
		}
		
		public override IList<string> ListNotificationInterests()
		{
			return new List<string> {
				"RupdateMember",
				"rFactionList",
				"rMyFactionInfo",
				"rFactionBattleAgainstInfo",
				"rChioceview"
			};
		}
		
		public override void HandleNotification(PureMVC.Interfaces.INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			switch(name) {
				case "RupdateMember":
					getView().Updatashowdata();
					break;
				case "rFactionList":
					getView().SetFactionlistData();
						break;
				case "rMyFactionInfo":
					getView().SetFactionmemberlistPanelData();
				break;
				case "rFactionBattleAgainstInfo":
					getView().updateFactionBattle();
					break;
				case "rChioceview":
					// The body must be a boxed int; unboxing any other type throws
					// InvalidCastException.
					getView().openWitchView((int)body);
					break;
			}
		}
	}
}
