/*
 * Forwards three notifications to the UpgradeEquipWindow it wraps: the selected equipment, the new
 * item id after a successful upgrade, and money changes.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 装备升阶窗口的 mediator
/// </summary>
public class UpgradeEquipMediator : Mediator
{
    public new const string NAME = "UpgradeEquipMediator";

    public UpgradeEquipMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    /// <summary>
    /// Null when the view component is not an UpgradeEquipWindow, and each handled notification
    /// then throws.
    /// </summary>
    public UpgradeEquipWindow view
    {
        get { return ViewComponent as UpgradeEquipWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> {
            "TransEquipInfo",   //选中的装备
            "rUpgradeEquip",    //升阶成功, 新装备id
            "updateMoney",
        };
    }

    public override void HandleNotification(INotification notification)
    {
        object body = notification.Body;
        switch (notification.Name)
        {
            case "TransEquipInfo":
                view.setEquipData(body);
                break;
            case "rUpgradeEquip":
                // Unboxing only works when the body is exactly a boxed long; UpgradeEquipProxy
                // sends aim_item_id here.
                view.rUpgradeEquip((long)body);
                break;
            case "updateMoney":
                view.setMoney();
                break;
        }
    }
}
