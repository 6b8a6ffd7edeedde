/*
 * Links a GuildRedPacketTip to the red-packet notifications sent by the proxy. It listens for
 * three names: a give reply closes the panel, and a packet update calls the panel's Updata.
 * rGetOpenPacket is received but does nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Object = UnityEngine.Object;
using System;
using msg;

namespace AssemblyCSharp
{

	public class GuildRedPacketTipMediaor : Mediator
	{
		public const string NAME = "GuildRedPacketTipMediaor";

		/// <summary>
		/// The view component is the GuildRedPacketTip that creates this mediator in Init,
		/// registered under the fixed name.
		/// </summary>
		public GuildRedPacketTipMediaor(System.Object viewComponent) : base("GuildRedPacketTipMediaor", viewComponent)
		{
		}

		public GuildRedPacketTip getView()
		{
			// Because of the as cast, a view component of any other type yields null.
			return (ViewComponent as GuildRedPacketTip);
		}
		public override IList<String> ListNotificationInterests()
		{
			IList<String> retList = new List<String>();
			retList.Add ("rGetGiveRedPacket");
			retList.Add ("updateRedPacketInfo");
			retList.Add ("rGetOpenPacket");
			return retList;
		}
		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			System.Object obj = notification.Body;
			switch (name)
			{
			case "rGetGiveRedPacket":
				getView ().CloseOpen ();
				break;
			case "updateRedPacketInfo":
				getView ().Updata();
				break;
			case "rGetOpenPacket":
				break;
			}
		}
	}
}
