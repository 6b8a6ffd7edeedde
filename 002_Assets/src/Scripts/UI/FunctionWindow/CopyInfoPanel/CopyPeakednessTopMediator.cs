/*
 * Routes notifications to CopyPeakednessTopInfoPanel: reward and progress updates, the layer
 * banner, and the two shared visibility switches. The panel registers this mediator when it is set
 * up and removes it by NAME when it is torn down.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using PureMVC.Interfaces;
using PureMVC.Patterns;

using AssemblyCSharp;

public class CopyPeakednessTopMediator : Mediator
{
    /// <summary>
    /// Hides the base NAME; the panel removes the mediator by this same string, so the two must
    /// match.
    /// </summary>
    public new const string NAME = "CopyPeakednessTopMediator";

    public CopyPeakednessTopMediator(object viewComponent) : base(NAME, viewComponent){}

    public CopyPeakednessTopInfoPanel getView()
    {
        return ViewComponent as CopyPeakednessTopInfoPanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>{"rCopyQinYunCopyInfo", 
        "showintolayer", "TaskAndTeamVisible", "EnterToprightState"};
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "rCopyQinYunCopyInfo":
                this.getView().rUpdate_PetCopyPanel(body);
                break;
            case "showintolayer":
                // The body must be a boxed int, or the cast throws.
                this.getView().DisplayIntoLayer((int)body);
                break;
        	case "TaskAndTeamVisible":
                // The body is turned into text and parsed, so a bool or the text "True" or "False"
                // works.
                this.getView().showEverything(Convert.ToBoolean(body.ToString()));
                break;
            case "EnterToprightState":
                this.getView().rIconsShow(Convert.ToBoolean(body.ToString()));
                break;
        }
    }
}
