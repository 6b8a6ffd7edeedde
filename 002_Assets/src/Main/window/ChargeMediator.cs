/*
 * Connects ChargeWindow to two notifications: updateMoney refreshes the money shown through
 * SetMoney, and rChargeInfo calls flyImage. Each call casts the view again, so the registered view
 * component must be a ChargeWindow.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class ChargeMediator : Mediator
{
    public new const string NAME = "ChargeMediator";

    public ChargeMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    public ChargeWindow getView()
    {
        return ViewComponent as ChargeWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        List<string> msg = new List<string>();
        msg.Add("updateMoney");
        msg.Add("rChargeInfo");
        return msg;
    }

    public override void HandleNotification(INotification notification)
    {
        switch (notification.Name)
        {
            case "updateMoney":
                getView().SetMoney();
                break;
            case "rChargeInfo":     // 充值后服务器推来的充值信息: 刷新档位、播特效
                getView().flyImage();
                break;
        }
    }
}
