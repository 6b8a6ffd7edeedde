/*
 * A PureMVC mediator that forwards four notifications to an UpgradeWindow view. "rVipInfo" and
 * "UpdatePackItem" both call UpdateData, "rCopyInfo" passes its body to gameCopyInfo, and
 * "refreshLeftNum" passes its body to updateLeftnum. The view component must be an UpgradeWindow,
 * because getView's as-cast yields null for anything else.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class UpgradeMediator : Mediator
{
    /// <summary>
    /// new hides the base Mediator.NAME, so this mediator is registered and looked up as
    /// "UpgradeMediator".
    /// </summary>
    public new const string NAME = "UpgradeMediator";
    public UpgradeMediator(System.Object viewComponent)
        : base(UpgradeMediator.NAME, viewComponent)
    {
    }

    public UpgradeWindow getView()
    {
        return (ViewComponent as UpgradeWindow);
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> result = new List<string>{
            "rVipInfo",
            "UpdatePackItem",
            "rCopyInfo",
            "refreshLeftNum"
        };
        return result;
    }
    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object obj = notification.Body;

        switch (name)
        {
            case "rVipInfo":
                {
                    getView().UpdateData();
                }
                break;

                case "UpdatePackItem":
                {
                    getView().UpdateData();
                }
                break;

            case "rCopyInfo":
                {
                    getView().gameCopyInfo(obj);
                }
                break;

            case "refreshLeftNum":
                 {
                      getView().updateLeftnum(obj);
                 }
                break;
        } 
    }
} 
