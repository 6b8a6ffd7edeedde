/*
 * PureMVC mediator for a FactionListWindow that listens for "rFactionList" and "rJoinInFaction".
 * It passes the first notification's Hashtable body to setData and answers the second by calling
 * unapply.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class FactionListMediaor : Mediator
	{
		public new const string NAME = "FactionListMediaor";

		public FactionListMediaor(object viewComponent) : base("FactionListMediaor", viewComponent)
		{
		}

		public FactionListWindow getView()
		{
			// The as cast gives null when the view component is not a FactionListWindow.
			return this.ViewComponent as FactionListWindow;
		}

		public override IList<string> ListNotificationInterests()
		{
			return new List<string>
			{
				"rFactionList",
				"rJoinInFaction"
			};
		}

		public override void HandleNotification(INotification notification)
		{
			string text = notification.Name;
			object body = notification.Body;
			if (text != null)
			{
				// Any other notification name returns without action.
				if (!(text == "rFactionList"))
				{
					if (!(text == "rJoinInFaction"))
					{
						return;
					}
					this.getView().unapply();
				}
				else
				{
					this.getView().setData((Hashtable)body);
				}
			}
		}
	}
}
