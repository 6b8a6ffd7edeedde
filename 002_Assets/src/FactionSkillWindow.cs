/*
 * Shows every legion skill found in FactionUtil.skillConfig as a cell and fills in each one's
 * level once the server answers. OnStart loads the "factionSkill" config if no earlier code has,
 * builds one FactionSkillItemVO per skill id, and then sends "sFactionSkill". The reply comes
 * through FactionSkillMediator into returnSkills or returnUpgradeSkills, and those push each level
 * to the cell with the same id. Cells that set up later ask for their level through
 * returnInitItem. A clicked cell comes back through returnClickSkill, which fills the three detail
 * labels. The window is a lazily built singleton that destroy clears.
 */
using AssemblyCSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 帮会技能: the legion's skills (FactionUtil.skillConfig, by id then level) with their levels from the server,
/// the clicked one's effects. The levels come as a Hashtable of skill id to level.
/// </summary>
public class FactionSkillWindow : Window
{
	/// <summary>
	/// Built on demand by getInstance and set back to null in destroy, so the next getInstance
	/// builds a fresh window and mediator.
	/// </summary>
	private static FactionSkillWindow instance;

	private FactionSkillMediator mediator;

	private DragList dragList;

	/// <summary>
	/// Starts empty, so a returnInitItem that arrives before any server reply finds no key and
	/// leaves the cell untouched.
	/// </summary>
	private Hashtable levels = new Hashtable();

	private UILabel skillNameText;

	private UILabel currDescText;

	private UILabel nextDescText;

	public static FactionSkillWindow getInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<FactionSkillWindow>();
			go.name = "FactionSkillWindow";
		}
		return instance;
	}

	/// <summary>How many skills the list has.</summary>
	public int length
	{
		get { return this.dragList == null ? 0 : this.dragList.list.cellList.Count; }
	}

	public void callShow()
	{
		this.show();
		base.gameObject.SetActive(true);
	}

	protected override void OnStart()
	{
		// The mediator is registered before "sFactionSkill" is sent, so the "rFactionSkill" reply
		// has a listener to reach this view.
		this.mediator = new FactionSkillMediator(this);
		AppFacade.getInstance().RegisterMediator(this.mediator);
		setSize(1000, 570);
		// skillConfig is a shared static, so this config is parsed only once.
		if (FactionUtil.skillConfig == null)
		{
			FactionUtil.skillConfig = ConfigManager.getInstance().getMiniJson("factionSkill") as Dictionary<string, object>;
		}
		this.dragList = new DragList(this.content, new Vector4(185f, -171f, 600f, 400f), DragList.Horizontal, "dragList");
		this.dragList.setCell<FactionSkillListItem>(150, 300, 2, 1, 0, 0);
		this.dragList.setLocation(58, -7, 0);
		this.dragList.isHorizontalPage = false;
		this.dragList.depth = getParentDepth() + 1;
		this.skillNameText = UICreate.createLabel(this.content, "", 700, -20, 260, 30, 24);
		this.currDescText = UICreate.createLabel(this.content, "", 700, -80, 260, 120, 20);
		this.nextDescText = UICreate.createLabel(this.content, "", 700, -220, 260, 120, 20);

		List<object> list = new List<object>();
		if (FactionUtil.skillConfig != null)
		{
			// Only the id and name are set here; the cost, level and texts are filled per cell by
			// FactionSkillListItem.updateData.
			foreach (string id in FactionUtil.skillConfig.Keys)
			{
				FactionSkillItemVO vo = new FactionSkillItemVO();
				vo.id = id;
				vo.name = JsonUtil.getString(FactionUtil.skillConfig, id + ".name");
				list.Add(vo);
			}
		}
		this.dragList.setListData(list);
		// The request is sent after setListData, so cells can already exist when the levels come
		// back.
		AppFacade.getInstance().SendNotification("sFactionSkill");
	}

	/// <summary>The skills' levels (skill id to level).</summary>
	public void returnSkills(Hashtable skills)
	{
		this.levels = skills;
		this.updateItems(false);
	}

	/// <summary>The levels after a skill was learnt.</summary>
	public void returnUpgradeSkills(Hashtable skills)
	{
		this.levels = skills;
		this.updateItems(true);
	}

	/// <summary>A cell got its skill: it gets the skill's level when the levels are in.</summary>
	public void returnInitItem(string id)
	{
		FactionSkillListItem item = this.getItem(id);
		if (item != null && this.levels.ContainsKey(id))
		{
			// isSetData is false so setData does not run again; setData would resend
			// "initFactionSkillItem" and come straight back here.
			item.updateData(Convert.ToInt32(this.levels[id]), false);
		}
	}

	public void returnClickSkill(FactionSkillItemVO vo)
	{
		if (this.skillNameText == null) return;
		this.skillNameText.text = vo.name;
		this.currDescText.text = vo.currDesc;
		this.nextDescText.text = vo.desc;
	}

	private void updateItems(bool isUpgrade)
	{
		if (this.dragList == null) return;
		// Walks the server entries rather than the cells, so ids with no cell are skipped; with
		// isUpgrade true, the cell's setData does not send "initFactionSkillItem".
		foreach (DictionaryEntry entry in this.levels)
		{
			FactionSkillListItem item = this.getItem(entry.Key.ToString());
			if (item != null) item.updateData(Convert.ToInt32(entry.Value), true, isUpgrade);
		}
	}

	private FactionSkillListItem getItem(string id)
	{
		if (this.dragList == null) return null;
		// Linear search over the cells; the first cell whose id matches wins.
		List<ListCell> cells = this.dragList.list.cellList;
		for (int i = 0; i < cells.Count; i++)
		{
			FactionSkillListItem item = cells[i] as FactionSkillListItem;
			if (item != null && item.isThisId(id)) return item;
		}
		return null;
	}

	public override void destroy()
	{
		if (this.dragList != null) this.dragList.dispose();
		this.dragList = null;
		// Removing the mediator by name lets a later window register a new one under the same
		// name.
		AppFacade.getInstance().RemoveMediator(this.mediator.MediatorName);
		instance = null;
		base.destroy();
	}
}
