/*
 * Routes four guild red packet notifications to the GuildRedPacketProxy methods of the same names.
 * The body is passed on to every method except sGetPacketInfo; other names do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 帮会红包
/// </summary>
public class GuildRedPacketCommand : SimpleCommand
{
	public override void Execute(INotification notification)
	{
		GuildRedPacketProxy proxy = Facade.RetrieveProxy(GuildRedPacketProxy.NAME) as GuildRedPacketProxy;
		object body = notification.Body;
		switch (notification.Name)
		{
		case "sGetPacketInfo":
			proxy.sGetPacketInfo();
			break;
		case "sGiveRedPacket":
			proxy.sGiveRedPacket(body);
			break;
		case "sOpenRedPacket":
			proxy.sOpenRedPacket(body);
			break;
		case "sOneRedInfo":
			proxy.sOneRedInfo(body);
			break;
		}
	}
}
