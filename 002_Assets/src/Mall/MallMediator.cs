/*
 * Connects MallWindow to PureMVC. It subscribes to four mall notifications and hands each
 * notification body to the matching MallWindow method, except "updateMoney", which just calls
 * setMoney without a body.
 */
using System.Collections;
using System.Collections.Generic;

using PureMVC.Interfaces;
using PureMVC.Patterns;


public class MallMediator : Mediator
{
    public const string NAME = "MallMediator";
    public enum TABINDEX { JEWEL = 0 } // mall tab index of ModuleParam("Mall", index): gems open on the first tab
    public MallMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    /// <summary>
    /// Null if the view component is not a MallWindow; HandleNotification uses it without checking.
    /// </summary>
    public MallWindow MainMallview
    {
        get { return ViewComponent as MallWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {

        return new List<string> {
        "rGetMallInfo",  "refreshLeftNum",  "rMallBuy","updateMoney"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rGetMallInfo":
                MainMallview.setData(body);
                break;
            case "refreshLeftNum":
                MainMallview.RefreshMallData(body);
                break;
            case "rMallBuy":
                MainMallview.setMallBuyItem(body);
                break;
            case "updateMoney":
                MainMallview.setMoney();
                break;
        }
    }
}
