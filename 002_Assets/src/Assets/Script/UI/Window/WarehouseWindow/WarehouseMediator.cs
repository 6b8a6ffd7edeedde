/// <summary>
/// Routes PureMVC notifications for the warehouse screen to the WarehouseWindow it wraps.
/// ListNotificationInterests names the notifications this mediator receives. HandleNotification
/// switches on the name and calls the matching window method, passing the body only for pack-cell
/// open info and the two UpdateVO refreshes. A name added to the list needs a matching case, or it
/// is received and ignored. The window registers this mediator at start and removes it by NAME in
/// destroy, so view stays the live window while the mediator is registered.
/// </summary>
public class WarehouseMediator : PureMVC.Patterns.Mediator
{
	public const string NAME = "WarehouseMediator";
	
	public WarehouseMediator(object viewComponent):base(NAME, viewComponent)
	{
	}

    public WarehouseWindow view
    {
        get { return (ViewComponent as WarehouseWindow); }
    }
	
	public override System.Collections.Generic.IList<string> ListNotificationInterests()
	{
		return new System.Collections.Generic.List<string>{
			"rWarehouseInfo",
			"packListItemInitFinish",
			"RefreshPackItem",
			"warehouseItemInitFinish",
            "TransEquipInfo",
            "rGetPackInfo",
            "rSortWarehouse",
            "rGetPackCellOpenInfo",
            "rOpenPackCell",
            "UpdateWarehoueItem",
            "rOpenWarehouseCell"
			};
	}
	
	public override void HandleNotification(PureMVC.Interfaces.INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;

		switch(name)
		{
            case "rGetPackCellOpenInfo":
                view.rGetPackCellOpenInfo(body);
                break;

            case "rOpenPackCell":
                view.rOpenPackCell();
                break;

            case "rOpenWarehouseCell":
                view.rOpenWareHouseCell();
                break;

            case "rSortWarehouse":
                view.sortWarehouse();
                break;

            case "rGetPackInfo":
                view.sortPack();
                break;

            case "rWarehouseInfo":
                view.refreshWarehouse();
                break;

			case "warehouseItemInitFinish":
				view.WarehouseInitFinish();
				break;
			
			case "packListItemInitFinish":
				view.PackInitFinsh();
				break;
				
			case "RefreshPackItem":
				// If the body is not an UpdateVO, the as-cast passes null to the window.
				view.updateItems(body as UpdateVO);
				break;

            case "TransEquipInfo":
				break;
            case "UpdateWarehoueItem":
                view.updateWarehouseItems(body as UpdateVO);
                break;
		}
		
	}
}
