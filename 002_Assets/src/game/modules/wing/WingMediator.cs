/*
 * Routes four wing notifications to the WingWindow it wraps; only three of them trigger window
 * updates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;

public class WingMediator : PureMVC.Patterns.Mediator
{
    public new const string NAME = "ActivityMediator";

    public WingMediator(object viewComponent) : base(NAME, viewComponent)
    {

    }

    public WingWindow view
    {
        get
        {
            return ViewComponent as WingWindow;
        }
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() { 
            "R_GetWingInfo",
            "R_LvlUpWing",
			"R_ChangeWing",
			"UpdateWing",
        };
    }

    /// <summary>
    /// Only "R_LvlUpWing" reads the body, which it casts to WingInfo; the other names ignore it.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        var name = notification.Name;
        var body = notification.Body;
        switch (name)
        {       

            case "R_GetWingInfo":
                view.SetData();
                break;
            case "R_LvlUpWing":
                view.rLvlUpWing((WingInfo)body);
                break;
            case "R_ChangeWing":
                view.rChangeWing();
                break;

        }
    }
}
