/*
 * PureMVC mediator wrapping a NoticeWindow view. It declares interest in
 * NoticeConst.updateSingleItem, while HandleNotification switches on rUpdateFashionTime with an
 * empty case, so no received notification leads to an action.
 */
namespace AssemblyCSharp
{
	using System.Collections.Generic;
	using UnityEngine;
	using PureMVC.Patterns;
	using PureMVC.Interfaces;
	using msg;
	
	// 界面显示逻辑中介
	public class NoticeMediator : Mediator
	{
		public const string NAME = "NoticeMediator";
		
		public NoticeMediator( object ViewComponent):base(NAME, ViewComponent)
		{
		}
		
		public NoticeWindow getView(){
			// Yields null when the view component is not a NoticeWindow.
			return (ViewComponent as NoticeWindow);
		}
		
		public override IList<string> ListNotificationInterests ()
		{
			return new List<string> { NoticeConst.updateSingleItem
			};
		}
		
		public override void HandleNotification (INotification notification)
		{
			string name = notification.Name;
			object msg = notification.Body;
			switch(name)
			{
				case NoticeConst.rUpdateFashionTime:
					break;
					
			}
		}
	}
}
