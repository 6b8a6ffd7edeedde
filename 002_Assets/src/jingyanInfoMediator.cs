/*
 * Routes three facade notifications to a jingyanInfoPanel. Experience-panel updates go to
 * rUpdateTelvarelYanFuben. The two visibility notifications carry a boolean body that is handed to
 * the panel's showEverything and rIconsShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;
public class jingyanInfoMediator : Mediator
{
    public new const string NAME = "jingyanInfoMediator";

    public jingyanInfoMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    public jingyanInfoPanel getView()
    {
        return ViewComponent as jingyanInfoPanel;
    }


    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            NotificationName.UpdateExpPanel,
            NotificationName.TaskAndTeamVisible,
            NotificationName.EnterToprightState,
        };
    }
    /// <summary>接收消息处理区</summary>
    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case NotificationName.UpdateExpPanel:
                // The body is passed through untyped; the panel itself casts it to msg.ExpPanel.
                getView().rUpdateTelvarelYanFuben(body);
                break;
            case NotificationName.TaskAndTeamVisible://控制右下角和任务追踪的显示与隐藏
                // Boolean.Parse accepts only "True" or "False", ignoring case and surrounding
                // whitespace; any other body text throws FormatException.
                getView().showEverything(Boolean.Parse(body.ToString()));
                break;
            case NotificationName.EnterToprightState:
                getView().rIconsShow(Boolean.Parse(body.ToString()));
                break;
        }
    }
}
