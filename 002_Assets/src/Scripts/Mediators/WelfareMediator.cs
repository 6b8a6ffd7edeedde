/*
 * Routes welfare reply notifications to the WelfareWindow it wraps, so each reply refreshes only
 * the matching panel or effect.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class WelfareMediator : Mediator
	{
		public new const string NAME = "WelfareMediator";

		public WelfareMediator(object ViewComponent) : base(NAME, ViewComponent)
		{
		}

		public WelfareWindow getView()
		{
			// Null when the view component is not a WelfareWindow.
			return (ViewComponent as WelfareWindow);
		}


		public override IList<string> ListNotificationInterests()
		{
			return new List<string>
			{
				"rGetWelfareIndex",
				"RgetGiftPackInfo",
				"RgetSupplicate",
				"playeffe",
				"rGetEquipMaxInfototip"
			};
		}

		public override void HandleNotification(INotification notification)
		{
			var name = notification.Name;
			var data = notification.Body;

			switch (name)
			{
				case "rGetWelfareIndex":
					getView().updatasigndata();
					break;
				case "RgetGiftPackInfo":
					getView().updataGraderewarddata();
					break;
				case "RgetSupplicate":
					getView().updataPraydata();
					break;
				case "playeffe":
					// The body is the 1 or 2 sent by WelfareProxy after a copper or experience
					// prayer.
					getView().PlayPrayeffect(int.Parse(data.ToString()));
					break;
				case "rGetEquipMaxInfototip":
					// The body is cast with as, so a body of any other type arrives as null.
					getView().ShowTip(data as List<EquipVO>);
					break;
			}
		}
	}
}
