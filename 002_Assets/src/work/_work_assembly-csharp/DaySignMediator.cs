/*
 * PureMVC mediator for the daily sign-in window. It registers for two notifications and, when
 * rGetWelfareIndex arrives, has the DaySignWindow reload its data.
 */
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using AssemblyCSharp;

public class DaySignMediator : Mediator
{

    public new const string NAME = "DaySignMediator";

    public DaySignMediator(System.Object ViewComponent)
        : base(NAME, ViewComponent)
    {

    }

    public DaySignWindow getView()
    {
        // Uses as, so this is null if the view component is not a DaySignWindow.
        return ViewComponent as DaySignWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        List<string> notifications = new List<string>();
        notifications.Add("rGetWelfareIndex");
        notifications.Add("rGetEquipMaxInfototip");
        return notifications;
    }
    public override void HandleNotification(INotification notification)
    {
        string code = notification.Name;
        object body = notification.Body;
        switch (code)
        {
            case "rGetWelfareIndex":
                getView().Initdata();
                break;
            // Subscribed and matched, but no action is taken for this notification.
            case "rGetEquipMaxInfototip":
                break;
        }
    }
}
