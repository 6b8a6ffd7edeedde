/*
 * Connects a TigerPowerPanel to the PureMVC notification bus. "R_showtipsmes" passes the
 * notification body to the panel's clicktips, and "R_showtiwindow" makes the panel run Initdata.
 * Other notification names are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;

using UnityEngine;
using Object = UnityEngine.Object;
using AssemblyCSharp;

namespace AssemblyCSharp
{
    public class TigerMediator : Mediator
    {
        public new const string NAME = "TigerMediator";
        public TigerMediator(object viewComponent)
            : base(NAME, viewComponent) { }

        public TigerPowerPanel view
        {
            // The cast yields null if the component given to the constructor is not a
            // TigerPowerPanel.
            get { return ViewComponent as TigerPowerPanel; }
        }
   
           
        public override IList<string> ListNotificationInterests()
        {
            return new List<string>
        {
			"R_showtipsmes",
			"R_showtiwindow"
            
        };
        }


        public override void HandleNotification(INotification notification)
        {
            var name = notification.Name;
            var body = notification.Body;
            switch (name)
            {
			case "R_showtipsmes":
				view.clicktips(body);
                break;
			case "R_showtiwindow":
				view.Initdata ();
                break;
            }
        }

    }

}
