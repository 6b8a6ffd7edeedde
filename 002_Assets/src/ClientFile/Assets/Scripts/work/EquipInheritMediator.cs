/*
 * Links the inherit window to PureMVC notifications; the window registers it on start and removes
 * it by NAME on destroy. Each of the three names it listens for is forwarded to a window method:
 * the server result, an item to place in a slot, and a replacement candidate list.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class EquipInheritMediator : Mediator {
	
	public const string NAME = "EquipInheritMediator";
	
	public EquipInheritMediator(object viewComponent) : base(NAME, viewComponent) {
	}
	
	public EquipInheritWindow view {
		get {
			return ViewComponent as EquipInheritWindow;
		}
	}
	
	public override IList<string> ListNotificationInterests() {
		return new List<string>(){
            "rEquipInherit",
            "TransEquipInfo",
            "SendEquipList"};
	}
	
	public override void HandleNotification(INotification notification) {
        string notificationName = notification.Name;
        object param = notification.Body;
		switch(notificationName){
            case "rEquipInherit":
                // The body must be a boxed long, the destination item id; any other type throws on
                // this cast.
                view.rInheritEquip((long)param);
                break;
            case "TransEquipInfo":
                view.SetImageData(param);
                break;
            case "SendEquipList":
                 view.SetNewListData(param);
                break;
		}
	} 
}
