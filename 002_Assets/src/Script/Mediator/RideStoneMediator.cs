/*
 * Links the upgrade-stone window to PureMVC. The window creates and registers this mediator, and
 * each REFRESH_RIDE notification makes it rebuild the stone rows from RideManager.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class RideStoneMediator : Mediator
{
    public new const string NAME = "RideStoneMediator";

    public RideStoneMediator(object viewComponent) : base(NAME, viewComponent)
    { }

    public RideStoneWindow getView()
    {
        return ViewComponent as RideStoneWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() { 
			NotiConst.REFRESH_RIDE
		};
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            // REFRESH_RIDE is the only subscribed name, so it is the only case reached; the body
            // is not read.
            case NotiConst.REFRESH_RIDE:
                getView().UpdateData();
                break;
        }
    }
}
