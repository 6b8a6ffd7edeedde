/*
 * PureMVC mediator that connects a RechargeGiftWindow view to the notification system under the
 * key RechargeGiftMediator. It subscribes to four notifications, and HandleNotification switches
 * on the notification name. rGetWuXianHaoLi refreshes the window through SetDataUI, and
 * updateWorldLevel passes the notification body to ReadWorldData. The two reward cases take no
 * action here.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class RechargeGiftMediator : Mediator
{
    /// <summary>
    /// new hides the base NAME, so registration and lookup use this mediator's own key.
    /// </summary>
    public new const string NAME = "RechargeGiftMediator";

    public RechargeGiftMediator(object view)
        : base(RechargeGiftMediator.NAME, view)
    {

    }

    public RechargeGiftWindow getView()
    {
        // The as cast yields null if the view component is not a RechargeGiftWindow. The calls in
        // HandleNotification would then throw NullReferenceException.
        return this.ViewComponent as RechargeGiftWindow;
    }

    // 列出有需求关心的消息
    public override IList<string> ListNotificationInterests()
    {
        string[] arr = { NotifiName.rGetWuXianHaoLi, NotifiName.rGet_CostReward, NotifiName.rGetFreeReward, NotifiName.updateWorldLevel };
        return new List<string>(arr);
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case NotifiName.rGetWuXianHaoLi:
                {
                    getView().SetDataUI();
                }
                break;
            case NotifiName.rGet_CostReward:
                {
                }
                break;
            case NotifiName.rGetFreeReward:
                {
                }
                break;
            case NotifiName.updateWorldLevel:
                {
                    getView().ReadWorldData(body);
                }
                break;
        }
    }
}
