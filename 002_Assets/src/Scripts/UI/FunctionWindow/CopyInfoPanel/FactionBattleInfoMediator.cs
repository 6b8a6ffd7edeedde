/*
 * Forwards faction battle notifications to FactionBattleInfoPanel. Fight info triggers
 * rUpdateInfo, which takes no body. The TaskAndTeamVisible and EnterToprightState switches are
 * parsed from the body's text into booleans and passed to the panel's showEverything and
 * rIconsShow.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using PureMVC.Interfaces;
using PureMVC.Patterns;

using AssemblyCSharp;

public class FactionBattleInfoMediator : Mediator
{
    /// <summary>
    /// Hides the base NAME so this mediator can be registered and removed under its own key.
    /// </summary>
    public new const string NAME = "FactionBattleInfoMediator";

    public FactionBattleInfoMediator(object viewComponent) : base(NAME, viewComponent) { }

    public FactionBattleInfoPanel getView()
    {
        return this.ViewComponent as FactionBattleInfoPanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> { "TaskAndTeamVisible", "EnterToprightState", "FactionBattleFightInfo" };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
        	case "FactionBattleFightInfo":
                getView().rUpdateInfo();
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
