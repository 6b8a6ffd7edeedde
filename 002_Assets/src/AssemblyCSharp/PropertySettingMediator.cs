/*
 * Connects a PropertySettingWindow view to facade notifications. It registers interest in
 * "refreshRoleData" and "updateRoleAttr" and forwards each one to the matching refresh method on
 * the view. "updateRoleAttr" is the notification PropertyProxy sends after it stores pushed
 * attribute data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace AssemblyCSharp
{
    public class PropertySettingMediator : Mediator
    {

        /// <summary>
        /// The registered name is "PropertyMediator", not the class name, so lookups must use this
        /// constant.
        /// </summary>
        public new const string NAME = "PropertyMediator";


        public PropertySettingMediator(System.Object viewComponent)
            : base(PropertySettingMediator.NAME, viewComponent)
        {

        }


        public PropertySettingWindow view
        {
            get
            {
                // The cast yields null when the stored view component is some other type.
                return ViewComponent as PropertySettingWindow;
            }
        }

        public override IList<string> ListNotificationInterests()
        {
            return new List<string>
            {
               "refreshRoleData",
               "updateRoleAttr",
            };
        }

        public override void HandleNotification(INotification notification)
        {
            string name = notification.Name;
            System.Object obj = notification.Body;
            // Notification bodies are not used; the view reads its data itself.
            switch (name)
            {
                case "refreshRoleData":

                    view.setPlayerData();
                    break;

                case "updateRoleAttr":

                    view.UpdateRoleAttr();
                    break;
            }
        }
    }
}
