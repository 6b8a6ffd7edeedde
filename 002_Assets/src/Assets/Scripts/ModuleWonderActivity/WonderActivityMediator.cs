/*
 * Links the window to the notification bus. The window registers it with itself as the view
 * component. When the proxy sends L_RefleshWonderActivityPanel after storing a new activity, the
 * mediator calls the window's UpdataWAPanel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
	
	public class WonderActivityMediator : Mediator
	{
		/// <summary>
		/// The window removes the mediator by this name in destroy.
		/// </summary>
		public new const string NAME = "WonderActivityMediator";
		
		public WonderActivityMediator(object viewcomponent) : base(NAME, viewcomponent)
		{

		}
		
		public WonderActivityWindow GetView()
		{
			// Returns null if the view component is not a WonderActivityWindow.
			return this.ViewComponent as WonderActivityWindow;
		}
		
		public override IList<string> ListNotificationInterests()
		{
			IList<string> list = new List<string>();
			list.Add("L_RefleshWonderActivityPanel");
			return list;
		}
		
		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			
			switch (name)
			{
				case "L_RefleshWonderActivityPanel":
					GetView().UpdataWAPanel();
					break;
			}
		}
	}
