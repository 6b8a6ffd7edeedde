/*
 * Forwards the couple copy's notifications to CouplesCopyInfoPanel. Scene data updates call
 * rUpdateInfoPanel without passing the body. The two shared visibility switches are parsed from
 * the body's text into booleans and handed to the panel's showEverything and rIconsShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class CouplesCopyInfoMediator :Mediator
{
    /// <summary>
    /// Hides the base NAME; the panel removes the mediator by this string.
    /// </summary>
    public new const string NAME = "CouplesCopyInfoMediator";

    public CouplesCopyInfoMediator(object viewComponent) : base(NAME, viewComponent) { }

    public CouplesCopyInfoPanel getView()
    {
        return this.ViewComponent as CouplesCopyInfoPanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> { "rUpdataCoupleSceneData", "TaskAndTeamVisible", "EnterToprightState"};
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "rUpdataCoupleSceneData":
                getView().rUpdateInfoPanel();
                break;
        	case "TaskAndTeamVisible":
                this.getView().showEverything(Convert.ToBoolean(body.ToString()));
                break;
            case "EnterToprightState":
                this.getView().rIconsShow(Convert.ToBoolean(body.ToString()));
                break;
        }
    }
}
