/*
 * PureMVC mediator for HellMainWindow. It subscribes to three notifications, but only
 * "rHellBaizeWear" does anything: it calls UpdateBaizeWear. The other two are received and
 * ignored.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class HellMainMediator:PureMVC.Patterns.Mediator
	{
		/// <summary>
		/// Hides the base NAME; this string is what the mediator is registered under.
		/// </summary>
		public new const string NAME = "HellMainMediator";

		public HellMainMediator(object viewComponent):base(NAME,viewComponent) {}

		public HellMainWindow view{
			// Returns null if the view component is not a HellMainWindow.
			get{return ViewComponent as HellMainWindow;}
		}

		public override IList<string> ListNotificationInterests ()
		{
            return new List<string>() 
            {
                "hellModelTelvarelShi", "hellModelDaLuo", "rHellBaizeWear",
            };
		}

		public override void HandleNotification (PureMVC.Interfaces.INotification notification)
		{
            string str = notification.Name;
            object body = notification.Body;
            switch (str)
            {
                case "hellModelTelvarelShi":
                    break;
                case "hellModelDaLuo":
                    break;
                case "rHellBaizeWear":
                    view.UpdateBaizeWear();
                    break;

            }
		}
	}
}
