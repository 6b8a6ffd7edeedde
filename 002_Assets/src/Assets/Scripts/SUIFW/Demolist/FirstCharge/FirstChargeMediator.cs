/*
 * Routes three notifications to the first-charge window. An award reply triggers rGetAward, an
 * info payload goes to rSetFirstInfo, and a close request destroys the window. Notifications with
 * other names are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class FirstChargeMediator : Mediator
{
    public const string NAME = "FirstChargeMediator";

    public FirstChargeMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }


	public FirstChargeWindow getView()
	{
		// The `as` cast yields null when the view component is not a FirstChargeWindow, and then
		// every handler call below throws.
		return ViewComponent as FirstChargeWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		List<string> msg = new List<string>();
        msg.Add("RGetChargeAward");
        msg.Add("rGetFirstChargeInfo");
        msg.Add("R_closefriview");
        return msg;
	}

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "RGetChargeAward":
                getView().rGetAward();
                break;
            case "rGetFirstChargeInfo":
                // The body is the FirstRechareInfo message that FirstChargeProxy sends with this
                // notification, passed on unchanged.
                getView().rSetFirstInfo(body);
                break;
            case "R_closefriview":
                getView().destroy();
                break;
        
        }
    }


}
