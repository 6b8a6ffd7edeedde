/*
 * Forwards arena notifications from PureMVC to the AreaWindow view. ListNotificationInterests
 * names the notifications it receives. HandleNotification calls the matching view method,
 * unpacking the body where one is sent.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;


namespace AssemblyCSharp
{
	public class AreaMediator:PureMVC.Patterns.Mediator
	{
		public new const string NAME 			= "AreaMediator";
		public AreaMediator(object viewComponent):base(NAME,viewComponent)
		{
		}
		public AreaWindow getView()
		{
			// Returns null if the view component is not an AreaWindow.
			return ViewComponent as AreaWindow;	
		}
		public override IList<string> ListNotificationInterests ()
		{
			return new List<string>()
			{
                "rGetAreaInfo",
                "rGetAreaTimeMoney",
                "rGetAreaTime",
                "rAreaDoubleKillInfo",
                "rGetAreaCoolTime",
                "'clickAreaClearCoolTime",
			};
		}

		public override void HandleNotification (INotification notification)
		{
			string name = notification.Name;
			object body =  notification.Body;
			switch(name)
			{
			    case "rGetAreaInfo":
				    this.getView().rAreaInfo();
				    break;
                case "rGetAreaTimeMoney":
                    // The body must be a boxed int, as sent by AreaProxy.rGetMoneyByTime.
                    this.getView().rByTimeMoneyInfo((int)body);
                    break;
                case "rGetAreaTime":
                    this.getView().rByTime();
                    break;
                case "rAreaDoubleKillInfo":
                    this.getView().rDoubleKillInfo((DoubleKillVo)body);
                    break;
                case "rGetAreaCoolTime":
                    this.getView().rClearCoolTime();
                    break;
                // Sent by AreaListItem when a challenge is blocked by cooldown.
                case "'clickAreaClearCoolTime":
                    this.getView().judgeTime();
                    break;
			    	
			}
		}
	}
}
