/*
 * Maps faction warehouse notifications to FactionWarehouseProxy calls: info, the request list,
 * sorting, putting in, taking out, applying for goods, records, and opening and closing. Bodies
 * are passed through unchanged; names not listed do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 帮会仓库
/// </summary>
public class FactionWarehouseCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        FactionWarehouseProxy proxy = Facade.RetrieveProxy(FactionWarehouseProxy.NAME) as FactionWarehouseProxy;
        object body = notification.Body;
        switch (notification.Name)
        {
            case "sGetFactionWarehouseInfo":
                proxy.sGetFactionWarehouseInfo();
                break;
            // AskForGoodsWindow sends this with the page number as body, which goes on to
            // sGetApplyGoodsList.
            case "sGetAskForGoodsList":
                proxy.sGetApplyGoodsList(body);
                break;
            case "sSortFactionWarehouse":
                proxy.sSortFactionWarehose();
                break;
            case "sPutInFactionWarehouse":
                proxy.sPutInFactionWarehouse(body);
                break;
            case "sTakeOutFactionWarehouse":
                proxy.sTakeOutFactionWarehouse(body);
                break;
            // The name sApplyGoods goes to the proxy's sCheckApplyGoods, not to a method of the
            // same name.
            case "sApplyGoods":
                proxy.sCheckApplyGoods(body);
                break;
            case "sGetFactionWarehouseRecords":
                proxy.sGetFactionWarehouseRecords();
                break;
            case "sOpenFactionWarehouse":
                proxy.sOpenFactionWarehouse();
                break;
            case "sCloseFactionWarehouse":
                proxy.sCloseFactionWarehouse();
                break;
        }
    }
}
