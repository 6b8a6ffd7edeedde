/*
 * Ties a GameCopyWindow to PureMVC under the fixed NAME. Each of three notifications is forwarded
 * to a matching view method with its body as the argument. The as casts give null when a body has
 * a different type, and the view then receives null.
 */
using System.Collections;
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class GameCopyMediator : Mediator
{
    public new const string NAME = "GameCopyMediator";

    public GameCopyMediator(object viewComponent):base(NAME, viewComponent)
    {
    }

    public GameCopyWindow getView()
    {
        return ViewComponent as GameCopyWindow;
    }

    override public IList<string> ListNotificationInterests()
    {
        List<string> temp = new List<string>();
        temp.Add("rCopyInfo");
        temp.Add("rCopyTimes");
        temp.Add("RefreshPackItem");
        return temp;
    }

    override public void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rCopyInfo":
                getView().rCopyInfo(body as CopyInfo);
                break;
            case "rCopyTimes":
                // The body is passed on uncast, so the view method must accept an object.
                getView().rCopyTimes(body);
                break;
            case "RefreshPackItem":
                getView().ChangeItems(body as UpdateVO);
                break;
        }
    }
}
