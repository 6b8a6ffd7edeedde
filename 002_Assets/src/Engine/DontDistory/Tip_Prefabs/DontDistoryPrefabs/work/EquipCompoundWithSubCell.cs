/*
 * A suit entry in the left list that expands into sub-item rows when clicked. The open cell is
 * shared through CompoundCenter.nowEquipCompoundWithSubCell, and each click collapses the previous
 * cell first, so at most one is open. Opening or closing sends CLICK_CompoundMAINTYPE so the
 * window can shift the cells below. Closing the open cell also clears the sub item and sends
 * GetCompoundInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*我的装备合成cell */

public class EquipCompoundWithSubCell : DragListCell
{

	private UILabel indexLabel;

	private UILabel nameLabel;
	UILabel scoreLabel;

	private UISprite boadSprite;

	private List<EquipCompoundSubItem> subItemList;

	private List<object> subDataList;

	private EquipCompoundSubItem subItem;

	private UIPanel subParent;

	private object data;

	public string namedata;
	private UISprite stateIcon;

	protected override void createChildren()
	{
		transform.localScale=	Vector3.one;
		onClick = onAllClick;
		base.createChildren();

		subItemList = new List<EquipCompoundSubItem>();

		boadSprite= UICreate.createUISprite(gameObject,"btn8",0,0,null);
		boadSprite.SetDimensions(235,75);
		boadSprite.name="itemBg";
		stateIcon = UICreate.createUISprite(boadSprite.gameObject,"btnsmall_up1", 60, 0, null);
		stateIcon.transform.localEulerAngles = new Vector3(0, 0, 180);
		nameLabel= UICreate.createLabel(gameObject,"",0,0,200,30,24);
		nameLabel.pivot=UIWidget.Pivot.Center;
		nameLabel.effectStyle=UILabel.Effect.None;
		nameLabel.transform.localPosition=new Vector3(-30,0,0);
		nameLabel.name="nameLabel";
		nameLabel.depth=2;

		subParent = UICreate.createGameObject(gameObject, 0, -65, 0).AddComponent<UIPanel>();
		subParent.name = "subParent";
		subParent.depth = PopupUtil.getNewDepth();
		subParent.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
		subParent.baseClipRegion = new Vector4(0, -437, 304, 1074);

	}


	/// <summary>
	/// Order matters here: the previous cell collapses while it is still stored as current, so the
	/// window's name lookup shifts the cells below it. Only then is the new cell stored. Clicking
	/// the open cell again stores null instead.
	/// </summary>
	private void onAllClick(GameObject go)
	{
		if (CompoundCenter.nowEquipCompoundWithSubCell == null)
		{
			CompoundCenter.nowEquipCompoundWithSubCell = this;

		}
		else
		{
			CompoundCenter.nowEquipCompoundWithSubCell.selected(false);
			CompoundCenter.nowEquipCompoundWithSubCell.resetSelecte(false);
			if (CompoundCenter.nowEquipCompoundWithSubCell != this)
			{
				CompoundCenter.nowEquipCompoundWithSubCell = this;

			}
			else
			{
				CompoundCenter.nowEquipCompoundWithSubCell = null;
			}

		}

		if (CompoundCenter.nowEquipCompoundWithSubCell != null)
		{
			CompoundCenter.nowEquipCompoundWithSubCell.resetSelecte(true);
			CompoundCenter.nowEquipCompoundWithSubCell.selected(true);
		}
		else
		{
			CompoundCenter.nowEquipCompoundSubItem = null;
			AppFacade.getInstance().SendNotification("GetCompoundInfo");
		}
	}

	public void selected(bool s)
	{
		Hashtable data = new Hashtable();
		data.Add("select", s ? 1 : 0);
		// count is the number of level-allowed sub items, which matches the 75-unit rows that
		// CreateSubTypeBtn lays out.
		data.Add("count", subDataList.Count);
		AppFacade.getInstance().SendNotification("CLICK_CompoundMAINTYPE", data);

		if (s)
		{
			CreateSubTypeBtn();
		}
		else
		{
			// Collapsing cleans every sub item and empties the list, so the next expansion
			// rebuilds the rows from scratch.
			for (int i = subItemList.Count,j=0; j < i; j++)
			{
				subItemList[j].Clean();
				subItemList[j]=null;
			}
			subItemList.Clear ();
		}
	}

	protected override void setData(object v)
	{
		data = v;
		initData();
	}

	private void initData()
	{
		// The GameObject takes the config key as its name, and the window matches cells by this
		// name.
		name = data.ToString();

		namedata =  JsonUtil.getString(CompoundConfig.getConfig(), data + ".name");
		nameLabel.text = "[3C646E]" + namedata;
		List<object> obj = (JsonUtil.getMiniObject(CompoundConfig.getConfig(), data + ".allChildren")) as List<object>;
		subDataList = new List<object>();
		// Applies the same level filter as the window: sub items whose "opedlevel" is above the
		// player's level are left out.
		for (int i=0; i<obj.Count; i++)
		{
			if (PlayerData.getInstance().data.level >= JsonUtil.getInt(CompoundConfig.getConfig(), obj[i] + ".opedlevel"))
			{
				subDataList.Add(obj[i]);
			}
		}

	}

	public void resetSelecte(bool light)
	{
		stateIcon.transform.localEulerAngles = light ? Vector3.zero : new Vector3(0, 0, 180);
	}

	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}

	private void CreateSubTypeBtn()
	{
		for (int i = subDataList.Count, j = 0; j < i; j++)
		{
			// Rows are placed at y = -j × 75: row 0 at 0, row 1 at -75, row 2 at -150.
			subItem = UICreate.create<EquipCompoundSubItem>(subParent.gameObject, 0, -j * 75, 0);
			subItem.name = subDataList[j].ToString();
			subItem.SetData(1,subDataList[j]);
			subItemList.Add(subItem);

		}
	}

}
