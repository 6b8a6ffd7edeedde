/*
 * Relays the rank-list reply to the rank window. While this mediator is registered, every
 * r_FERankInfo notification has its body cast to a Hashtable and passed to
 * FECarInfoWindow.setData. The window registers the mediator in OnStart and removes it by NAME in
 * destroy.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;


class FECarInfoMediator : Mediator
{
    public new const string NAME = "FECarInfoMediator";

    public FECarInfoMediator(object viewComponent) : base(NAME, viewComponent
        )
    {

    }

    public FECarInfoWindow GetView()
    {
        return ViewComponent as FECarInfoWindow;
    }


    override public IList<string> ListNotificationInterests()
    {
        return new List<string> { 
                      "r_FERankInfo"
        };
    }


    override public void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "r_FERankInfo":
                GetView().setData(body as Hashtable);
                break;
        }
    }
}
