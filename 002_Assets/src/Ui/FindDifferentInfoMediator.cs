/*
 * Links proxy notifications to an open FindDifferentInfoWindow so its reward badges refresh.
 * FindDifferentInfoWindow registers this mediator in OnStart and removes it by NAME in destroy.
 * While it is registered, three of the four notifications re-read the cached activity info through
 * onsetRedPoint. rgetFindDiffAward instead calls cleanRedPoint, which reads the award result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace AssemblyCSharp
{
    public class FindDifferentInfoMediator : PureMVC.Patterns.Mediator
    {
        public new const String NAME = "FindDifferentInfoMediator";
        public FindDifferentInfoMediator(object viewComponent) : base(NAME, viewComponent) { }
        /// <summary>
        /// Returns null when the view component is not a FindDifferentInfoWindow.
        /// </summary>
        public FindDifferentInfoWindow getview { get { return ViewComponent as FindDifferentInfoWindow; } }
        public override IList<string> ListNotificationInterests()
        {
            return new List<string>()
            {
                "reqFindDiffInfo",
                "updateAward",
                "rgetFindDiffAward",
                "notifyClose"
            };
        }
        public override void HandleNotification(PureMVC.Interfaces.INotification notification)
        {
            string name = notification.Name;
            object body = notification.Body;
            switch (name)
            {
                case "reqFindDiffInfo":
                    {
                        getview.onsetRedPoint();
                    }
                    break;
                case "updateAward":
                    {
                        getview.onsetRedPoint();
                    }
                    break;
                case "rgetFindDiffAward":
                    {
                        getview.cleanRedPoint();
                    }
                    break;
                case "notifyClose":
                    {
                        getview.onsetRedPoint();
                    }
                    break;

            }
        }

    }
}
