/*
 * Passes three PureMVC notifications to the gift window it wraps. A money update refreshes the
 * price line. A friend-item click and a friend-lookup reply both hand their body to the window as
 * the recipient. The window creates and registers this mediator in OnStart and removes it by name
 * in destroy.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
public class MallGivePresentMediator : Mediator
{
    public const string NAME = "MallGivePresentMediator";

    public MallGivePresentMediator(System.Object viewComponent) : base(NAME, viewComponent) { }

    public MallGivePresentWindow view
    {
        get { return ViewComponent as MallGivePresentWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>(){ 
            "updateMoney", 
            "sClickFriendItem",
            "rFindFriendInfo"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        String type = notification.Name;
        object data = notification.Body;
        switch (type)
        {
            case "updateMoney":
                view.setTotalPrice();
                break;

            case "sClickFriendItem":
                view.setTargetName(data);
                break;

            case "rFindFriendInfo":
                // Handled the same way as the click case, so the body must be a FriendVO for
                // setTargetName to fill the name.
                view.setTargetName(data);
                break;
            default:
                break;
        }
    }

}
}
