/*
 * Connects a ServingActivityBaseWindow view to reply notifications. Activity details go to
 * setPanelInfo, award replies go to rDrawActivityAward, and the panel's activity list goes to
 * setActivityButtonsInfo, each body cast to its Proto type. closeServingActivity is subscribed to
 * but takes no action in this handler.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Proto;
using AssemblyCSharp;

public class ServingActivityMediator : Mediator 
{
    public new const string NAME = "ServingActivityMediator";

    public ServingActivityMediator(object viewComponent):base(NAME, viewComponent)
    {
        
    }

    public ServingActivityBaseWindow getView()
    {
        // Returns null when the view component is not a ServingActivityBaseWindow, and the
        // handlers below would then throw.
        return ViewComponent as ServingActivityBaseWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            "rGetActivityPanelInfo",
            "rOpenActivity",
            "rGetActivityAward",
            "closeServingActivity"
        };
    }
    
    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "rOpenActivity":
                getView().setPanelInfo(body as PActTypeItem);
                break;
            case "rGetActivityAward":
                getView().rDrawActivityAward(body as Proto51400008);
                break;
            case "rGetActivityPanelInfo":
                getView().setActivityButtonsInfo(body as Proto51400009);
                break;
            case "closeServingActivity":
                break;
        }
    }
}
