/*
 * Routes pack notifications to xiaolvTipsWindow, which registers this mediator in OnStart and
 * removes it by NAME in destroy, so NAME has to stay the registration key.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;

public class xiaolvTipsMediator : Mediator
{
    new public const string NAME = "xiaolvTipsMediator";
    public xiaolvTipsMediator(object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    public xiaolvTipsWindow getView()
    {
        return this.ViewComponent as xiaolvTipsWindow;
    }
    override public IList<string> ListNotificationInterests()
    {
        return new List<string> { 
            "temporaryLeaveGamecopy",
            "rUsePackItem",
            };
    }

    override public void HandleNotification(INotification notification)
    {
        string notificationName = notification.Name;
        object body = notification.Body;

        switch (notificationName)
        {
            case "temporaryLeaveGamecopy":
                break;
            case "rUsePackItem":
                // Using a pack item changes the held counts, so the window rereads them and
                // refreshes its button labels, button styles and item count displays.
                getView().setCounts();
                break;
            default:
                break;
        }
    }


}
