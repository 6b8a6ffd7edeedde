/*
 * Forwards three notifications to the SpaninvadeWindow view. A world server update rebuilds its
 * list, a personal rob update refreshes its data, and a row selection updates its buttons.
 */
using PureMVC.Interfaces;
using System.Collections.Generic;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	class SpaninvadeMediator:PureMVC.Patterns.Mediator
	{
		public const string NAME = "SpaninvadeMediator";

		public SpaninvadeMediator (object viewComponent):
		base(NAME, viewComponent)
		{

		}
		
		public  SpaninvadeWindow getView{
			get{
				// Returns null if the view component is not a SpaninvadeWindow, and the handler
				// would then fail on its first call.
				return (ViewComponent as SpaninvadeWindow);
			}
		}
		public override IList<string> ListNotificationInterests()
		{
			return new List<string>
			{
				"rGetWorldServer",
				"rgetPersionalRob",
				"ShowChoiceMes"

			};
		}
		
		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			
			
			switch(name)
			{			
			case "rGetWorldServer":
				getView.setList();
				break;
			case "rgetPersionalRob":
				getView.Initdata();
				break;
			case "ShowChoiceMes":
				getView.SetBtnstate();
				break;
			default:
				break;
			}
		}
	}


}
