/*
 * Routes friend-related notifications to FriendProxy: Execute fetches the registered proxy on each
 * call, matches the notification name, converts the body to the argument that proxy method takes
 * and calls it. Names not listed here do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using msg;


namespace AssemblyCSharp
{
	public class FriendCommand : SimpleCommand
	{
		#region implemented abstract members of SimpleCommand

		public override void Execute (INotification notification)
		{
			object body = notification.Body;
			string type = notification.Name;

			FriendProxy pro = Facade.RetrieveProxy (FriendProxy.NAME) as FriendProxy;

			switch (type) {
			case "sGoodFriendInfo":

				pro.SgetSelfFaction ();
				break;

			case "sAddFriendToList":			// 请求添加好友

				// The body must be the friend id in any form whose text parses as a double;
				// double.Parse throws FormatException otherwise.
				pro.SreqAddFriend (double.Parse (body.ToString ()));
				break;

			case "SconfirmAddFriend":			// 确认添加好友

				// The as-casts here and below give null when the body has a different type, and
				// that null is passed on to the proxy unchanged.
				pro.SconfirmAddFriend (body as ConfirmFriendInfo);
				break;
			case "SprivateChat":	

				pro.SprivateChat (body as PrivateChatContent);
				break;

			case "sDelFriend":

				pro.SdelFriend ( body as BlackOperInfo );
				break;

			case "sFindFriend":			// 查找好友

				pro.SsearchAddFriend ( body.ToString() );
				break;

			case "sDelBlack":		// 把某个玩家移除名单

				pro.SblackOper ( body as BlackOperInfo );
				break;
			case "SrecommendPlayers":
				pro.SrecommendPlayers ();
				break;
			case "Saddallfriend":
				pro.SaddAllFriend ();
				break;
			case "sSearchStranger":
				pro.SearchStranger ( body.ToString() );
				break;
			}
		}

		#endregion
	}
}
