/*
 * The equipment panel: it hosts a tabbed pane with a worn tab, a bag tab or both, registers its
 * mediator so tab data comes back to it, and holds the static mode type that every tab and row
 * reads. On start it loads intensify, upgrade and inlay config into static fields read by the
 * static check methods, so those checks rely on a panel having started. The intensify and upgrade
 * checks also write per-part results into PackListUtil dictionaries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class PlayerEquipPanel : BasePanel {
	private TabbedPane tabbed;
	public EquipOnPack packEquip;
	public EquipOnBody bodyEquip;
	public int showType = 1;
	public int selectIndex = 0;
	public static HandleType type;
	public static bool isRefreshData = true;
	private static int needIntensifyCount;
	private static int intensifyId;
	private static List<object> intensifyCostList = new List<object>();
	private static List<object> upgradeCostList = new List<object>();
	private static Dictionary<string,object> inlayConfig ;
	
	void Awake() {
		type = HandleType.NONE;
	}
	
	protected override void OnStart(){
		base.OnStart();
		// Removing any mediator of that name first lets the new registration point at this panel
		// instance.
		AppFacade.getInstance().RemoveMediator("PlayerEquipMediator");
		Dictionary<string,object> equipConfig = ConfigManager.getInstance().getMiniJson("equipProperty") as Dictionary<string,object>;
		intensifyCostList = JsonUtil.getMiniObject(equipConfig, "1.cost_item") as List<object>;
		upgradeCostList = JsonUtil.getMiniObject(equipConfig, "2.uprising_cost") as List<object>;
		inlayConfig = JsonUtil.getMiniObject(IntensifyConfig.getConfig(),"10") as Dictionary<string, object>;
		AppFacade.getInstance().RegisterMediator(new PlayerEquipMediator(this));
		createChildren();
		gameObject.transform.localScale = Vector3.one;
	}

	private void createChildren()
	{
		if(tabbed == null){
			tabbed = UICreate.createTabbedPane(this.gameObject);
			tabbed.setLocation(0,0);
			tabbed.setSize(290,425);
			tabbed.setDepth(5);
			tabbed.setBgVisible(true);
			tabbed.needDispose = false;
			tabbed.selectedIndex = selectIndex;
			// showType 1 adds only the worn tab, 2 only the bag tab, 3 both in that order; other
			// values add none.
			if(showType == 1)
				tabbed.appendTab<EquipOnBody>();
			else if(showType == 2)
				tabbed.appendTab<EquipOnPack>();
			else if(showType == 3)
			{
				tabbed.appendTab<EquipOnBody>();
				tabbed.appendTab<EquipOnPack>();
			}
		}
	}
	
	public static bool IsCanIntensify(EquipVO vo)
	{
		if (vo == null)
			return false;
		int part = ToolUtil.getEquipsPart (vo.id);
		int ownedCount = 0;

		if (vo.intensifyLevel >= IntensifyConfig.intensifyMax)
			return false;
		// The cost table is keyed by current intensify level: level 3 reads "3.0.1" for the needed
		// count and "3.0.0" for the item id. The per-part dictionary is written even when the
		// result is false because IntensifyWindow has no instance.
		needIntensifyCount = JsonUtil.getInt (intensifyCostList, vo.intensifyLevel + ".0.1");
		intensifyId = JsonUtil.getInt (intensifyCostList, vo.intensifyLevel + ".0.0");
		ownedCount = (int)PackListUtil.getInstance ().getDragInfoVO (intensifyId.ToString (), true).counts;
		PackListUtil.IntensifyDic [part] = (ownedCount >= needIntensifyCount) ? true : false;
		if (ownedCount >= needIntensifyCount && IntensifyWindow.instance != null)
				return true;
		return false;
	}
	
	public static bool IsCanUpgrade(EquipVO vo)
	{
		bool hasMaterials = true;
		if (vo == null)
			return false;
		int useLevel = MoreUtil.getVoById(vo.id).use_lvl;
		int part = ToolUtil.getEquipsPart (vo.id);
		int color = MoreUtil.getVoById(vo.id).color;
		// Use level and color come from the item's config entry, not the VO; below level 20, above
		// 90 or color under 4 is never upgradable.
		if(useLevel < 20 || 
		   useLevel > 90 ||
		   color < 4 )
			return false;
		// Only the first cost row whose equip_lvl equals the use level is checked, and if none
		// matches hasMaterials stays true. The path uses color minus 4 and part minus 1: row 2,
		// color 5, part 3 reads "2.item.1.2".
		for(int i = 0 ; i < upgradeCostList.Count ; i ++)
		{
			if( JsonUtil.getInt( upgradeCostList , i + ".equip_lvl" ) == useLevel )
			{
				List<object> usePart = JsonUtil.getMiniObject(upgradeCostList,
				                                              i + ".item." + (color - 4) + "." + (part - 1)) as List<object>;
				for(int j = 0;j < usePart.Count;j ++)
				{
					if(!ToolUtil.isEnoughMaterial(JsonUtil.getInt(usePart[j],"0") + "",JsonUtil.getInt(usePart[j],"1")))
						hasMaterials = false;
				}
				break;
			}
		}
		PackListUtil.UpgradeDic [part] = hasMaterials;
		if(hasMaterials && UpgradeEquipWindow.instance != null)
			return true;
		return false;
	}
	
	public static bool isCanResolve(EquipVO vo)
	{
		bool canResolve = true;
		// Resolvable means use level 20 to 99 and color 5 or lower.
		if(vo.color > 5 || vo.use_lvl >= 100 || vo.use_lvl < 20)
			canResolve = false;
		return canResolve;
	}
	
	public static bool isCanToOrange(EquipVO vo)
	{
		// The level and color floors come from config entry 13; the item must also be at most
		// level 100 with color below 5.
		return vo.use_lvl >= JsonUtil.getInt(JsonUtil.getMiniObject(IntensifyConfig.getConfig(),"13"),"uprising_lvl") && 
			vo.color >= JsonUtil.getInt(JsonUtil.getMiniObject(IntensifyConfig.getConfig(),"13"),"uprising_color") && 
			vo.use_lvl <= 100 && vo.color < 5;
	}
	
	public static bool isCanInlay(EquipVO vo)
	{
		if (vo == null)
			return false;

		List<object> inlayHoleNum = JsonUtil.getMiniObject(inlayConfig,"insert_hole_num") as List<object>;
		List<object> attrType =  JsonUtil.getMiniObject(inlayConfig,"attr_type") as List<object>;
		
		int len = inlayHoleNum.Count;
		int number = 0;
		int oc = 0;
		int count = 0;
		// number is the holes opened by intensify level minus gems already set: three thresholds
		// met with one gem gives 2.
		for(int i =0;i<len;i++)
		{
			if(vo.intensifyLevel >= JsonUtil.getInt(inlayHoleNum,i + ".0"))
			{
				oc++;
			}
		}

		number = oc - vo.jewel_list.Count;
		List<object> attrType2 = new List<object>();

		// count tallies bag props with the fixed id prefix: with gems set, each gem of another
		// inlay type adds one per prop; with none, each prop adds one.
		Hashtable j = PackListUtil.getInstance().getDataProvides();
		foreach (object ob in j.Values)
		{
			if(ob is PropsVO)
			{
				if((ob as PropsVO).id.Substring(0,4) == "2011")
				{
					if(vo.jewel_list.Count>0)
					{
						for(int i=0;i<vo.jewel_list.Count;i++)
						{
							if(GetInlayType(ob as PropsVO)!= GetInlayType(MoreUtil.getVoById(vo.jewel_list[i].id.ToString())))
							{
								count++;
							}
						}
					}
					else count++;
				}
			}
		}
		return number > 0 && count >0;
	}
	
	/// <summary>
	/// Returns the first element of the first proList entry, or an empty string when proList is
	/// null or empty.
	/// </summary>
	private static string GetInlayType(ToolVO vo)
	{
		if( vo.proList != null)
		{
			int len = vo.proList.Count;
			List<object> list;
			for (int i = 0; i < len; i++)
			{
				list = (vo.proList[i] as List<object>);
				return list[0].ToString() ;
			}
		}
		return "";
	}
	
	public override void dispose(){
		base.dispose();
		if(bodyEquip!=null)
		{
			bodyEquip.dispose();
			bodyEquip = null;
		}
		if(packEquip!=null){
			packEquip.dispose();
			packEquip = null;
		}
		// Resets the static state so the next opening starts with refresh on and no remembered
		// index.
		isRefreshData = true;
		PlayerEquipBase.selectIndex = -1;
	}
	
	
	internal void SetBodyEquipData(object equipData) 
	{
		
		// The component is read from the selected tab, so if that tab is not the worn tab
		// bodyEquip becomes null and the data is dropped.
		GameObject content = tabbed.getPanelByIndex(tabbed.selectedIndex);
		bodyEquip = content.GetComponent<EquipOnBody>();
		if(bodyEquip != null)
			bodyEquip.RefreshData(equipData as List<object>);
		
	}
	
	internal void SetPackEquipData(object equipData) 
	{
		
		GameObject content = tabbed.getPanelByIndex(tabbed.selectedIndex);
		packEquip = content.GetComponent<EquipOnPack>();
		
		if(packEquip != null)
			packEquip.RefreshData(equipData as List<object>);
		
	}
	
	public void UpdateEquip(int type,int index)
	{
		if(type == 1)
		{
			if(bodyEquip != null)
				bodyEquip.UpdateEquip(type,index);
		}else if (type == 2)
		{
			if(packEquip != null)
				packEquip.UpdateEquip(type,index);
		}
	}

	/// <summary>
	/// Rebuilds and reapplies the visible tab's list. With showType 2 the bag tab is at index 0, so
	/// the showType check routes that case to the bag branch.
	/// </summary>
	public void RefreshData()
	{
		selectIndex = tabbed.selectedIndex;
		if (selectIndex == 0 && bodyEquip != null)
		{
			bodyEquip.equipList = bodyEquip.GetEquipOnBody ();
			bodyEquip.RefreshData (bodyEquip.equipList);
		}else if((selectIndex == 1 || showType == 2) && packEquip != null)
		{
			packEquip.equipList = packEquip.GetEquipOnPack ();
			packEquip.RefreshData (packEquip.equipList);
		}
	}
}
