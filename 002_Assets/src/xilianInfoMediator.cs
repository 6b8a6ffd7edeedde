/*
 * Routes three facade notifications to an xilianInfoPanel. Panel-info updates go to
 * rUpdate_PetCopyPanel. The two visibility notifications carry a boolean body for showEverything
 * and rIconsShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class xilianInfoMediator : Mediator
{
    /// <summary>
    /// The same constant serves both registration and RemoveMediator in xilianInfoPanel, so both
    /// must keep reading NAME.
    /// </summary>
    public new const string NAME = "faqiInfoMediator";

    public xilianInfoMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    public xilianInfoPanel getView()
    {
        return ViewComponent as xilianInfoPanel;
    }


    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            NotificationName.r_XilianPanelInfo,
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
            case NotificationName.r_XilianPanelInfo:
                getView().rUpdate_PetCopyPanel(body);
                break;

            case NotificationName.TaskAndTeamVisible://控制右下角和任务追踪的显示与隐藏
                // Boolean.Parse throws FormatException unless the body text is "True" or "False",
                // ignoring case.
                getView().showEverything(Boolean.Parse(body.ToString()));
                break;
            case NotificationName.EnterToprightState:
                getView().rIconsShow(Boolean.Parse(body.ToString()));
                break;
        }
    }
}
