/*
 * Routes two notifications to the quenching window. Equipment info goes into the window's left
 * side, and the parsed quenching result from the proxy goes to the window's result handler. Any
 * other notification name is ignored.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class QuenchingMediator:Mediator
{
    public const string NAME = "QuenchingMediator";
    public QuenchingMediator(object viewComponent) : base(NAME, viewComponent){ }

    /// <summary>
    /// Returns null if the view component is not a QuenchingWindow.
    /// </summary>
    public new QuenchingWindow view
    {
        get { return ViewComponent as QuenchingWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() { "TransEquipInfo", "rQuenchingItem" };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "TransEquipInfo":
                view.PutIntoLeft(body);
                break;
            case "rQuenchingItem":
                view.rQuenchingItem(body);
                break;
        }
    }
}
