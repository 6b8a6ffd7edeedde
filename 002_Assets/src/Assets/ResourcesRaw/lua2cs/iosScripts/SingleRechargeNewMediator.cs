/*
 * Connects the newer single-recharge window to the PureMVC notification bus. It listens only for
 * "R_singlerechargenew" and answers by calling Toupdata on the SingleRechargeNewWindow it was
 * built with, which refreshes the row that was last clicked. The window constructs and registers
 * it in OnStart and removes it on destroy.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using AssemblyCSharp;

public class SingleRechargeNewMediator : Mediator
{
    public new const string NAME = "SingleRechargeNewMediator";
    public SingleRechargeNewMediator(object ViewComponent)
        : base(NAME, ViewComponent)
    {

    }

    public SingleRechargeNewWindow getView()
    {
        return ViewComponent as SingleRechargeNewWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "R_singlerechargenew"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        var name = notification.Name;
        var body = notification.Body;
        switch (name)
        {
            case "R_singlerechargenew":
                getView().Toupdata();
                break;
        }
    }
}
