/*
 * A PureMVC mediator that wraps a GameCopyFailPopup view. It subscribes to one notification,
 * temporaryLeaveGamecopy, but its handler only matches that name and takes no action on it. The
 * view is returned by casting ViewComponent with as, so getView gives null when a different
 * component was passed in.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 副本临时离开弹窗
/// </summary>
public class GameCopyFailMediator : Mediator
{
    public new const string NAME = "GameCopyFailMediator";

    public GameCopyFailMediator(string mediatorName = null, Component viewComponent = null) : base(mediatorName, viewComponent)
    {
    }

    public GameCopyFailPopup getView()
    {
        return ViewComponent as GameCopyFailPopup;
    }

    override public IList<string> ListNotificationInterests()
    {
        List<string> temp = new List<string>();
        temp.Add("temporaryLeaveGamecopy");//离开副本
        return temp;
    }

    override public void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "temporaryLeaveGamecopy":
                break;
        }
    }
	
}
