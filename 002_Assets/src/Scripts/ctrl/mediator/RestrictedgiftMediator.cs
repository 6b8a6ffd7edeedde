/*
 * Passes four PureMVC notifications on to the RestrictedgiftWindow it wraps. The activity-info
 * reply rebuilds the list, the purchase reply refreshes it, and the other two call the window's
 * effect and overdue methods. Only names returned by ListNotificationInterests ever reach
 * HandleNotification, so a new case also needs its name added to that list.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
	public class RestrictedgiftMediator : Mediator
	{
        public new const string NAME = "RestrictedgiftMediator";
		public RestrictedgiftMediator(object viewComponent) : base(NAME, viewComponent)
		{

		}

		/// <summary>
		/// The cast gives null when the view component is not a RestrictedgiftWindow, and every
		/// case in HandleNotification would then throw.
		/// </summary>
		public RestrictedgiftWindow view
		{
			get 
			{
				return ViewComponent as RestrictedgiftWindow;
			}
		}


		public override IList<string> ListNotificationInterests ()
		{
			return new List<string>()
			{
                "R_buyKFCBPack",
                "R_KFCBPackINFO", "playeffe","Setoverdue"
			};
		}

		public override void HandleNotification (INotification notification)
		{
			string name = notification.Name;
			object data = notification.Body;
            switch (name)
            {
                case "R_KFCBPackINFO":
                    view.initdata();
                    break;
                case "R_buyKFCBPack":
                    view.ToUpdatadata();
                    break;
                case "playeffe":
                    {
                        view.PlayEffe();
                    }
                break;
                case "Setoverdue":
                {
                    view.Setoverdue();
                }
                break;
                
            }
		}
	}
}
