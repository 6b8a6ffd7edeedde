/*
 * Builds the guild warehouse window, with the warehouse container on the left and the player's own
 * pack on the right, both under content. On start it registers its mediator and sends
 * notifications to open the warehouse and fetch its info. rGetFactionWarehouseInfo stores the
 * counts and items in FactionWarehouseUtil's static fields, then redraws the warehouse page the
 * player is on. The other internal methods forward to one of the two containers. destroy sends the
 * matching close, disposes both containers and removes the mediator.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 帮会仓库窗口: 左边帮会仓库 (FactionWarehouseContainer), 右边自己的背包, 打开/关闭时告诉服务器
/// </summary>
public class FactionWarehouse : Window
{
    private FactionWarehouseContainer warehouse;
    private PackListContainer packContainer;

    protected override void OnStart()
    {
        setSize(1000, 530);
        gameObject.name = "FactionWarehouse";

        GameObject warehouseObject = new GameObject("warehouse");
        warehouse = warehouseObject.AddComponent<FactionWarehouseContainer>();
        warehouseObject.layer = content.layer;
        warehouseObject.transform.parent = content.transform;
        warehouse.transform.localPosition = new Vector3(83f, -103f, 0f);
        warehouse.setDepth(getParentDepth() + 2);

        GameObject packObject = new GameObject("packContainer");
        packContainer = packObject.AddComponent<PackListContainer>();
        packObject.layer = content.layer;
        packObject.transform.parent = content.transform;
        packContainer.transform.localPosition = new Vector3(554, -81f, 0);
        packContainer.setDepth(getParentDepth() + 2);
        // The second argument is the page: rGetFactionWarehouseInfo passes warehouse.currPage in
        // that place. The pack starts at page 0.
        packContainer.setPackItemsData(PackConfig.cellClickType.DOUBLE, 0, 0);

        AppFacade.getInstance().RegisterMediator(new FactionWarehouseMediator(this));
        AppFacade.getInstance().SendNotification("sOpenFactionWarehouse");
        AppFacade.getInstance().SendNotification("sGetFactionWarehouseInfo");
    }

    /// <summary>帮会仓库的物品和申请次数</summary>
    internal void rGetFactionWarehouseInfo(Proto50100801 info)
    {
        // A null reply changes nothing, including the item hash stored last time.
        if (info == null) return;
        FactionWarehouseUtil.leftTimes = info.left_times;
        FactionWarehouseUtil.totleTimes = info.total_times;
        FactionWarehouseUtil.packSize = info.pack_size;
        // Keys are consecutive ints from 0, in item_list order, and only resolved items get one.
        // For example, if three items come in and the second has no ToolVO, the others are stored
        // under keys 0 and 1.
        Hashtable hash = new Hashtable();
        for (int i = 0; i < info.item_list.Count; i++)
        {
            ToolVO vo = MoreUtil.getVoById(info.item_list[i].id.ToString());
            if (vo == null) continue;
            vo.counts = info.item_list[i].amount;
            vo.index = info.item_list[i].index;
            hash[hash.Count] = vo;
        }
        // The new hash replaces the old one as a whole, so an item missing from this reply
        // disappears from the warehouse.
        FactionWarehouseUtil.itemHash = hash;
        warehouse.setPackItemsData(PackConfig.cellClickType.DOUBLE, warehouse.currPage, 0);
        warehouse.refreshLeftTimes();
    }

    internal void FactionWarehouseInitFinish()
    {
        warehouse.listItemInitOver();
    }

    internal void PackInitFinsh()
    {
        packContainer.listItemInitOver();
    }

    /// <summary>
    /// Nothing is sorted here. It only reruns the pack's init-finished step.
    /// </summary>
    internal void sortPack()
    {
        PackInitFinsh();
    }

    internal void updateItems(UpdateVO vo)
    {
        packContainer.updateItems(vo);
    }

    internal void refreshLeftTimes()
    {
        warehouse.refreshLeftTimes();
    }

    public override void destroy()
    {
        AppFacade.getInstance().SendNotification("sCloseFactionWarehouse");
        // Each container is nulled after dispose, so a second destroy skips it.
        if (warehouse != null)
        {
            warehouse.dispose();
            warehouse = null;
        }
        if (packContainer != null)
        {
            packContainer.dispose();
            packContainer = null;
        }
        AppFacade.getInstance().RemoveMediator(FactionWarehouseMediator.NAME);
        base.destroy();
    }
}
