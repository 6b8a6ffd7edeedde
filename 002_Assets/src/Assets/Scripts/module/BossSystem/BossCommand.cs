/*
 * Maps each boss notification name to the BossProxy method of the same name, fetching the proxy
 * from the facade on every call and casting the body per case.
 */
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 首领 (BOSS) 系统
/// </summary>
public class BossCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        BossProxy proxy = Facade.RetrieveProxy(BossProxy.NAME) as BossProxy;
        object body = notification.Body;
        switch (notification.Name)
        {
            case "sBossData":
                proxy.sBossData();
                break;
            case "sEnterBossPage":
                proxy.sEnterBossPage();
                break;
            case "sRefreshPage":
                proxy.sRefreshPage();
                break;
            case "sEnterScene":
                // sEnterScene needs a Hashtable with boss_sort and floor, while sCreatePanel and
                // sOwnerPanel unbox a bool, so a non-bool body throws.
                proxy.sEnterScene(body as Hashtable);
                break;
            case "sCreatePanel":
                proxy.sCreatePanel((bool)body);
                break;
            case "sOwnerPanel":
                proxy.sOwnerPanel((bool)body);
                break;
        }
    }
}
