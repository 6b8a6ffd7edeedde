/*
 * PureMVC mediator that forwards two faction-copy notifications to its view component. The view is
 * cast on each call, so when the component is not a GameCopyFactionWindow, getView returns null
 * and the notification is ignored.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class GameCopyFactionMediator : Mediator{

    public new const string NAME = "GameCopyFactionMediator";


    public GameCopyFactionMediator(Object viewComponent)
        : base(NAME, viewComponent) { }

    public GameCopyFactionWindow getView() { return ViewComponent as GameCopyFactionWindow; }

    public override IList<string> ListNotificationInterests()
    {
        List<string> list = new List<string>();

        list.Add("rFactionCopyInfo");
        list.Add("rFactionCopyMonster");

        return list;
    }
     
    /// <summary>
    /// rFactionCopyInfo ignores the body; for rFactionCopyMonster a body of another type arrives at
    /// the view as null.
    /// </summary>
    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rFactionCopyInfo":
                if (getView() != null)
                    getView().rUpdateInfo();
                break;
            case "rFactionCopyMonster":
                if (getView() != null)
                    getView().rUpdateMonster(body as msg.FactionCopyMonster);
                break;
        }
    }
     
}
