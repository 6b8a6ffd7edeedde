/*
 * Passes PureMVC notifications on to a GoldInrestWindow: rGetInvestGold refreshes its invest info
 * and updateMoney refreshes its money display. rGetGoldRebate is subscribed to but triggers no
 * action.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoldInrestMediator : PureMVC.Patterns.Mediator
{
    public new const string NAME = "GoldInrestMediator";

    public GoldInrestMediator(object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    /// <summary>
    /// Casts ViewComponent with as, so the result is null if the component is some other type.
    /// </summary>
    private GoldInrestWindow view
    {
        get
        {
            return ViewComponent as GoldInrestWindow;
        }
    }
    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "rGetInvestGold",
            "updateMoney",
            "rGetGoldRebate"

        };
    }

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object Body = notification.Body;
        switch (name)
        {
            case "rGetInvestGold":
                view.SetYuanBaoInrestInfo();
                break;
            case "updateMoney":
                view.UpdateMoney();
                break;
            case "rGetGoldRebate":

                break;
            default:
                break;
        }
    }
}
