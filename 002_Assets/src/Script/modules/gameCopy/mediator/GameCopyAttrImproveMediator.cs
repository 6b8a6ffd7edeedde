/*
 * Connects PureMVC notifications to a GameCopyAttrImprovePanel. It subscribes to four notification
 * names and forwards each to one panel method, unboxing the body as a bool for three of them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using PureMVC.Interfaces;
using PureMVC.Patterns;

using msg;

/// <summary>
/// 一键属性强化
/// </summary>
public class GameCopyAttrImproveMediator : Mediator
{
    public new const string NAME = "GameCopyAttrImproveMediator";

    public GameCopyAttrImproveMediator(System.Object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    /// <summary>
    /// Returns null when the view component is not this panel type, and then every forwarded call
    /// would throw.
    /// </summary>
    public GameCopyAttrImprovePanel getView()
    {
        return ViewComponent as GameCopyAttrImprovePanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "rSingleBagState",
            "rRoleAttrChange",
            "rSingleBagEff",
            "rOneKeyStrong",
        };
    }

    public override void HandleNotification(INotification notification)
    {
        String name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rSingleBagState":
                getView().rUpdateBagView();
                break;
            case "rRoleAttrChange":
                // The body must be a boxed bool. Unboxing a null or any other type throws.
                getView().rUpdate((bool)body);
                break;
            case "rSingleBagEff":
                getView().setEffVisible((bool)body); ;
                break;
            case "rOneKeyStrong":
                getView().UpdataStrongState((bool)body);
                break;
            default:
                break;
        }
    }
}
