/*
 * Forwards PureMVC notifications about the egg activity to the window it wraps.
 * ListNotificationInterests names seven notifications, and HandleNotification calls the matching
 * callback on the view cast to WritheEggWindow. Only rWritheEgg passes the notification body on to
 * the view.
 */
using System;
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;

 public class WritheEggMediator : Mediator
    {
        public const string NAME = "WritheEggMediator";
        public WritheEggMediator(object viewComponent)
            : base(NAME, viewComponent)
        {

        }

        /// <summary>
        /// Uses an as-cast, so it returns null when the view component is some other type, and
        /// every call in HandleNotification would then throw.
        /// </summary>
        public WritheEggWindow getView()
        {
            return (ViewComponent as WritheEggWindow);
        }

        /// <summary>
        /// A new list is built on each call. The names must match the cases in HandleNotification
        /// exactly, because PureMVC delivers only the names listed here.
        /// </summary>
        public override IList<string> ListNotificationInterests()
        {
            return new List<string>
            {
                "rGetWritheEggReward",
                "rWritheEgg",
                "rAddWritheEggInfo",
                "rUpdateAllServer",
                "rUpdateUnit",
                "rCloseWrithe",
                "UpdateAllServerInfo"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            String name = notification.Name;
            Object body = notification.Body;

            // Names that match no case fall through and are ignored.
            switch (name)
            {
                case "rGetWritheEggReward":
                    getView().GetWritheEggAward_Back();
                    break;

                case "rWritheEgg":
                    getView().WritheEgg_Back(body);
                    break;

                case "rAddWritheEggInfo":
                    getView().AddWritheEggInfo_Back();
                    break;
                case "rUpdateAllServer":
                    getView().UpdateAllServer_Back();
                    break;

                case "rUpdateUnit":
                    getView().UpdateUnit_Back();
                    break;

                case "rCloseWrithe":
                    getView().CloseActive_Back();
                    break;

                case "UpdateAllServerInfo":
                    getView().UpdateAllServerInfo_Back();
                    break;
            }
        }
    }
