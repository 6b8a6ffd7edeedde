/*
 * Connects PrayWindow to the PureMVC notification bus. It forwards "RgetSupplicate" to the
 * window's Initdata and passes the "playeffe" body, parsed as an integer, to PlayEffe.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;


    public class PrayMediator:Mediator
    {
        public new const string NAME = "PrayMediator";
        public PrayMediator(System.Object ViewComponent)
            : base(PrayMediator.NAME, ViewComponent)
		{

        }
		public PrayWindow getView()
		{
            // Null when the view component is not a PrayWindow.
            return ViewComponent as PrayWindow;
        }
        public override IList<string> ListNotificationInterests()
        {

			List<string> lst = new List<string>();
            lst.Add("RgetSupplicate");
            lst.Add("playeffe");
            return lst;
        }
        public override void HandleNotification(INotification notification)
        {
            string cmd = notification.Name;
            System.Object body = notification.Body;
            switch (cmd)
            {

                case "RgetSupplicate":
                    getView().Initdata();
					break;
                case "playeffe":
                    // int.Parse throws if the body's text is not an integer.
                    getView().PlayEffe(int.Parse(body.ToString()));
                    break;

			}

        }
    }
