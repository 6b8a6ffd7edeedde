/*
 * Forwards three notifications to jinengdianInfoPanel. Skill copy state goes to
 * rUpdateSkillCopyPanel with the raw body. The two visibility notifications have their body parsed
 * as a boolean.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

public class jinengdianInfoMediator : Mediator
{
    public new const string NAME = "faqiInfoMediator";

    public jinengdianInfoMediator(object viewComponent) : base(NAME, viewComponent) { }

    public jinengdianInfoPanel getView()
    {
        return ViewComponent as jinengdianInfoPanel;
    }

    /// <summary>
    /// Only these names reach HandleNotification, so the list and the switch cases have to stay in
    /// step.
    /// </summary>
    public override IList<string> ListNotificationInterests()
    {
        IList<string> Interests = new List<string>();
        Interests.Add("rSkillPanelInfo");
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
            case ("rSkillPanelInfo"):
                // The body is passed unchanged; the panel casts it to msg.SkillPanel itself.
                getView().rUpdateSkillCopyPanel(body);
                break;
            case ("TaskAndTeamVisible"):
                // bool.Parse throws FormatException unless the body's text is "True" or "False",
                // in any letter case.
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
