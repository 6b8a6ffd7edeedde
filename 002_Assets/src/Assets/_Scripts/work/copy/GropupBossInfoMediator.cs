/*
 * Routes four PureMVC notifications to GropupBossInfoPanel. "sGroupBossPanel" passes its body to
 * rUpdateGroupBossCopyPanel, and the two visibility notifications are parsed as booleans for
 * showEverything and rIconsShow. "sOnFuBenExitCountDown" starts the panel's arrow polling.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class GropupBossInfoMediator : Mediator
{
    public new const string NAME = "GropupBossInfoMediator";

    public GropupBossInfoMediator(System.Object viewComponent) : base(NAME, viewComponent)
    {
    }

    public GropupBossInfoPanel getView()
    {
        return base.ViewComponent as GropupBossInfoPanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            "sGroupBossPanel",      
            GlobalConst.TaskAndTeamVisible,
            GlobalConst.EnterToprightState,
            "sOnFuBenExitCountDown",
        };
    }

    public override void HandleNotification(INotification notification)
    {
        String key = notification.Name;
        System.Object body = notification.Body;
        // The body is handed on unchanged; the panel casts it to GroupBossPanel itself.
        switch (key)
        {
            case "sGroupBossPanel"://更新组队boss倒计
                getView().rUpdateGroupBossCopyPanel(body);
                break;
            case GlobalConst.TaskAndTeamVisible:
                // bool.Parse runs on the body's text, so the body must print as true or false.
                getView().showEverything(bool.Parse(body.ToString()));
                break;
            case GlobalConst.EnterToprightState:
                getView().rIconsShow(bool.Parse(body.ToString()));
                break;
            case "sOnFuBenExitCountDown":
                getView().rUpdateArrowEff();
                break;
        }
    }

}
