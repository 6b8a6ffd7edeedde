/*
 * Connects the friend window to PureMVC notifications: ListNotificationInterests names the
 * notifications this mediator subscribes to, and HandleNotification forwards each one's body to
 * the matching FriendWindow method.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using msg;

namespace AssemblyCSharp
{
	public class FriendMediator:Mediator
	{
		public new const string NAME = "FriendMediator";

		public FriendMediator (object viewComponent) : base(NAME, viewComponent)
		{
		}

		/// <summary>
		/// Null when the view component given to the constructor is not a FriendWindow.
		/// </summary>
		public FriendWindow getView {
			get { return ViewComponent as FriendWindow; }
		}

		public override IList<string> ListNotificationInterests ()
		{
			List<string> retList = new List<string> ();
			retList.Add ("CLICK_CompoundMAINTYPE");
			retList.Add ("RprivateChat");
			retList.Add ("rupdataSub");
			retList.Add ("init_chatview");
			retList.Add ("rDelFriendInfo");

			return retList;
		}

		public override void HandleNotification (INotification notification)
		{
			string type = notification.Name;

			object body = notification.Body;

			switch (type) {
			case "CLICK_CompoundMAINTYPE":
				getView.OnChangeMainType ( body );
				break;

			case "RprivateChat":
				getView.addChatContent (body as PrivateChatContent,true);
				break;

			case "rupdataSub":
				// The body must be an integer in text form; int.Parse throws on anything else.
				getView.updataSub (int.Parse (body.ToString ()));
				break;
			case "init_chatview":
				getView.ChackisneedLoad (body as personCommonInfo);
				break;
			// Deleting and adding a friend both reset the view through ClearContent.
			case "rDelFriendInfo":
				getView.ClearContent ();
				break;
			case "rAddFriendToList":
				getView.ClearContent ();
				break;
			default:
				break;
			}
		}
	}
}
