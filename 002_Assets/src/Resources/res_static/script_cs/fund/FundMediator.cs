/*
 * Listens for R_FundInformation and then asks the FundWindow's root view to redraw from stored
 * data; the notification body is not used. GetView returns null when the view component is not a
 * FundWindow.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FundMediator : Mediator
{
    /// <summary>
    /// new hides the base NAME member; the same value names this mediator in the base constructor.
    /// </summary>
    public new const string NAME = "FundMediator";

    public FundMediator(System.Object viewcomponent)
        : base(NAME, viewcomponent)
    {
    }

    public FundWindow GetView()
    {
        return this.ViewComponent as FundWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = new List<string>{
            "R_FundInformation",
		 };
        return list;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object data = notification.Body;
        switch (name)
        {
            case "R_FundInformation":
                GetView().rootView.SetData();
                break;
            default:
                break;
        }
    }
}
