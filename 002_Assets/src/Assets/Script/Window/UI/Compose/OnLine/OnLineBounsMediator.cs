/*
 * Connects OnLineBounsWindow to the PureMVC notification bus. It subscribes only to
 * "rGetOnLineData" and passes that notification's body to the window's SetUIData.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;


    public class OnLineBounsMediator:Mediator
    {
        public new const string NAME = "OnLineBounsMediator";
        public OnLineBounsMediator(System.Object ViewComponent)
            : base(OnLineBounsMediator.NAME, ViewComponent)
		{

        }
		public OnLineBounsWindow getView()
		{
            // Null when the view component is not an OnLineBounsWindow.
            return ViewComponent as OnLineBounsWindow;
        }
        public override IList<string> ListNotificationInterests()
        {

			List<string> lst = new List<string>();
            lst.Add("rGetOnLineData");
            return lst;
        }
        public override void HandleNotification(INotification notification)
        {
            string cmd = notification.Name;
            System.Object body = notification.Body;
            switch (cmd)
            {

                case "rGetOnLineData":
                    getView().SetUIData(body);
					break;
			}

        }
    }
