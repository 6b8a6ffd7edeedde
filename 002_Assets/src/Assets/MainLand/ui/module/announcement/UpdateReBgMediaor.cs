/*
 * Connects the update-reward window to PureMVC notifications. A claimed reward makes the window
 * show its message and close. Either state notification makes the window redraw its buttons and
 * bar.
 */
using System.Collections.Generic;
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
namespace AssemblyCSharp
{
	public class UpdateReBgMediaor : Mediator 
	{
		public new const string NAME = "UpdateReBgMediaor";

		public UpdateReBgMediaor(System.Object viewComponent) : base(NAME,viewComponent)
		{

		}

		public UpdateReBgWindow getView()
		{
			return this.ViewComponent as UpdateReBgWindow;
		}

		public override IList<string> ListNotificationInterests()
		{
			return new List<string>
			{
				"rResourceRewardGet","RupdateState","rResourceRewardState"
			};
		}

		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			System.Object notiBody = notification.Body;
			switch (name)
			{
				case "rResourceRewardGet":
				{
					getView().rInfo();
					break;
				}
				case "rResourceRewardState":
				// The server's state answer and a local state change both call the same redraw.
				case "RupdateState":
				{
					getView().refreshState();
					break;
				}
			}
		}
	}
}
