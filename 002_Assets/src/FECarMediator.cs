/*
 * Passes the server's remaining-run count to the car choice window. On each r_FECarInfo, which
 * FECarProxy sends with left_times, the body is unboxed to int and shown by the window's
 * FECarRootView. FECarWindow registers this mediator in OnStart and removes it in destroy.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;

public class FECarMediator : Mediator
{
    public new const string NAME = "FECarMediator";

    public FECarMediator(object viewComponent) : base(NAME, viewComponent
        )
    {

    }

    public FECarWindow GetView()
    {
        return ViewComponent as FECarWindow;
    }


    override public IList<string> ListNotificationInterests()
    {
        return new List<string> { 
                      "r_FECarInfo" 
        };
    }


    override public void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "r_FECarInfo":
                GetView().carView.SetLeftTimeText((int)(body));
                break;
            
        }
    }
}
