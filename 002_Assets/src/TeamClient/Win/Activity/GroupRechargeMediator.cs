/*
 * Connects GroupRechargeWindow to two notifications. "R_SingleRechargeF" refreshes the window
 * through Toupdata, and "ShowChoiceMes", sent when a GroupRechargeCell is clicked, reloads it
 * through Toinitdata. getView returns null if the view component is not a GroupRechargeWindow.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using AssemblyCSharp;
using LuaInterface;
using msg;


public class GroupRechargeMediator : Mediator
{
    public new const string NAME = "GroupRechargeMediator";
    public GroupRechargeMediator(object ViewComponent)
        : base(NAME, ViewComponent){ }

    public GroupRechargeWindow getView()
    {
        return ViewComponent as GroupRechargeWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() {
           "R_SingleRechargeF",
           "ShowChoiceMes"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string type = notification.Name;
        object getob = notification.Body;
        switch (type)
        {
            case "R_SingleRechargeF":
                getView().Toupdata();
                break;
            case "ShowChoiceMes":
                getView().Toinitdata();
                break;
        }
    }
}
