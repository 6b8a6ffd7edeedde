/*
 * Mediator that listens only for "rStrongInfo" and answers it by asking its StrongWindow view
 * component to refresh through UpdateData. getView returns null when the view component is not a
 * StrongWindow.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class StrongMediator : Mediator
{
    public new const string NAME = "StrongMediator";

    /// <summary>
    /// Registers under the same string that NAME holds.
    /// </summary>
    public StrongMediator(object viewComponent) : base("StrongMediator", viewComponent)
    {
    }

    public StrongWindow getView()
    {
        return ViewComponent as StrongWindow;
    }


    public override IList<string> ListNotificationInterests()
    {
        return new List<string> { 			
           "rStrongInfo"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rStrongInfo":
                getView().UpdateData();
                break;
        }
    }
}
