/*
 * Links team and dungeon notifications to the team window. Team info refreshes the team, prepare
 * updates and left-times lists are passed on, a scene change destroys the window, and a dungeon
 * switch is applied only for a team member who is not the leader.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;

namespace AssemblyCSharp
{
	public class FuBenTeamMediator : Mediator 
	{
		public new const string NAME = "FuBenTeamMediator";
		
		/// <summary>
		/// Always registers under the fixed NAME, so only one instance can be registered at a time.
		/// </summary>
		public FuBenTeamMediator (object viewComponent = null) : base(NAME, viewComponent)
		{
			
		}
		
		public FuBenTeamWindow view
		{
			get
			{
				return (ViewComponent as FuBenTeamWindow);
			}
		}
		
		public override IList<string> ListNotificationInterests ()
		{
			List<string> list = new List<string>();
			list.Add ("rTeamInfo");
			list.Add ("rFubenPrepareUpdate");
			list.Add ("rFubenSwitch");
			list.Add ("rSceneChanged");
		    list.Add ("rTeamLeftTimes");

			return list;
		}
		
		public override void HandleNotification (INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;	
			
			switch (name)
			{
            case "rTeamInfo":
                view.updateTeam();
	            break;
            case "rFubenPrepareUpdate":
                view.updateState(body as Proto.Proto80100404);
	            break;
            case "rFubenSwitch":
                if (PlayerData.getInstance().data.teamVo != null && PlayerData.getInstance().data.teamVo.hasTeam && !PlayerData.getInstance().data.teamVo.isLeager)
                {
					// The body is a numeric id whose fourth character is taken as the grade;
					// "28125" gives selectedId 28125 and grade 2, and it needs at least four
					// characters.
					FuBenTeamWindow.selectedId = int.Parse(body.ToString());
					FuBenTeamWindow.grade = int.Parse(body.ToString().Substring(3,1));
					view.changeFuben2(int.Parse(body.ToString()));
                }
	            break;
			case "rSceneChanged":
				// Leaving the scene closes the window.
				view.destroy();
				break;

			case "rTeamLeftTimes":
				List<Proto.ProtoFBUseTimes> uses =  (body as List<Proto.ProtoFBUseTimes>);
				view.setLeftTimes(uses);
				break;

			default:
				break;
			}
		}
	}
}
