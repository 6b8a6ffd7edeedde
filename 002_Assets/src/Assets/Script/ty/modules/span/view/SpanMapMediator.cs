/*
 * Mediator for SpanMapWindow. It listens for the world server reply and calls the window's
 * Initdata when that reply arrives.
 */
using System;
using PureMVC.Patterns;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
	
	class SpanMapMediator: Mediator
	{
		
		public new const string NAME = "SpanMapMediator";
		
		public SpanMapMediator(System.Object viewComponent):base(NAME, viewComponent)
		{
			
		}
		
		/// <summary>
		/// A property rather than a method; the as cast gives null if the view component is of
		/// another type.
		/// </summary>
		public SpanMapWindow getView
		{
			get {
				return ViewComponent as SpanMapWindow;
			}
		}
		
		public override IList<string> ListNotificationInterests()
		{
			return new List<string>{
				 "rGetWorldServer",

			};
		}
		
		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			switch (name) {
			case "rGetWorldServer":
				getView.Initdata();
				break;
			
				
			}
		}
		
	}
}
