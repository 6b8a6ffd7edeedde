/*
 * Draws one faction-skill row: a background, a name and level label, the skill icon, a selection
 * frame and a red-dot hint. setData takes a skill id, fetches its FactionSkill from FactionManager
 * and fills the row from the faction JSON data. Clicking a row makes it the shared selection held
 * in FactionManager._FactionSkillCell. The click then asks the open FactionSkillPanel to redraw,
 * and that redraw calls checkred on every row.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class FactionSkillCell : DragListCell {
	private  UILabel nameLabel;
	private   UIAtlasImage boadSprite;
	private  int id;
	public FactionSkill FactionSkillData;
	public UISprite Selected;
	private UIAtlasImage Skillicon;
	private UISprite tipsIcon;
	protected override void createChildren()
	{
		base.transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren ();
		boadSprite = UICreate.createUIAtlasImage (
			this.gameObject,
			UrlManager.ModuleAtlasPath("Intensify","qianghua_frame"),
			0,0,
			370,
			110
		);
		boadSprite.setDepth(1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";

		nameLabel = UICreate.createLabelType(
			this.gameObject,
			"",
			101026,
			-40,2,
			1,1,
			20
		);

		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;

		Selected = UICreate.createUISprite (this.gameObject, "frame_xuanzhong", 0, 0, null, null);
		Selected.SetDimensions (365, 105);
		Selected.gameObject.SetActive (false);

		Skillicon = UICreate.createUIAtlasImage (
			this.gameObject,
			UrlManager.ModuleAtlasPath("skill","411100004"),
			-130,2,
			75,
			75
		);
		Skillicon.setDepth(2);

		tipsIcon = UICreate.createUISprite(this.gameObject, "hongdian", 130, 40, null, null);
		tipsIcon.depth = 3;
		tipsIcon.gameObject.SetActive(false);
	}

	public void onAllClick(GameObject go)
	{
		// Only one cell is selected at a time because the selection lives in FactionManager. A
		// click on a new cell hides the old cell's frame before marking itself, while a click on
		// the selected cell only refreshes the panel.
		if(FactionManager.GetInstance()._FactionSkillCell == null)
		{
			FactionManager.GetInstance()._FactionSkillCell = this;
			FactionManager.GetInstance()._FactionSkillCell.Selected.gameObject.SetActive(true);
		}
		else
		{
			if(FactionManager.GetInstance()._FactionSkillCell != this)
			{
				FactionManager.GetInstance()._FactionSkillCell.Selected.gameObject.SetActive(false);
				FactionManager.GetInstance()._FactionSkillCell = this;
				FactionManager.GetInstance()._FactionSkillCell.Selected.gameObject.SetActive(true);
			}
		}
		if(FactionSkillPanel._instance != null)
		{
			FactionSkillPanel._instance.showdata();
		}
	}

	protected override void setData(object v)
	{
		// The list data are skill ids; FactionSkillPanel passes 1, 2 and 3, and the value must
		// print as an integer or int.Parse throws.
		id = int.Parse (v.ToString ());
		FactionSkillData = FactionManager.GetInstance ().GetFactionSkillbyid (id);
		initData ();
	}

	private void initData()
	{
		if (FactionSkillData == null) {
			return;
		}
		// Level 0 or below uses the grey colour code and text 108199. Higher levels use another
		// colour code and print the level number before text 108200.
		if (FactionSkillData.level <= 0) {
			nameLabel.text = "[828282]" + JsonUtil.getString (FactionManager.GetInstance ().GetFactionData (), id.ToString () + ".name") + "   " + LanUtil.getValue(108199);
		}
		else
		{
			nameLabel.text = "[3c646e]"+JsonUtil.getString (FactionManager.GetInstance ().GetFactionData (), id.ToString () + ".name") + "   " + FactionSkillData.level+LanUtil.getValue(108200);
		}

		Skillicon.Url = UrlManager.ModuleAtlasPath("skill",
			JsonUtil.getString (FactionManager.GetInstance ().GetFactionData (), id.ToString () + ".iconid"));

		// The skill 1 cell selects itself when filled, so the panel opens with a skill already
		// shown.
		if (id == 1) {
			onAllClick(gameObject);
		}

		checkred ();
	}

	public void checkred()
	{
		if(tipsIcon == null)
		{
			return;
		}
		tipsIcon.gameObject.SetActive(false);

		// basicattribute holds one row per level; the row at the current level describes the next
		// upgrade, and item 1 of that row is the contribution cost. Example: at level 2 with
		// banggong 500 and row 2 costing 400, the red dot is shown. At a level equal to or past
		// the row count, nothing is shown.
		var database = JsonUtil.getMiniObject(FactionManager.GetInstance().GetFactionData(), FactionSkillData.skillId.ToString() + ".basicattribute");
		var listx = database as List<object>;
		if (FactionSkillData.level >= listx.Count)
		{
			return;
		}
		var data2 = listx[FactionSkillData.level] as List<object>;
		if(FactionManager.GetInstance()._FactionMemberEx.banggong >= float.Parse(data2[1].ToString()))
		{
			tipsIcon.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Re-reads the skill and relabels the row without colour codes. It then reselects this cell,
	/// which also redraws the panel.
	/// </summary>
	public void UpdateShoweData()
	{
		FactionSkillData = FactionManager.GetInstance ().GetFactionSkillbyid (id);
		if (FactionSkillData == null) {
			return;
		}

		if (FactionSkillData.level <= 0) 
		{
			nameLabel.text = "" + JsonUtil.getString (FactionManager.GetInstance ().GetFactionData (), id.ToString () + ".name") + "   " + LanUtil.getValue(108201);
		}
		else
		{
			nameLabel.text = ""+JsonUtil.getString (FactionManager.GetInstance ().GetFactionData (), id.ToString () + ".name") + "   " + FactionSkillData.level+LanUtil.getValue(108202);
		}
		onAllClick(gameObject);
	}

	public override void clean()
	{
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean();
	}

}
