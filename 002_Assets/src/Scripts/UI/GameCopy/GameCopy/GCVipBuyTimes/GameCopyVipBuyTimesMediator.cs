/*
 * Connects the VIP buy-times window to PureMVC notifications under the key NAME. It listens only
 * for "rCopyInfo" and passes that notification's body, cast to CopyInfo, to the window's
 * rCopyVipBuyTimes; every other notification is ignored.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;

public class GameCopyVipBuyTimesMediator : Mediator
{
    new public const string NAME = "GameCopyVipBuyTimesMediator";
    public GameCopyVipBuyTimesMediator(object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    public GameCopyVipBuyTimesWindow getView()
    {
        return this.ViewComponent as GameCopyVipBuyTimesWindow;
    }
    override public IList<string> ListNotificationInterests()
    {
        return new List<string> { 
            "rCopyInfo",
            };
    }

    override public void HandleNotification(INotification notification)
    {
        string notificationName = notification.Name;
        object body = notification.Body;

        switch (notificationName)
        {
            case "rCopyInfo":
                // The `as` cast hands null to the window when the body is not a CopyInfo.
                getView().rCopyVipBuyTimes(body as CopyInfo);
                break;
            default:
                break;
        }
    }

}
