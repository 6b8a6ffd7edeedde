/*
 * PureMVC mediator for IntensifyWindow. It subscribes to four notifications and turns each into a
 * single window call: refresh the selected item's info, cancel auto-enhance, or play the single or
 * double enhance effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{

    public class IntensifyMediator : Mediator
    {
        public new const string NAME = "IntensifyMediator";
        public IntensifyMediator(System.Object viewComponent)
            : base(NAME, viewComponent)
        {

        }

        public IntensifyWindow view
        {
            get { return ViewComponent as IntensifyWindow; }
        }

        public override IList<string> ListNotificationInterests()
        {
            return new List<string>
            {
               "ShowChoiceMes",
               "Cancelautointensify",
                 "playeffe",
                "playdoubeleffe"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            String name = notification.Name;
            System.Object body = notification.Body;
            switch (name)
            {
                case "ShowChoiceMes":
                    {
                        // Bodies that are not a GoldStrong, such as the empty one sent on a cell
                        // click, reach InitData as null.
                        view.InitData(body as msg.GoldStrong);
                        break;
                    }
                case "Cancelautointensify":
                    view.CancelAotuIntensify();
                    break;
                case "playeffe":
                    view.PlayEffe();
                    break;
                case "playdoubeleffe":
                    view.PlayEffedouble();
                    break;
            }
        }
    }
}
