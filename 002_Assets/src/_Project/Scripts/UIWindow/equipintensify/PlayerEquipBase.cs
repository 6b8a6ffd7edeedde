/*
 * Shared tab logic for the equipment panels: each tab owns a horizontal DragList of EquipListCell
 * rows and a no-data label, builds its row list from worn or bagged equipment filtered by the
 * current PlayerEquipPanel.type, and updates one row in place when an item changes. The selected
 * row and index are static, so every tab shares them. GetEquipOnBody and GetEquipOnPack both
 * refill the same equipList field, broadcast it as SendEquipList and return it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PlayerEquipBase : MonoBehaviour , ITabbed {
	public DragList dragList;
	protected UILabel noDataLabel;
	public static EquipListCell selectCell;
	public List<object> equipList = new List<object>();
	public static int selectIndex = -1;
	
	void Start() {
		transform.localScale = Vector3.one;
		OnStart();
	}
	
	
	public virtual void OnStart()
	{
		// The null checks keep the list and label from being built twice if OnStart runs again.
		if(dragList == null){
			dragList = new DragList(this.gameObject,new Vector4(80,-150,280,404),DragList.Horizontal,"dragList");
			dragList.setCell<EquipListCell>(100,270, 1, 1, 82f);
			dragList.setLocation(55,-67,-2);
			dragList.setBarVisible(false);
			dragList.depth = PopupUtil.getNewDepth();

		}
		if(noDataLabel == null){
			noDataLabel = UICreate.createBlackLabel(this.gameObject, LanUtil.getValue("100568"),17,-210,100,30,20);
			noDataLabel.fontSize = 24;
			noDataLabel.name = "noDataLabel";
			noDataLabel.gameObject.SetActive(false);
			noDataLabel.depth = PopupUtil.getNewDepth();
		}
	}
	
	
	/// <summary>
	/// True only for a different object with the same part and career; both arguments must be
	/// non-null.
	/// </summary>
	public bool isCanPut(EquipVO left,EquipVO right)
	{
		if(right != left && right.part == left.part &&
		   right.career == left.career)
			return true;
		else
			return false;
	}
	
	/// <summary>
	/// Only Inherit mode filters. With a base item chosen, an item shows if it fits that base and
	/// is not the item already picked to inherit; with no base, it shows if it has intensify level
	/// or luck of 1 or more, or has been washed.
	/// </summary>
	public bool isCanInheritShow(EquipVO vo)
	{
		bool canShow = true;
		if(PlayerEquipPanel.type == HandleType.Inherit)
		{
			if(EquipInheritWindow.baseVo != null)
			{
				if(EquipInheritWindow.inheritVo == null) 
					canShow = isCanPut(EquipInheritWindow.baseVo,vo);
				else
					canShow = isCanPut(EquipInheritWindow.baseVo,vo) && !( EquipInheritWindow.inheritVo == vo);
			}else 
				canShow = !(vo.intensifyLevel < 1 && vo.luckValue<1) || vo.isWashed();
		}
		return canShow;
	}
	
	
	/// <summary>
	/// Only Quenching mode filters: use level 10 is rejected and 11 passes.
	/// </summary>
	public bool isCanQuenching(EquipVO vo)
	{
		bool canQuench = true;
		if(PlayerEquipPanel.type == HandleType.Quenching)
		{
			canQuench= vo.use_lvl > 10;
		}
		return canQuench;
	}
	
	public virtual void init()
	{
		
	}
	
	public virtual void dispose()
	{
		if(dragList != null) {
			dragList.dispose();
			dragList = null;
		}
	}
	
	/// <summary>
	/// Finds the row whose item has this pack type and index and swaps in fresh data: type 1 reads
	/// the worn item by slot from PlayerInfoUtil.equipList, type 2 searches the bag list for the
	/// same index. If nothing fresh is found, the row keeps its old data.
	/// </summary>
	public virtual void UpdateEquip(int type,int index)
	{
		if(dragList == null) return;
		
		int len = dragList.getTileList.cellList.Count;
		EquipListData vo;
		for(int i = 0; i<len;i++){
			vo = dragList.getTileList.cellList[i].data as EquipListData;
			if(vo.equipVo.packType == type && vo.equipVo.index == index)
			{
				if (type == 1)
				{
					if(PlayerInfoUtil.equipList.ContainsKey(index))
					{
						EquipVO equip = PlayerInfoUtil.equipList[index];
						
						vo.equipVo = equip ;
						dragList.getTileList.cellList[i].setValue(vo);
					}
				}
				else if (type == 2)
				{
					List<object> equipList = PackListUtil.getInstance().GetEquipOnPack();
					
					for(int j=equipList.Count ,e = 0; e < j ; e++)
					{
						if((equipList[e] as ToolVO).index == index)
						{
							vo.equipVo = equipList[e]as EquipVO;
							dragList.getTileList.cellList[i].setValue(vo);
							break;
						}
					}
				}
			}
		}
		
	}
	
	public List<object> GetEquipOnBody()
	{
		equipList.Clear();
		// Worn equipment is looked up by slot numbers 1 through 12; empty slots are skipped.
		for(int i =1;i<=12;i++)
		{
			if(PlayerInfoUtil.equipList.ContainsKey(i)){
				//判断是否可以继承
				//判断是否可以提升
				//判断是否可以提升到橙色
				//判断是否可以洗练
				if(!isCanInheritShow(PlayerInfoUtil.equipList[i])) continue;
				if(PlayerEquipPanel.type == HandleType.Upgrade && !UpgradeEquipWindow.isCanUpgrade(PlayerInfoUtil.equipList[i])) continue;
				if(PlayerEquipPanel.type == HandleType.ToOrange && !PlayerEquipPanel.isCanToOrange(PlayerInfoUtil.equipList[i])) continue;
				if(PlayerEquipPanel.type == HandleType.Wash && !EquipWashWindow.isCanWash(PlayerInfoUtil.equipList[i])) continue;
				
				EquipListData vo = new EquipListData();
				vo.equipVo = PlayerInfoUtil.equipList[i];
				vo.type = PlayerEquipPanel.type;
				equipList.Add(vo);
			}
		}
		AppFacade.getInstance().SendNotification("SendEquipList", equipList);
		return equipList;
	}
	
	public List<object> GetEquipOnPack(){
		equipList.Clear();
		List<object> backList = PackListUtil.getInstance().GetEquipOnPack();
		
		for(int i=0,len = backList.Count; i<len;i++){
			if(!isCanInheritShow(backList[i] as EquipVO)) continue;
			if(PlayerEquipPanel.type == HandleType.Upgrade && !UpgradeEquipWindow.isCanUpgrade(backList[i] as EquipVO)) continue;
			if(PlayerEquipPanel.type == HandleType.ToOrange && !PlayerEquipPanel.isCanToOrange(backList[i] as EquipVO)) continue;
			if(PlayerEquipPanel.type == HandleType.Wash && !EquipWashWindow.isCanWash(backList[i] as EquipVO)) continue;
			// While the EquipResolve guide is running, bag items under use level 20 are left out.
			if(PlayerEquipPanel.type == HandleType.Resolve && NewBieUtil.IsGuiding ("EquipResolve"))
				if((backList[i] as EquipVO).use_lvl < 20) continue;
			EquipListData vo = new EquipListData();
			vo.equipVo = backList[i] as EquipVO;
			vo.type = PlayerEquipPanel.type;
			equipList.Add(vo);
		}
		AppFacade.getInstance().SendNotification("SendEquipList", equipList);
		return equipList;
	}
	
	public virtual void RefreshData(List<object> voList)
	{
		// In Resolve mode the list is first given an empty list and then the new data.
		equipList = voList;
		if (PlayerEquipPanel.type == HandleType.Resolve && dragList != null)
			dragList.setListData (new List<object> ());
		if(dragList != null)
			dragList.setListData(voList);
		// The no-data label changes only in ToOrange mode, where a null or empty list shows it.
		if (PlayerEquipPanel.type == HandleType.ToOrange)
			noDataLabel.gameObject.SetActive (voList == null || voList.Count <= 0);
	}
	
	public bool isCreated()
	{
		return true;
	}
	
	public virtual string getTitle()
	{
		return "";
	}
	
	public virtual string getEnglishTitle()
	{
		return "";
	}
}
