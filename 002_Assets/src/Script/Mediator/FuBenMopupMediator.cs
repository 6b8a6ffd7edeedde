/*
 * PureMVC mediator that links a FuBenMopupWindow view to notifications. It subscribes to three
 * names, but HandleNotification acts only on rFubenMopupInfo, which it passes to view.setData. The
 * other two names arrive and are ignored.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;
using msg;
using UnityEngine;
using Proto;

namespace AssemblyCSharp
{
	public class FuBenMopupMediator:PureMVC.Patterns.Mediator
	{
		public new const string NAME = "FuBenMopupMediator";


		public FuBenMopupMediator( string mediatorName =null, Component viewComponent =null) : base(mediatorName, viewComponent)
		{
		}

		public new FuBenMopupWindow view
		{
			get { return  ViewComponent as FuBenMopupWindow ;}
		}

		public override IList<string> ListNotificationInterests()
		{
			return new List<string>{"rFubenMopupInfo","rFubenMopup","rMopupLeftTimes"};
		}

		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			
			object body = notification.Body;
			
			switch(name)
			{
				case "rFubenMopupInfo"://扫荡面板
					// The `as` cast gives null when the body is not a Proto51401201, and setData
					// then receives null.
					view.setData(body as Proto51401201);
				break;
			}
		}
	}
}
