/*
 * Routes three notifications to the FactionSiegeActionWindow it wraps: activity info goes to
 * setData, the apply list to setApplyList, and the panel info to setUsData. Bodies are cast with
 * as, so a body of another type reaches the view as null.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class FactionSiegeActionMediator : PureMVC.Patterns.Mediator
	{
		public new const string NAME = "FactionSiegeActionMediator";

		public FactionSiegeActionMediator (object viewComponent) : base (NAME, viewComponent)
		{

		}

		public FactionSiegeActionWindow getView () {
			return ViewComponent as FactionSiegeActionWindow;
		}

		public override IList<string> ListNotificationInterests () {
			List<string> list = new List<string> ();
			list.Add ("rGetFactionSiegeActiveInfo");
			list.Add ("rGetFactionSiegeApply");
			list.Add ("FactionSiegeActionPanelInfo");

			return list;
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification) {
			object body = notification.Body;
			switch (notification.Name) {
			case "rGetFactionSiegeActiveInfo":
				getView().setData(body as Proto.Proto50101603);
				break;
			case "rGetFactionSiegeApply":
				// setApplyList gets the body uncast.
				getView().setApplyList(body);
				break;
			case "FactionSiegeActionPanelInfo":
				getView().setUsData(body as Proto.Proto80400382);
				break;
			default:
				base.HandleNotification (notification);
				break;
			}
		}
	}
}
