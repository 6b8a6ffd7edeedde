/*
 * Routes two notifications to the recruit window it wraps. A team-request update makes the window
 * rebuild its recruit list from player data, and a friend reply hands its body, cast to a list of
 * team entries, to the window's friend list.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Proto;
namespace AssemblyCSharp
{
    public class FuBenRecruitMediator : Mediator
	{
		public new const string NAME = "FuBenRecruitMediator";
		
		public FuBenRecruitMediator(string mediatorName = null, UnityEngine.Component viewComponent = null ) : base(mediatorName, viewComponent)
		{
			
		}
		
		public FuBenRecruitWindow view
		{
			get
			{
				// Yields null when the view component is not a FuBenRecruitWindow.
				return (ViewComponent as FuBenRecruitWindow);
			}
		}
		
		public override IList<string> ListNotificationInterests()
		{
			List<string> list = new List<string>();
            list.Add("rFubenTeamFriend");
            list.Add("teamRequestUpdate");
			return list;
		}
		
		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;	
			
			switch (name)
			{
                case "teamRequestUpdate":
                    view.updateRecruit();
                    break;
                case "rFubenTeamFriend":
                    view.updateFriend(body as List<ProtoTeamer>);
					break;
			}
		}
	}
}
