/*
 * Connects PureMVC notifications to a SwornWindow view. It subscribes to four notification names
 * and forwards each one to the matching view method. Where a method takes a protocol message, the
 * body is cast to that type.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class SwornMediator : Mediator
{
    public new const string NAME = "SwornMediator";

    public SwornMediator(object viewComponent) : base(NAME, viewComponent) { }

    public SwornWindow view
    {
        // Returns null if the view component is not a SwornWindow.
        get { return ViewComponent as SwornWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>(){
            "rOpenSwornPanel",
            "returnSwornPanel",
            "rOpenSwornMissionPanel",
            "sSwornShowTips"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "rOpenSwornPanel":
                // With `as`, a body of any other type reaches the view as null.
                view.setSwornPanel(body as Proto.Proto50101702);
                break;
            case "returnSwornPanel":
                view.returnSwornPanel();
                break;
            case "rOpenSwornMissionPanel":
                view.setSwornMissionPanel(body as Proto.Proto50101707);
                break;
            case "sSwornShowTips":
                view.showTips();
                break;
        }
    }
}
