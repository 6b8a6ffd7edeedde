/*
 * Forwards "UpdateZhuangBiInfo" to ZhuangbiInfoPanel.rUpdateInfo, unboxing the body as an int; a
 * body that is not a boxed int throws InvalidCastException. getView returns null if the view
 * component is not that panel type.
 */
using Assets.script.ty.modules.GameCopy;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.script.ty.modules.GameCopy.GameCopyInfoPanel
{
	public class ZhuangbiInfoMediator : Mediator
	{
		public new const string NAME = "ZhuangbiInfoMediator";
		public ZhuangbiInfoMediator(object viewComponent) : base(NAME, viewComponent)
		{
		}
		public ZhuangbiInfoPanel getView()
		{
			return ViewComponent as ZhuangbiInfoPanel;
		}
		public override IList<string> ListNotificationInterests()
		{
			IList<string> list = new List<string>();
			list.Add("UpdateZhuangBiInfo");
			return list;
		}
		public override void HandleNotification(INotification notification)
		{
			string msgName = notification.Name;
			object info = notification.Body;
			switch (msgName)
			{
				case "UpdateZhuangBiInfo":
					getView().rUpdateInfo((int)info);
					break;

			}
		}
	}
}
