/*
 * A PureMVC mediator that relays three task notifications, guild extra award, guild info and
 * lottery state, to its TaskGuildWindow. Each handled notification calls the matching method on
 * the window.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

public class TaskGuildMediator: Mediator
{
    public new const string NAME = "TaskGuildMediator";

    public TaskGuildMediator(object viewComponent) :base(NAME, viewComponent)
    {
    }

    public TaskGuildWindow GetView()
    {
        // Returns null if the view component is not a TaskGuildWindow.
        return ViewComponent as TaskGuildWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() 
        {
            MsgCmd.rTaskGuildExtraAward,
            MsgCmd.rTaskGuildInfo,
            MsgCmd.rTaskLotteryState,
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string type = notification.Name;
        object data = notification.Body;
        switch (type)
        {
            case MsgCmd.rTaskGuildExtraAward:
                // The notification body must be a boxed int; any other body type throws on this
                // cast.
                GetView().ShowExtraAward((int)data);
                break;

            case MsgCmd.rTaskGuildInfo:
                GetView().UpdateInfo();
                break;

            case MsgCmd.rTaskLotteryState:
                GetView().UpdateLotteryState();
                break;
        }
    }
}
