/*
 * Shows a donation window listing the bag equipment that can be donated, in a grid six cells wide.
 * InitUI and Retsetlistdata run the same filter and padding. InitUI also builds the window, and
 * Retsetlistdata only refreshes the list data. The static _instance points to the open window from
 * InitUI until destroy. Closing the window reopens FactionBagPanel.
 */
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class FactionDonatePanel : SubWindow
{
	private Dictionary<string, object> ItemData;

	private DragList dragList;

	public static FactionDonatePanel _instance;

	protected override void OnStart()
	{
		// The z offset and the render queue raised by 50 keep this sub-window above the bag panel
		// it opens from.
		z = -550;
		InitUI();
	}

	public override void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBagPanel"));
		_instance = null;
		base.destroy();
	}

	private void InitUI()
	{
		_instance = this;
		setSize(538, 350);
		abt = LanUtil.getValue(108142);
		updateReaderQ(currentRenderQ + 50);
		UISprite listBg = UICreate.createUISprite(content, "board2", 270f, -68f);
		listBg.SetDimensions(528, 268);
		listBg.depth = 0;
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(LanUtil.getValue(310347)), 107020, 234, -293, 1, 1, 20);
		UICreate.createLabelType(base.gameObject, LanUtil.getValue(LanUtil.getValue(310348)), 107020, 250, -324, 1, 1, 20);
		List<object> list = new List<object>();
		Hashtable dataProvides = PackListUtil.getInstance().getDataProvides(1);
		foreach (object value in dataProvides.Values)
		{
			if (!(value is ToolVO))
			{
				continue;
			}
			ToolVO toolVO = value as ToolVO;
			EquipVO equipVO = value as EquipVO;
			int equipsPart = ToolUtil.getEquipsPart(toolVO.id);
			// An entry is kept only if all of these hold: the sixth character of its id parses to
			// 3 or higher, its part isn't wing, cuff, necklace, either ring or foot, it has no
			// jewels, its bind flag is 0, and its star value is above zero.
			if (int.Parse(toolVO.id.Substring(5, 1)) >= 3 && equipsPart != ToolUtil.PART_WING && equipsPart != ToolUtil.PART_CUFF && equipsPart != ToolUtil.PART_NECKLACE && equipsPart != ToolUtil.PART_RING1 && equipsPart != ToolUtil.PART_RING2 && equipVO.jewel_list.Count == 0 && equipVO.bind == 0 && equipsPart != ToolUtil.PART_FOOT && equipVO.star > 0)
			{
				list.Add(toolVO);
			}
		}
		// Pads the list with 0 entries. A short list grows to 18 entries, three rows of six; a
		// longer one grows to a multiple of 6. For example, 5 items get 13 pads and end at 18, and
		// 20 items get 4 pads (20 % 6 = 2) and end at 24.
		int num;
		if (list.Count < 18)
		{
			num = 18 - list.Count;
			for (int i = 0; i < num; i++)
			{
				list.Add(0);
			}
		}
		else
		{
			num = list.Count % 6;
			if (num != 0)
			{
				for (int j = 0; j < 6 - num; j++)
				{
					list.Add(0);
				}
			}
		}
		dragList = new DragList(content, new Vector4(208f, -88f, 528f, 260f), DragList.Horizontal, "dragList");
		dragList.setCell<FactionDonateCell>(88, 88, 6, 6);
		dragList.setLocation(61, 22);
		dragList.setBarVisible(false);
		dragList.depth = getParentDepth() + 1;
		dragList.dragable(true);
		dragList.setListData(list);
	}

	/// <summary>
	/// Rebuilds the list with the same filter and padding as InitUI, then replaces the data of the
	/// grid that InitUI created, so InitUI must already have run.
	/// </summary>
	public void Retsetlistdata()
	{
		List<object> list = new List<object>();
		Hashtable dataProvides = PackListUtil.getInstance().getDataProvides(1);
		foreach (object value in dataProvides.Values)
		{
			if (!(value is ToolVO))
			{
				continue;
			}
			ToolVO toolVO = value as ToolVO;
			EquipVO equipVO = value as EquipVO;
			int equipsPart = ToolUtil.getEquipsPart(toolVO.id);
			if (int.Parse(toolVO.id.Substring(5, 1)) >= 3 && equipsPart != ToolUtil.PART_WING && equipsPart != ToolUtil.PART_CUFF && equipsPart != ToolUtil.PART_NECKLACE && equipsPart != ToolUtil.PART_RING1 && equipsPart != ToolUtil.PART_RING2 && equipVO.jewel_list.Count == 0 && equipVO.bind == 0 && equipsPart != ToolUtil.PART_FOOT && equipVO.star > 0)
			{
				list.Add(toolVO);
			}
		}
		int num;
		if (list.Count < 18)
		{
			num = 18 - list.Count;
			for (int i = 0; i < num; i++)
			{
				list.Add(0);
			}
		}
		else
		{
			num = list.Count % 6;
			if (num != 0)
			{
				for (int j = 0; j < 6 - num; j++)
				{
					list.Add(0);
				}
			}
		}
		dragList.setListData(list);
	}
}
