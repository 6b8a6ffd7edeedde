/*
 * Connects the panic-buying window to PureMVC notifications. It subscribes only to "rPanicInfo"
 * and passes the notification body, cast to Proto50101301, to the window's setData.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Proto;
using AssemblyCSharp;

namespace AssemblyCSharp
{
    public class PanicBuyingMediator:Mediator
    {
        public const String NAME = "PanicBuyingMediator";

        public PanicBuyingMediator(string mediatorName = null, Component viewComponent = null) : base(mediatorName, viewComponent)
        {

        }

        public PanicBuyingWindow view
        {
            get { return ViewComponent as PanicBuyingWindow; }
        }
    

        public override IList<string> ListNotificationInterests()
        {
            return new List<string>() 
            { 
                "rPanicInfo",
            };
        }

        public override void HandleNotification(INotification notification)
        {
            String name = notification.Name;
            System.Object body = notification.Body;

            switch (name)
            {
                case "rPanicInfo":
                    // The as-cast gives null if the body is of another type, and setData reads it
                    // without checking.
                    view.setData(body as Proto50101301);
                    break;
            }

        }
    }
}
