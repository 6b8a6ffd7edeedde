/*
 * Routes the equipment-upgrade notifications to the matching UpgradeEquipProxy send method and
 * passes the body on; any other name is ignored.
 */
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 装备升阶
/// </summary>
public class UpgradeEquipCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        // The proxy is fetched before the switch, so it must be registered under
        // UpgradeEquipProxy.NAME or every case throws.
        UpgradeEquipProxy proxy = Facade.RetrieveProxy(UpgradeEquipProxy.NAME) as UpgradeEquipProxy;
        object body = notification.Body;
        switch (notification.Name)
        {
            case "sGetUpgradeEquipInfo":
                proxy.sGetUpgradeEquipInfo();
                break;
            case "sUpgradeEquip":
                proxy.sUpgradeEquip(body as Hashtable);
                break;
            case "sExUpgradeEquip":
                proxy.sExUpgradeEquip(body);
                break;
            case "S_REFINE_EQUIP":
                proxy.sRefineEquip(body);
                break;
        }
    }
}
