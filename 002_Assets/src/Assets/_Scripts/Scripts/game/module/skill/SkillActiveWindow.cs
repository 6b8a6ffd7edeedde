/*
 * Shows the active-skill page: a horizontal list of the player career's skills plus a row of six
 * scheme slots, with a highlight effect over the slot holding the selected skill. OnStart
 * registers a SkillMediator under the same name that destroy later removes, then lets the base
 * window build the list and description panel before initUI adds the slot row. UpdateSkillScheme
 * fills the slots from SkillDataCenter.skillIDList. List completion, selection changes and slot
 * updates all go through SetSchemeEffect to move or hide the highlight.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class SkillActiveWindow : SkillWindow
{
	private const string MEDIATOR_NAME = "SkillActiveMediator";

	private const int PER_PAGE_NUM = 8;

	private const int pageWidth = 580;

	private GameObject skillPlanContainer;

	private GameObject selectScheme;

	private int totalPage = 0;

	private SkillListCell[] skillScheme = new SkillListCell[6];

	protected override void OnStart()
	{
		// Registered before base.OnStart, which sends the sSkillList notification.
		AppFacade.getInstance().RegisterMediator(new SkillMediator(this, "SkillActiveMediator"));
		base.OnStart();
		// Must follow base.OnStart, since initUI uses buttonList and skillDescPanel, which are
		// created there.
		this.initUI();
	}

	protected void initUI()
	{
		this.buttonList.setType(15, "skillActive", "ButtonSwitch");
		this.InitItemBg();
		this.skillPlanContainer = UICreate.createGameObject(base.content, 395f, -411f, 0f);
		this.skillDescPanel.SetHeight(451);
		this.selectScheme = UICreate.createGameObject(base.content, 0f, 0f, 0f);
		UICreate.createEffect(this.selectScheme, UrlManager.ModelPath("GUI_tubiao", "effects/mainUI"), 0f, 0f, 0f, null, true);
		// The slots are created here, before SetSkillData, because UpdateSkillScheme indexes all
		// six.
		this.CreateZaoNullCell();
		UICreate.createLabelType(base.content, LanUtil.getValue(141108), 107, 22, -492, 760, 40, 24);
		this.SetSkillData();
	}

	private void InitItemBg()
	{
		UISprite itemBg = UICreate.createUISprite(this.imageContain, "window_board", 503f, -310f, null, null);
		itemBg.SetDimensions(962, 450);
		itemBg.depth = -2;
	}

	public override void destroy()
	{
		AppFacade.getInstance().RemoveMediator("SkillActiveMediator");
		base.destroy();
	}

	protected override void InitSkillListPanel()
	{
		base.InitSkillListPanel();
		List<object> skills = JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "skillList." + PlayerData.getInstance().data.career + ".skill") as List<object>;
		// Replaces the clip region set in base.InitSkillListPanel with a slightly shorter one.
		this.draglist.updateClipRange(new Vector4(236f, -93f, 664f, 284f));
		this.draglist.onComplete = new UIEventListener.VoidDelegate(this.OnCompleteList);
		this.draglist.setListData(skills);
	}

	protected override void OnCompleteList(GameObject go)
	{
		base.OnCompleteList(go);
		int count = this.draglist.list.cellList.Count;
		if (count > 0)
		{
			SkillListCell skillListCell = this.draglist.list.cellList[0] as SkillListCell;
			this.SetSchemeEffect(skillListCell.skillID);
		}
	}

	/// <summary>
	/// Hides the highlight first, so skill 0 or a skill in no slot leaves it hidden. Otherwise it
	/// copies the world position of the matching slot, because the highlight is parented to content
	/// rather than to the slot.
	/// </summary>
	private void SetSchemeEffect(int skillID)
	{
		this.selectScheme.gameObject.SetActive(false);
		if (skillID == 0)
		{
			return;
		}
		for (int i = 0; i < this.skillScheme.Length; i++)
		{
			SkillListCell skillListCell = this.skillScheme[i];
			if (skillListCell.skillID == skillID)
			{
				this.selectScheme.transform.position = skillListCell.transform.position;
				this.selectScheme.gameObject.SetActive(true);
			}
		}
	}

	public override void SetSelectedSkill(SkillSelectedVO skillSelectedVO)
	{
		base.SetSelectedSkill(skillSelectedVO);
		int skillID = skillSelectedVO.id;
		this.SetSchemeEffect(skillID);
	}

	private void CreateZaoNullCell()
	{
		for (int i = 0; i < 6; i++)
		{
			this.skillScheme[i] = UICreate.create<SkillListCell>(this.skillPlanContainer, 103 * i, 0f, 0f);
			this.skillScheme[i].index = i + 1;
			this.skillScheme[i].name = "SkillScheme" + i;
		}
	}

	public override void SetSkillData()
	{
		base.SetSkillData();
		this.UpdateSkillScheme();
	}

	/// <summary>
	/// Slot i shows skillIDList[i + 1], so entry 0 of the list never appears. For example, a list
	/// of 4 ids fills slots 0–2 with entries 1–3 and sets slots 3–5 to 0.
	/// </summary>
	public void UpdateSkillScheme()
	{
		List<int> skillIDList = SkillDataCenter.skillIDList;
		for (int i = 0; i < 6; i++)
		{
			int skillID = 0;
			if (skillIDList.Count > i + 1)
			{
				skillID = skillIDList[i + 1];
			}
			this.skillScheme[i].SetSkillID(skillID, false);
		}
		this.SetSchemeEffect(this.skillDescPanel.GetSkillID());
		this.SetSelectedSkill(this.skillDescPanel.GetSkillID());
	}
}
