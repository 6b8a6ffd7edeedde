/*
 * Connects the couple mall window to the notification system. Replies and update notifications
 * become window calls: info loaded rebuilds the cells, currency changes refresh the two totals,
 * and item updates refresh the flagged cells. The window registers this mediator on start and
 * removes it on destroy.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using AssemblyCSharp;
public class CoupleMallMediator : PureMVC.Patterns.Mediator
{
    public new const string NAME = "CoupleMallMediator";

    public CoupleMallMediator(object viewComponent) : base(NAME, viewComponent)
    {

    }
    /// <summary>
    /// If the view component is not a CoupleMallWindow, this returns null and every handler call
    /// below throws.
    /// </summary>
    public CoupleMallWindow getView { get { return ViewComponent as CoupleMallWindow; } }
    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "rGetCoupleMallInfo",
            "rCouPleMallBuy",
            "updateIntimacyStore",
            "updateMoney",
			"updateIntimacyItem"

        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "rGetCoupleMallInfo":
                getView.SetUIData();
                break;
            case "rCouPleMallBuy":
                getView.BuyOK();
                break;
            case "updateIntimacyStore":
                getView.setCoupleMoney();
                break;
            case "updateMoney":
                getView.setGoldMoney();
                break;
			// The body is passed through unchanged. A body of "1" makes the window refresh only
			// the first flagged cell.
			case "updateIntimacyItem":
                getView.UpdateGoodUnit(body);
				break;

            default:
                break;
        }
    }
}
