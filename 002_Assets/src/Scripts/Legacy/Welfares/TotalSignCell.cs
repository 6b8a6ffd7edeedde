/*
 * Renders one cumulative sign-in reward row in a drag list. createChildren builds the frame,
 * reward icon, labels and completion mark once. setData hands each row's day count to initData,
 * which looks the reward up in the welfare config cached by WelfareManager. initData then compares
 * the day with the signed-day count in WelfareManager.signInInfo.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 累计签到cell
/// </summary>
public class TotalSignCell : DragListCell
{
	private UILabel indexLabel;

	private UILabel nameLabel;

	private UISprite Finishstate;

	private UIAtlasImage boadSprite;

	//奖励图标
	private ToolImage icon = null;

	private System.Object data;


	protected override void createChildren()
	{
		this.transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 275, 100);
		boadSprite.setDepth(1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";
		nameLabel = UICreate.createLabelType(gameObject, "", 101020, -38, 16, 1, 1, 20);
		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;

		icon = UICreate.createGameObject(gameObject, -88, 0, 0).AddComponent<ToolImage>();
		icon.setPackImageDepth(2);
		icon.cellType = PackConfig.cellClickType.DEFAULT;

		indexLabel = UICreate.createLabelType(gameObject, "", 124022, -33, 23, 1, 1, 20);
		indexLabel.pivot = UIWidget.Pivot.Left;

		nameLabel = UICreate.createLabelType(gameObject, "", 127020, -33, -10, 1, 1, 20);
		nameLabel.pivot = UIWidget.Pivot.Left;
		// The completion mark starts hidden; initData switches it on per row.
		Finishstate = UICreate.createUISprite(gameObject, "fuli_dui", 100, -10);
		Finishstate.gameObject.SetActive(false);
		Finishstate.depth = 5;


	}

	public void onAllClick(GameObject go)
	{
	}

	protected override void setData(System.Object v)
	{
		data = v;
		initData();
	}

	private void initData()
	{
		// The row's data is a day count, and its string form is used twice. It builds the config
		// key (7 gives "signIn.totalDay.7") and is parsed again for the completion check, so it
		// must be a whole number.
		var DatyCount = data.ToString();
		ToolVO configVO;
		List<object> iconlist;
		if (DatyCount != "28")
		{
			// An ordinary day's entry is a two-item list: item id first, then item count.
			iconlist = JsonUtil.getMiniObject(WelfareManager.GetInstance().GetWelfareManagerconfig(), "signIn.totalDay." + DatyCount) as List<object>;
			if (iconlist != null)
			{
				configVO = MoreUtil.getVoById(iconlist[0].ToString());
				icon.Value = configVO;
				icon.counts = int.Parse(iconlist[1].ToString());
				nameLabel.text = configVO.name;
			}
		}
		else
		{
			iconlist = JsonUtil.getMiniObject(WelfareManager.GetInstance().GetWelfareManagerconfig(), "signIn.totalDay." + DatyCount) as List<object>;
			if (iconlist != null)
			{
				// Day 28 instead holds one list per career, picked by career - 1, so career 1
				// reads entry 0. Inside it, entry 1 is used when signInIndex.index is above 1,
				// else entry 0, and no count is set.
				var TempList = iconlist[PlayerData.getInstance().data.career - 1] as List<object>;
				if (WelfareManager.GetInstance().signInInfo.index > 1)
				{
					configVO = MoreUtil.getVoById(TempList[1].ToString());
				}
				else
				{
					configVO = MoreUtil.getVoById(TempList[0].ToString());
				}

				icon.Value = configVO;
				nameLabel.text = configVO.name;
			}
		}

		indexLabel.text = DatyCount + LanUtil.getValue(267042);

		// A row is marked done once signed days reach it: with sDay 10, rows 1 to 10 show the mark
		// and row 11 hides it.
		if (WelfareManager.GetInstance().signInInfo.sDay >= int.Parse(DatyCount))
		{
			Finishstate.gameObject.SetActive(true);
		}
		else
		{
			Finishstate.gameObject.SetActive(false);
		}
	}

	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}
}
