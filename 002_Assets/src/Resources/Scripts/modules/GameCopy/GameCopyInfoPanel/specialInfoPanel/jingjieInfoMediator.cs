/*
 * Forwards four notifications to jingjieInfoPanel. Copy panel updates go to
 * rUpdate_JingjieCopyPanel with the raw body. rOnCopyFinish calls rCopyFinish with no data. The
 * two visibility notifications have their body parsed as a boolean for showEverything and
 * rIconsShow.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

public class jingjieInfoMediator : Mediator
{
    /// <summary>
    /// The key PureMVC uses to store this mediator; removing it by name needs this same string.
    /// </summary>
    public new const string NAME = "jingjieInfoMediator";

    public jingjieInfoMediator(object viewComponent) : base(NAME, viewComponent) { }

    public jingjieInfoPanel getView()
    {
        return ViewComponent as jingjieInfoPanel;
    }

    /// <summary>
    /// Only names listed here reach HandleNotification, so each case in the switch needs a matching
    /// entry.
    /// </summary>
    public override IList<string> ListNotificationInterests()
    {
        IList<string> Interests = new List<string>();
        Interests.Add("rUpdateTelvarelJieCopyPanel");
        Interests.Add("rOnCopyFinish");
        Interests.Add("TaskAndTeamVisible");
        Interests.Add("EnterToprightState");
        return Interests;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case ("rUpdateTelvarelJieCopyPanel"):
                getView().rUpdate_JingjieCopyPanel(body);
                break;
            // The body is ignored; finishing carries no data to the panel.
            case ("rOnCopyFinish"):
                getView().rCopyFinish();
                break;
            case ("TaskAndTeamVisible"):
                // bool.Parse throws FormatException unless the body's text is "True" or "False",
                // in any letter case; a null body fails earlier, on ToString.
                getView().showEverything(bool.Parse(body.ToString()));
                break;
            case "EnterToprightState":
                getView().rIconsShow(bool.Parse(body.ToString()));
                break;
            default:
                break;
        }
    }
    
}
