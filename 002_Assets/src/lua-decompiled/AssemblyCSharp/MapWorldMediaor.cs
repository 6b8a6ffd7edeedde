/*
 * Connects MapWorldWindow to the notification system. It registers interest in eight notification
 * names and forwards each one to a window method. These methods move an icon, remove one, switch
 * the shown map, fill the line list, confirm a line change or refresh DaoBao info.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class MapWorldMediaor : Mediator
	{
		public new const string NAME = "MapWorldMediaor";

		public MapWorldMediaor(object viewComponent) : base("MapWorldMediaor", viewComponent)
		{
		}

		public MapWorldWindow getView()
		{
			// Casts the stored view on every call and returns null if it is not a MapWorldWindow.
			return base.ViewComponent as MapWorldWindow;
		}

		public override IList<string> ListNotificationInterests()
		{
			List<string> list = new List<string>();
			list.Add("rShowAssignMap");
			list.Add("sMiniMapTeamerMove");
			list.Add("sMiniMapTeamerDisapper");
			list.Add("r_FECarPositionInfo");
			list.Add("rSceneChanged");
			list.Add("rMapLine");
			list.Add("rChangeOK");
			list.Add("rUpdateMapDaoBaoInfo");
			return list;
		}

		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			
			switch (name)
			{
				case "r_FECarPositionInfo":
					// With as, any other body type becomes a null UsData, and that null is passed
					// on to the window.
					getView().dartMove(body as UsData);
					break;

				case "sMiniMapTeamerMove":
					getView().teamerMove(body as UsData);
					break;

				case "sMiniMapTeamerDisapper":
					// Convert.ToInt64 accepts any numeric or numeric-string body as the icon id.
					getView().removeIcon(Convert.ToInt64(body));
					break;

				case "rShowAssignMap":
				// Both names lead to the same map switch, with the scene id in the body;
				// MapWorldProxy sends rSceneChanged when the player's scene id changes.
				case "rSceneChanged":
					getView().mapChange(Convert.ToInt32(body));
					break;

				case "rMapLine":
					getView().rMapLine(body as List<int>);
					break;
				case "rChangeOK":
					getView().ChangeOK();
					break;
				case "rUpdateMapDaoBaoInfo":
					getView().rUpdateDaoBaoInfo();
					break;
			}
		}
	}
}
