/*
 * Connects the team window to PureMVC notifications. It registers interest in eight notification
 * names, and HandleNotification forwards each one to the matching refresh method on the TeamWindow
 * view. For rgetnearhuman it instead sends a menuOpen notification that opens InvitationlistPanel.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class TeamMediaor:Mediator 
	{

		/// <summary>
		/// new hides the base Mediator's NAME; this value is the name passed to the base
		/// constructor.
		/// </summary>
		public new const string NAME = "TeamMediaor";

		public TeamMediaor(object viewComponent):base(NAME, viewComponent)
		{


		}
        /// <summary>
        /// 窗口容器
        /// </summary>
        /// <returns></returns>
		public TeamWindow getView(){

			// as returns null when the view component is not a TeamWindow, and the handlers below
			// call into the result without a check.
			return this.ViewComponent as TeamWindow;

		}
        /// <summary>
        /// 通知处理
        /// </summary>
        /// <returns></returns>
		public override IList<string> ListNotificationInterests(){

			// HandleNotification receives only the names listed here, so a case for an unlisted
			// name would never run.
			List<string> interestsList = new List<string>();
			interestsList.Add("rTeamInfo");
			interestsList.Add("rNoTeam");
			interestsList.Add("updateTeammerBlood");
			interestsList.Add("choiceshowpanel");
		    interestsList.Add("UPDTAE_TEAMDATA");
		    interestsList.Add("Ugetasklist");
		    interestsList.Add("rgetnearhuman");
		    interestsList.Add("rgettime");

		 

			return interestsList;

		}


 

		public override void HandleNotification(INotification notification){
			String name = notification.Name;
			object obj = notification.Body;
			switch(name)
			{

				case "rTeamInfo":
				{

					getView().Initlistdata();
					break;
				}
				case "rNoTeam":
			    {

				    break;
			    }
				case "updateTeammerBlood":
			    {
				    break;
			    }
				case "choiceshowpanel":
			    {
			        getView().ChoiceshowPanel(obj.ToString());
			        break;
			    }
                case "UPDTAE_TEAMDATA":
			    {
			        getView().Updataroomshowdata();
			        break;
			    }
                case "Ugetasklist":
                {
                    getView().ShowApplyBtntipsIcon();
                    break;
                }
                case "rgetnearhuman":
                {
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("InvitationlistPanel",0,0));
                    break;
                }
                case "rgettime":
                {
                    // Both view timer methods run on the same notification, activeTime first.
                    getView().activeTime();
                    getView().activeroomTime();
                    break;
                }
			}
		}
	}
}
