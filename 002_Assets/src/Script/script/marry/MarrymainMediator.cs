/*
 * Connects MarrymainWindow to PureMVC notifications. It lists RGetmarryinfo and playeffe as
 * interests, but only RGetmarryinfo does anything: it reloads the window with initdata(0).
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;


namespace AssemblyCSharp
{
	public class MarrymainMediator : Mediator
	{
		public new const string NAME = "MarrymainMediator";

		public MarrymainMediator (object viewComponent) : base(NAME, viewComponent)
		{
		}

		/// <summary>
		/// Gets the view.
		/// </summary>
		/// <value>The view.</value>
		public MarrymainWindow view
		{
			// The cast yields null when the view component is not a MarrymainWindow.
			get { return (this.ViewComponent as MarrymainWindow); }
		}

		/// <summary>
		/// 返回一个系列消息名称的IList
		/// </summary>
		/// <returns>The list notification interests.</returns>
		public override IList<string> ListNotificationInterests ()
		{
			return new List<string>() {
				"RGetmarryinfo",
				"playeffe"
			};
		}

		/// <summary>
		/// 处理发送给此中介的消息
		/// </summary>
		/// <param name="notification">Notification.</param>
		public override void HandleNotification (INotification notification)
		{
			string notificationName = notification.Name;
			object body = notification.Body;
			// playeffe matches no case, so it reaches the mediator and is dropped.
			switch (notificationName) {
			case "RGetmarryinfo":
				view.initdata (0);
				break;
			}
		}

	}
}
