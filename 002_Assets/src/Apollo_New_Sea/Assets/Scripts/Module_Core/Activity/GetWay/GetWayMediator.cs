/*
 * Mediator that ties a GetWayWindow to facade notifications. It subscribes to three notification
 * names, and only "rGetResTips" has a case, which asks the window to refresh its message.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using Proto;
using ProtoBuf;

public class GetWayMediator : Mediator
{
    public new const string NAME = "GetWayMediator";
    public GetWayMediator(System.Object viewComponent)
        : base(GetWayMediator.NAME, viewComponent)
    {

    }
    /// <summary>
    /// Returns null if the view component is not a GetWayWindow.
    /// </summary>
    public GetWayWindow getView()
    {
        return (ViewComponent as GetWayWindow);
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = new List<string>
        {
            "LRefreshDailyTaskInfo",
            "RgetSupplicate",            //请求许愿
            "rGetResTips",
        };
    
        return list;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            // The body is not read; the window refreshes from its own state.
            case "rGetResTips":
                getView().UpdataMsg();
                break;
        }
    }
}
