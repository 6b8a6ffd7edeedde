///<summary>
///乾坤宝典选择装备
///</summary>
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// A popup listing pack equipment that can fill a slot: items whose id equals
/// CompoundCenter.ForeverneedEquip and that hold no jewels, minus any item already chosen.
/// </summary>
public class ForeverEquipChoicEquip : SubWindow
{
	DragList dragList;
	protected override void OnStart()
	{
		z = -550;
		InitUI();
	}
	public override void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		base.destroy();

	}

	//***********初始化
	private void InitUI()
	{

		setSize(270, 306);
		abt = LanUtil.getValue(262003);
		updateReaderQ(3450);
		UISprite basebg = UICreate.createUISprite(content, "board2", 135, -77, null);
		basebg.SetDimensions(240, 285);
		Hashtable dataProvides = PackListUtil.getInstance().getDataProvides(1);
		List<object> tempArr = PackListUtil.getInstance().GetEquipOnPack();
		List<object> list = new List<object>();
		// The selectable list is rebuilt from scratch each time the popup opens, so it reflects
		// only the current pack and selection.
		CompoundCenter.nowredCanChoiclist.Clear();
		foreach (object obj in tempArr)
		{
			if (obj is EquipVO)
			{
				EquipVO vo = obj as EquipVO;
				if (vo.id == CompoundCenter.ForeverneedEquip && vo.jewel_list.Count == 0)
				{
					CompoundCenter.nowredCanChoiclist[vo.uuid] = vo; 
				}
			}

		}
		//已经选择的装备
		foreach (string s in CompoundCenter.nowredhaveChoiclist.Keys)
		{
			CompoundCenter.nowredCanChoiclist.Remove(s);
		
		
		}
		//可选择的装备
		foreach (string s in CompoundCenter.nowredCanChoiclist.Keys)
		{
			list.Add(CompoundCenter.nowredCanChoiclist[s]);
		
		}
		dragList = new DragList(content, new Vector4(0, -99, 260, 296),
			                    DragList.Horizontal, "dragList");
		dragList.setCell<ChoicEquipCell1>(100, 260, 1, 1);
		dragList.setLocation(134, 17);
		dragList.setBarVisible(false);
		dragList.dragable(true);
		int dep = getParentDepth() + 1;
		dragList.depth = dep;
		dragList.setListData(list);
		//没任何装备就提示
		if (list.Count == 0)
		{
			UICreate.createLabelType(content,
				                        LanUtil.getValue(""), 
				                        101024, 135, -48, 1, 1, 20);
		}


	}

}
