/*
 * Links the festival exchange window to PureMVC notifications. On "rUpdateFestivalDrag" it passes
 * the activity id from the notification body to the window's UpdataList.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;

namespace AssemblyCSharp {
	public class FestivalExchargeMediaor : Mediator {
		
		/// <summary>
		/// The window's destroy removes the mediator by this name.
		/// </summary>
		public new const string NAME = "FestivalExchargeMediaor";
		
		public FestivalExchargeMediaor (object viewComponent) : base(FestivalExchargeMediaor.NAME, viewComponent){
			
		}
		
		/**返回活动UI*/
		public FestivalBuffExcharge getView() {
			return ViewComponent as FestivalBuffExcharge;
		}
		
		public override IList<string> ListNotificationInterests() {
			return new List<string>(){"sFashionInfo", "rUpdateFestivalDrag"};
		}
		
		public override void HandleNotification(INotification notification) {
			string name = notification.Name;
			object body = notification.Body;
			switch (name) {
			case "rUpdateFestivalDrag":
                    // The body is the activity id string sent by the festival proxy.
                    getView().UpdataList(body.ToString());
				break ;
			}
		}
		

	}
}
