/*
 * Connects SingleRechargeWindow to the PureMVC notification bus: on "R_SingleRecharge" it calls
 * the window's Toupdata, which refreshes the row that was last clicked. The window creates and
 * registers it in OnStart and removes it by name when destroyed.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using AssemblyCSharp;

public class SingleRechargeMediator : Mediator
{
    public new const string NAME = "SingleRechargeMediator";
    public SingleRechargeMediator(object ViewComponent)
        : base(NAME, ViewComponent)
    {

    }

    public SingleRechargeWindow getView()
    {
        return ViewComponent as SingleRechargeWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "R_SingleRecharge"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        var name = notification.Name;
        var body = notification.Body;
        switch (name)
        {
            case "R_SingleRecharge":
                getView().Toupdata();
                break;
        }
    }
}
