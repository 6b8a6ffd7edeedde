/*
 * Connects PlayerInfoWindow to the facade. The mediator subscribes to the listed notifications,
 * and each one calls a single refresh method on the view, passing the body only for equipment slot
 * updates and the double bonus icon.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class PlayerInfoMediator:Mediator
	{
		public new const string NAME = "PlayerInfoMediator";
		
		public PlayerInfoMediator(object viewComponent) : base(NAME, viewComponent)
		{}
		
		public PlayerInfoWindow view
		{
			// Returns null if the view component is not a PlayerInfoWindow, and every handler
			// below would then throw.
			get {return ViewComponent as PlayerInfoWindow;}
		}
		
		public override IList<string> ListNotificationInterests()
		{
			return new List<string>{
                                    "UpdateBodyEquipList",
									"UpdateBodyEquip",
									"refreshRoleData",
									"updatePlayerHp",
									"updatePlayerMp",
									"updatePlayerExp",
									"updatePlayerLevel",
									"updatePlayerCompanion",
									"rresetplayername",
									"rresetfactionname",
									"uUpdateBonusDoubleIcon",
									"rupgradeTitle"
									};
		}
		public override void HandleNotification (INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			switch (name)
			{
			case "UpdateBodyEquipList":
				view.refreshInfoPanel();
				break;
			case "UpdateBodyEquip":
				// The body must be a boxed int; any other type makes the cast throw.
				view.updateEquip((int)body);
				break;
			case "refreshRoleData":
				view.setPlayerData();
				break;
			case "updatePlayerHp":
				view.updatePlayerHp();
				break;
			case "updatePlayerMp":
				view.updatePlayerMp();
				break;
			case "updatePlayerExp":
				view.UpdateExp();
				break;
			case "updatePlayerLevel":
				view.UpdateLevel();
				break;
			case "rresetplayername":
                view.UpdateNickname();
				break;
			case "rresetfactionname":
				// This notification is subscribed but triggers nothing in the view.
				break;
			case "updatePlayerCompanion":
				view.UpdateCompanion();
				break;
            case "uUpdateBonusDoubleIcon":
                // The body is passed through untyped for the view to interpret.
                view.CreateDoubleIcon(body);
                break;
            case "rupgradeTitle":
                view.UndateTitle();
                break;
			default:
				break;
			}
		}
	}
}
