/*
 * Forwards four red-packet notifications to GuildRedPacketWindow. The full info answer refreshes
 * everything, a packet update refreshes the list, a board push refreshes the board, and
 * openRedPacketTip opens the tip for the uuid in the body.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class GuildRedPacketMediaor : Mediator
	{
		public new const string NAME = "GuildRedPacketMediaor";

		public GuildRedPacketMediaor(object viewComponent) : base(NAME, viewComponent)
		{
		}

		public GuildRedPacketWindow getView()
		{
			return ViewComponent as GuildRedPacketWindow;
		}

		public override IList<string> ListNotificationInterests()
		{
			return new List<string>()
			{
				"rGetRedPacketInfo",
				"updateRedPacketInfo",
				"pushRedPacketBoard",
				"openRedPacketTip",
			};
		}

		public override void HandleNotification(INotification notification)
		{
			switch (notification.Name)
			{
			case "rGetRedPacketInfo":
				getView().UpdateData();
				break;
			case "updateRedPacketInfo":
				getView().UpdataRedList();
				break;
			case "pushRedPacketBoard":
				getView().UpdataBoard();
				break;
			case "openRedPacketTip":
				// The body must be a string uuid, as GuildRedPacketCell sends it.
				getView().OpenTip((string)notification.Body);
				break;
			}
		}
	}
}
