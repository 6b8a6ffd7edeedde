/*
 * Routes the treasure copy's notifications to CopyQingYunTreasurePanel. An info update becomes a
 * floating progress message and a time value starts the countdown. The two shared visibility
 * switches are parsed into booleans and passed to the panel's showEverything and rIconsShow.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class CopyQingYunTreasureMediator : Mediator
{
    /// <summary>
    /// Hides the base NAME; the panel removes the mediator by this string.
    /// </summary>
    public new const string NAME = "CopyQingYunTreasureMediator";

    public CopyQingYunTreasureMediator(object viewComponent) : base(NAME, viewComponent) { }

    public CopyQingYunTreasurePanel getView()
    {
        return ViewComponent as CopyQingYunTreasurePanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> {"rCopyQingYunTreasureCopyInfo",
        "rCopyQingYunTreasureTime",
        "TaskAndTeamVisible", "EnterToprightState"}; 
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "rCopyQingYunTreasureCopyInfo":
                this.getView().rUpdate_PetCopyPanel(body);
                break;
            case "rCopyQingYunTreasureTime":
                // The body must be a boxed int holding the countdown's start value.
                this.getView().setShowTimer((int)body);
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
