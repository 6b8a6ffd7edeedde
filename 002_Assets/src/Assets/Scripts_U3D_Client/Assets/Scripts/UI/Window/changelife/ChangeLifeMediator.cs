/*
 * Forwards four notifications to ChangeLifeWindow: a lit star point refreshes the star palace
 * panel, ShowChoiceMes updates a cell, a skill-point push refreshes the skill attributes and a
 * finished career change plays its effect.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
public class ChangeLifeMediator : Mediator
{
    public new const string NAME = "ChangeLifeMediator";

    public ChangeLifeMediator(System.Object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    /// <summary>
    /// Returns null when the view component is not a ChangeLifeWindow, and each handler below would
    /// then fail on its call.
    /// </summary>
    public ChangeLifeWindow view
    {
        get { return (ViewComponent as ChangeLifeWindow); }
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = new List<string>();
        list.Add("rlightingGird");
        list.Add("ShowChoiceMes");
        list.Add("rlightingGird");
        list.Add("sChangeLifeSkillAttrUpdate");
        list.Add("playPlayerCareereff");
        return list;
    }

    public override void HandleNotification(INotification notification)
    {
        string notificationName = notification.Name;
        object body = notification.Body;
        switch (notificationName)
        {
            case "rlightingGird":
                view.updataStarPalacePanel();
                break;
            case "ShowChoiceMes":
                // The body is passed on unchanged; its type is whatever the sender of
                // ShowChoiceMes supplies.
                view.ChangeCell(body);
                break;
            case "sChangeLifeSkillAttrUpdate":
                view.SkillAttrUpdate();
                break;
            case "playPlayerCareereff":
                view.Changeeff();
                break;
        }
    }
}
