/*
 * Forwards five PureMVC notifications to the SnowManPanel held as the view component. Three of
 * them refresh the panel's total count, personal count and slider background. The other two show
 * or close a reward tip, and the show case passes the body cast to ActivityYetiAllAccAward, which
 * gives null when the body is another type.
 */
using System.Collections.Generic;

using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Core;
using Ionic.Zlib;
using msg;
namespace AssemblyCSharp {
	public class SnowManMediator : Mediator
	{

		public new const string NAME = "SnowManMediator";
		public SnowManMediator(object viewComponent)
			: base(NAME, viewComponent)
		{
		}
		
		public SnowManPanel view
		{
			get { return base.ViewComponent as SnowManPanel; }
		}
		
		/// <summary>
		/// These names must match the case labels in HandleNotification exactly. A listed name that
		/// has no matching case is received and ignored.
		/// </summary>
		public override IList<string> ListNotificationInterests()
		{
			return new List<string> { 
				"updataYetiTotalCount",
				"updataYetiPersonalCount",
				"updataYetiAllAccAwardState",
				"SHOWALLAWARDTIP",
				"HIDEALLAWARDTIP"
		};
		}
		
		
		
		public override void HandleNotification(INotification notification)
		{
			
			string name = notification.Name;
			object body = notification.Body;
			
			switch (name)
			{
			case "updataYetiTotalCount":

				view.updataallCount();

				break;

			    case "updataYetiPersonalCount":

				view.updataPersonalCount();
				
				break;
			case "updataYetiAllAccAwardState":
				
				view.updatasliderBG();
				
				break;
			case "SHOWALLAWARDTIP":
				
				view.showAllTip(body as ActivityYetiAllAccAward);
				
				break;
			case "HIDEALLAWARDTIP":

				view.CloseAllTip(null);
				break;

			}
		}
	
	}
}
