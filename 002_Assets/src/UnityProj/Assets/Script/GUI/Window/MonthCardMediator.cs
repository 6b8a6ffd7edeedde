/*
 * Passes PureMVC notifications to a MonthCardWindow. It listens for three names: rGetMonthCard
 * calls SetMonthCardInfo with true when the body parses to 0, and updateMoney refreshes money.
 * rGetMonthCardRebate is received and ignored.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class MonthCardMediator : PureMVC.Patterns.Mediator
{
    public new const String NAME = "MonthCardMediator";

    public MonthCardMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    public MonthCardWindow view
    {
        // Because of the "as" cast this is null when the view component is not a MonthCardWindow.
        get { return ViewComponent as MonthCardWindow; }
    }
    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() { "rGetMonthCard", "updateMoney", "rGetMonthCardRebate"};
    }

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rGetMonthCard":
                view.SetMonthCardInfo(int.Parse(body.ToString()) == 0);
                break;
            case "updateMoney":
                view.UpdateMoney();
                break;
            case "rGetMonthCardRebate":
                break;
            default:
                break;
        }
    }
}
