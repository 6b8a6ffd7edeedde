/*
 * Routes equipment-wash notifications to the EquipWashWindow view component. It registers interest
 * in six notification names, and HandleNotification forwards each one to the matching window
 * method, passing the body where the window needs it. The proxy sends several of these names after
 * server replies or pushes.
 */
using System.Collections;
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Proto;

namespace AssemblyCSharp
{
    public class EquipWashMediator : Mediator
    {
        public new const string NAME = "EquipWashMediator";

        public EquipWashMediator(object viewComponent)
            : base(NAME, viewComponent)
        {
        }

        /// <summary>
        /// The cast uses `as`, so this is null when the view component is not an EquipWashWindow,
        /// and the calls below would then throw.
        /// </summary>
        public EquipWashWindow view
        {
            get { return (ViewComponent as EquipWashWindow); }
        }

        public override IList<string> ListNotificationInterests()
        {
            return new List<string> {
				"rEquipWashInfo",
				"rEquipWash",
				"rEquipWashSave",
				"washlockNoti",
                "ShowChoiceMes",
                "playeffe"
			};
        }

        public override void HandleNotification(INotification notification)
        {
            string name = notification.Name;
            object evt = notification.Body;
            switch (name)
            {
                case "rEquipWashInfo":

                    break;
                case "rEquipWash":
                    view.rWashEquip(evt);
                    break;
                case "rEquipWashSave":
                    view.rWashSave(evt);
                    break;
                case "washlockNoti":
                    view.refreshLock();
                    break;
                // The proxy sends this after updateXilian has written new data into the shared
                // EquipWashData, so InitData rebuilds the window from that state.
                case "ShowChoiceMes":

                    view.InitData();
                    break;
                // Sent by the proxy when an equipXilian RPC returns code 0.
                case "playeffe":
                    view.PlayEffe();
                    break;
            }
        }


    }
}
