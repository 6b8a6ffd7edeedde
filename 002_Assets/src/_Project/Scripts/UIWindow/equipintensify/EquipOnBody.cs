/*
 * The worn-equipment tab: it names its GameObject after its English title, and on init builds the
 * filtered list of worn items and sends it as GET_EQUIP_ON_BODY, which the panel's mediator routes
 * back into this tab's RefreshData. In Resolve mode the send is skipped unless the panel's refresh
 * flag is set.
 */
using UnityEngine;

public class EquipOnBody : PlayerEquipBase {
	public override void OnStart(){
		this.gameObject.name = getEnglishTitle ();
		base.OnStart();
	}
	
	public override void RefreshData(System.Collections.Generic.List<object> voList)
	{
		base.RefreshData(voList);
	}
	
	public override void UpdateEquip(int type, int index)
	{
		base.UpdateEquip(type, index);
	}
	
	public override void init()
	{
		base.init();
		if (PlayerEquipPanel.type == HandleType.Resolve && !PlayerEquipPanel.isRefreshData)
			return;
		AppFacade.getInstance().SendNotification("GET_EQUIP_ON_BODY", GetEquipOnBody());
	}
	
	public override void dispose()
	{
		base.dispose();
	}
	
	public override string getEnglishTitle()
	{
		return "EquipOnBody";
	}
	
	public override string getTitle()
	{
		return LanUtil.getValue (110451);
	}
}
