/*
 * Lists the pack equipment that can be picked as compound material, and defines the row cell for
 * that list. InitUI filters the pack's equipment against the grade, star, colour and career held
 * in CompoundCenter, so those values must be set before the window starts. It keeps the matches in
 * CompoundCenter.nowredCanChoiclist by uuid, drops any already in nowredhaveChoiclist, and shows
 * the rest in a horizontal DragList of ChoicEquipCell1. Clicking a cell records that equipment as
 * chosen and sends "showsue", which EquipCompoundMediator routes to the window's Initsueshow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ChoicEquipCell1 : DragListCell
{
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel scoreLabel;
	private UISprite boadSprite;
	private ToolImage icon;
	private object data;
	private EquipVO Equipdata;
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUISprite(gameObject, "board6", 0, 0);
		boadSprite.GetComponent<UISprite>().SetDimensions(255, 98, 1);
		boadSprite.name = "itemBg";
		nameLabel = UICreate.createLabelType(gameObject, "", 101024, -5, -5, 1, 1, 20);
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		nameLabel.transform.localPosition = new Vector3(36f, 2f, 0f);
		icon = UICreate.createGameObject(gameObject, -85, 0, 0).AddComponent<ToolImage>();
		icon.setPackImageDepth(2);
		icon.setSize(60, 60);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
	}
	private void onAllClick(GameObject go)
	{
		// The shared image needs at least one child, and that child is renamed to the chosen uuid.
		GameObject firstChild = CompoundCenter.nowredEquipToolImage.transform.GetChild(0).gameObject;
		firstChild.name = Equipdata.uuid;
		firstChild.SetActive(true);
		CompoundCenter.nowredEquipToolImage.Value = Equipdata;
		CompoundCenter.nowredEquipToolImage.gameObject.SetActive(true);
		// Keying by uuid means picking the same equipment twice overwrites one entry, and the next
		// InitUI drops it from the choices.
		CompoundCenter.nowredhaveChoiclist[Equipdata.uuid] = Equipdata;
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipCompoundChoiceEquip"));
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ForeverEquipChoicEquip"));
		AppFacade.getInstance().SendNotification("showsue");
	}
	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	private void initData()
	{
		// setData expects an EquipVO, because a value of any other type leaves Equipdata null.
		Equipdata = (data as EquipVO);
		icon.Value = Equipdata;
		// The colour tag from the item's colour is prefixed so the name is drawn in its quality
		// colour.
		nameLabel.text = SuitManager.GetInstance().GetNameColor(ToolUtil.getItemColor(Equipdata.id)) + Equipdata.name;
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
public class EquipCompoundChoiceEquip : SubWindow
{
	private DragList dragList;
	protected override void OnStart()
	{
		this.z = -550;
		InitUI();
	}
	public override void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		base.destroy();
	}
	private void InitUI()
	{
		this.setSize(270, 306);
		this.abt = LanUtil.getValue(262003);
		this.updateReaderQ(3450);
		UISprite board = UICreate.createUISprite(this.content, "board2", 135f, -77f, null, null);
		board.SetDimensions(240, 285);
		Hashtable dataProvides = PackListUtil.getInstance().getDataProvides(1);
		List<object> equipOnPack = PackListUtil.getInstance().GetEquipOnPack();
		List<object> choosableEquips = new List<object>();
		// Clearing first stops entries from an earlier opening with other filter values from
		// surviving.
		CompoundCenter.nowredCanChoiclist.Clear();
		foreach (object packItem in equipOnPack)
		{
			if (packItem is EquipVO)
			{
				EquipVO equipVO = packItem as EquipVO;
				int equipsPart = ToolUtil.getEquipsPart(equipVO.id);
				// The wing, cuff, necklace, both ring parts and foot are always excluded, so a
				// ring of matching grade, star, colour and career is still left out.
				if (equipsPart != ToolUtil.PART_WING && equipsPart != ToolUtil.PART_CUFF && equipsPart != ToolUtil.PART_NECKLACE && equipsPart != ToolUtil.PART_RING1 && equipsPart != ToolUtil.PART_RING2 && ToolUtil.getEquipsquality(equipVO.id) == CompoundCenter.nowgrada && equipVO.star == CompoundCenter.nowstar && equipVO.color == CompoundCenter.nowcolor && ToolUtil.getItemCareer(equipVO.id) == CompoundCenter.nowocc && equipsPart != ToolUtil.PART_FOOT)
				{
					CompoundCenter.nowredCanChoiclist[equipVO.uuid] = equipVO;
				}
			}
		}
		// Equipment already placed in a slot is removed so it cannot be offered again.
		foreach (string uuid in CompoundCenter.nowredhaveChoiclist.Keys)
		{
			CompoundCenter.nowredCanChoiclist.Remove(uuid);
		}
		// The list order follows the key order of nowredCanChoiclist.
		foreach (string uuid in CompoundCenter.nowredCanChoiclist.Keys)
		{
			choosableEquips.Add(CompoundCenter.nowredCanChoiclist[uuid]);
		}
		this.dragList = new DragList(this.content, new Vector4(0f, -99f, 260f, 296f), DragList.Horizontal, "dragList");
		this.dragList.setCell<ChoicEquipCell1>(100, 260, 1, 1, 0f, 0);
		this.dragList.setLocation(134, 17, 0);
		this.dragList.setBarVisible(false);
		this.dragList.dragable(true);
		// One above the parent depth draws the list over the window.
		this.dragList.depth = this.getParentDepth() + 1;
		this.dragList.setListData(choosableEquips);
		// With no candidates, a label is created in place of the empty list.
		if (choosableEquips.Count == 0)
		{
			UICreate.createLabelType(this.content, LanUtil.getValue(""), 101024, 135, -48, 1, 1, 20);
		}
	}
}
