/*
 * Relays two copy-related notifications from the PureMVC facade to a ListGameCopyWindow view.
 * ListNotificationInterests declares the pair, and HandleNotification routes each body to the
 * matching view method.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;

public class ListGameCopyMediator : Mediator
{
    public new const string NAME = "ListGameCopyMediator";

    public ListGameCopyMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    public ListGameCopyWindow getView()
    {
        // Yields null when the view component is not a ListGameCopyWindow; both handlers below use
        // the result without a check.
        return ViewComponent as ListGameCopyWindow;
    }


    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            NotificationName.rPetCopyTimes,
            NotificationName.rCopyInfo,
        };
    }
    /// <summary>接收消息处理区</summary>
    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case NotificationName.rPetCopyTimes://更新宠物副本的今日运行次数
                getView().rPetCopyTimes(body);
                break;

            case NotificationName.rCopyInfo:
                // A body that is not a CopyInfo reaches the view as null, because of the as cast.
                getView().rPetCopyInfo(body as CopyInfo);
                break;
        }
    }
}
