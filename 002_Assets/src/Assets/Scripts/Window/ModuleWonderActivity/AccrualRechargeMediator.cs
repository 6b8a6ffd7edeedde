/*
 * Mediator for AccrualRechargeWindow. It listens for updateRechargeState and calls update on its
 * view. The caller supplies the mediator name and view component, and both default to null.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class AccrualRechargeMediator : Mediator
	{
		public new const string NAME = "AccrualRechargeMediator";
		
		public AccrualRechargeMediator(string mediatorName = null,Component viewComponent = null) : base(mediatorName, viewComponent)
		{
		}
		
		public AccrualRechargeWindow view {
			get{
				// Null when the view component is not an AccrualRechargeWindow.
				return this.ViewComponent as AccrualRechargeWindow;
			}
		}
		
		public override IList<string> ListNotificationInterests ()
		{
			return new List<string>(){"updateRechargeState"};
		}
		
		public override void HandleNotification (INotification notification)
		{
			string name=notification.Name;
			object data=notification.Body;
			
			switch(name){
			case "updateRechargeState":
				view.update();
				break;
			}
		}
	}
}
