/*
 * Connects GodSoulCopyInfo to PureMVC: the panel registers it with itself as the view, and it
 * turns three notifications into panel calls, so fight-info updates reach updateInfo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class GodSoulCopyMediator : Mediator
{
    public new const string NAME = "GodSoulCopyMediator";

    public GodSoulCopyMediator(System.Object viewComponent) : base(NAME, viewComponent)
    {
    }

    public GodSoulCopyInfo getView()
    {
        // The as-cast yields null if the view is not a GodSoulCopyInfo.
        return base.ViewComponent as GodSoulCopyInfo;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            GlobalConst.TaskAndTeamVisible,
            GlobalConst.EnterToprightState,      
            "rGodSoulFightInfi",
        };
    }

    public override void HandleNotification(INotification notification)
    {
        // Both visibility notifications run bool.Parse on the body's text, so their body must
        // print as true or false.
        String key = notification.Name;
        System.Object body = notification.Body;
        switch (key)
        {
            case GlobalConst.TaskAndTeamVisible:
                getView().showEverything(bool.Parse(body.ToString()));
                break;
            case GlobalConst.EnterToprightState:
                getView().rIconsShow(bool.Parse(body.ToString()));
                break;
            case "rGodSoulFightInfi":
                getView().updateInfo();
                break;
        }
    }

}
