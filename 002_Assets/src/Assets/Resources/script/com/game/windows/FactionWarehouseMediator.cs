using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Proto;

public class FactionWarehouseMediator : Mediator {
    new public const string NAME = "FactionWarehouseMediator";

    public FactionWarehouseMediator(object viewComponent)
        : base(NAME, viewComponent) {
    }
	
	public FactionWarehouse view {
        get { return ViewComponent as FactionWarehouse; }
    }
   
    /// <summary>
    /// List all notifications this Mediator is interested in.
    /// <P>
    /// Automatically called by the framework when the mediator
    /// is registered with the view.</P>
    /// </summary>
    /// <returns>IList of notification names</returns>
    public override IList<string> ListNotificationInterests() {
        // These names must match the proxy's SendNotification strings exactly, or the note is
        // never delivered.
        return new List<string> {   
            "warehouseItemInitFinish",//仓库总item初始化完成
			"packListItemInitFinish",//背包总item初始化完成
			"rSortWarehouse",
			"rGetPackInfo",
			"sortTreasureStock",
			"RefreshPackItem",
			"rGetFactionWarehouseInfo",//获取帮会仓库信息返回
			"rTakeOutFactionWarehouse"//取出帮会仓库物资
        };
    }
    public override void HandleNotification(INotification notification) {
        string note = notification.Name;
        object body = notification.Body;
		switch (note) {
			case "rGetFactionWarehouseInfo":
			// The cast yields null if the body has another type, and the view receives that null.
			view.rGetFactionWarehouseInfo(body as Proto50100801);
		    break;
			case "warehouseItemInitFinish":
			view.FactionWarehouseInitFinish();
			break;
			case "packListItemInitFinish":
			view.PackInitFinsh();
			break;
			case "rGetPackInfo":
			view.sortPack();
			break;
			case "RefreshPackItem":
			view.updateItems(body as UpdateVO);
			break;
			// Sent only after FactionWarehouseUtil.leftTimes has been updated by the proxy.
			case "rTakeOutFactionWarehouse":
			view.refreshLeftTimes();
			break;
         }        
    }
}
