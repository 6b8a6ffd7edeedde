/*
 * Routes player-info request notifications to PlayerInfoProxy methods, casting the body to int or
 * string where the method needs it; names not listed are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class PlayerInfoCommand : SimpleCommand,ICommand
	{
		private PlayerInfoProxy proxy;
		
		public PlayerInfoCommand()
		{
			proxy = Facade.RetrieveProxy(PlayerInfoProxy.NAME) as PlayerInfoProxy;
		}
		
		public override void Execute (INotification notification)
		{
			object body = notification.Body;
			string name = notification.Name;
			switch (name) {
			case "sGetPlayerPropertyInfo":
					// This notification triggers the combat-attribute RPC request, not the BaseCmd
					// property request.
					proxy.sGetCombatAttr();
				break;
			case "sEquipDetail":
					proxy.sEquipDetail(body);
				break;
			case "sBattleMode":
					proxy.sBattleMode((int)body);
				break;
			case "sGetPlayerRandomName":
					proxy.sGetRandomName();
				break;
			case "sRedpointInfo":
					proxy.sGetRemind();
				break;
			case "sresetplayername":
					proxy.resetPlayerName((string)body);
				break;
			case "sresetfactionname":
                    proxy.resetFaction((string)body);
				break;
			case "retrunplayermsg":
                    proxy.retrunplayermsg();
				break;
			}
		}
	}
}
