/*
 * Forwards three notifications to faqiInfoPanel. Pet copy progress goes to rUpdate_PetCopyPanel
 * with the raw body. The other two have their body parsed as a boolean and passed to
 * showEverything or rIconsShow.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

public class faqiInfoMediator : Mediator
{
    public new const string NAME = "faqiInfoMediator";

    public faqiInfoMediator(object viewComponent) : base(NAME, viewComponent) { }

    public faqiInfoPanel getView()
    {
        return ViewComponent as faqiInfoPanel;
    }

    /// <summary>
    /// Only names listed here are delivered to HandleNotification, so a new case in the switch also
    /// needs an entry here.
    /// </summary>
    public override IList<string> ListNotificationInterests()
    {
        IList<string> Interests = new List<string>();
        Interests.Add("rUpdtePetCopyPanel");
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
            case ("rUpdtePetCopyPanel"):
                getView().rUpdate_PetCopyPanel(body);
                break;
            case ("TaskAndTeamVisible"):
                // bool.Parse accepts only "True" or "False" in any letter case and throws
                // FormatException otherwise; a null body throws before that, on ToString.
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
