/*
 * Abstract base for the skill windows. OnStart sizes the window, builds the button list, a titled
 * divider line and the SkillDescPanel, then calls the overridable InitSkillListPanel, sends
 * sSkillList and clears red point 102. A single selection marker starts hidden, is reparented
 * under the first list cell when the list completes, and is moved again by SetSelectedSkill; its
 * effect is created only once. Subclasses fill SetSkillData and may extend OnCompleteList and
 * SetSelectedSkill.
 */
using AssemblyCSharp;
using UnityEngine;

public abstract class SkillWindow : Window
{
	/// <summary>
	/// Set in OnStart to the content transform of the most recently started skill window.
	/// </summary>
	public static Transform root;

	protected LuaButtonList buttonList;

	protected SkillDescPanel skillDescPanel;

	private GameObject selectedGoList;

	private UIEffect effSelectedGoList;

	public static SkillSelectedVO skillSelectedVO;

	private UISprite line;

	protected DragList draglist;

	protected UIPanel roopUIpanel;

	protected override void OnStart()
	{
		base.OnStart();
		SkillWindow.root = base.content.transform;
		this.setSize(1000, 570);
		GameObject buttonListGo = new GameObject();
		this.buttonList = buttonListGo.AddComponent<LuaButtonList>();
		buttonListGo.name = "ButtonList";
		buttonListGo.layer = base.content.layer;
		buttonListGo.transform.parent = base.content.transform;
		this.line = UICreate.createUISprite(base.content, "Line", 664f, -306f, null, null);
		this.line.SetDimensions(700, 6);
		UISprite board = UICreate.createUISprite(this.line.gameObject, "board2", 0f, -33f, null, MyUISettings.atlas4);
		board.SetDimensions(216, 50);
		UILabel boardLabel = UICreate.createLabel(board.gameObject, "[3c646e]" + LanUtil.getValue(141107), -40, 0, 100, 24, 24);
		boardLabel.effectStyle = UILabel.Effect.None;
		GameObject descPanelGo = UICreate.createGameObject(base.content, 185f, -7f, 0f);
		this.skillDescPanel = descPanelGo.AddComponent<SkillDescPanel>();
		this.InitSkillListPanel();
		AppFacade.getInstance().SendNotification("sSkillList");
		RedPointManager.GetInstance().SetState(102, false);
	}

	protected void CreateSelectEffect()
	{
		// Builds the effect only once. The marker is activated here because InitSkillListPanel
		// leaves it hidden.
		if (this.effSelectedGoList == null)
		{
			this.selectedGoList.SetActive(true);
			this.effSelectedGoList = UICreate.createEffect(this.selectedGoList, UrlManager.ModelPath("GUI_tubiao", "effects/mainUI"), 0f, 0f, 0f, new UIEventListener.VoidDelegate(this.LoadFinish), true);
		}
	}

	protected virtual void InitSkillListPanel()
	{
		this.draglist = new DragList(base.content, new Vector4(236f, -90f, 664f, 290f), DragList.Horizontal, "dragList");
		this.draglist.setCell<SkillListCell>(140, 160, 4, 1, 8f, -32);
		this.draglist.setLocation(416, -70, 0);
		this.draglist.setBarVisible(false);
		// The list sits one above the window depth and dragged items two above; the second value
		// is published through SkillConfig.dragItemDepth.
		this.draglist.depth = this.getParentDepth() + 1;
		SkillConfig.dragItemDepth = this.getParentDepth() + 2;
		this.selectedGoList = UICreate.createGameObject(base.content, 0f, 0f, 0f);
		this.selectedGoList.SetActive(false);
	}

	private void LoadFinish(GameObject go)
	{
		EffectUtil.SetClip(go);
	}

	protected virtual void OnCompleteList(GameObject go)
	{
		int count = this.draglist.list.cellList.Count;
		if (count > 0)
		{
			SkillListCell skillListCell = this.draglist.list.cellList[0] as SkillListCell;
			this.selectedGoList.transform.parent = skillListCell.transform;
			this.selectedGoList.transform.localPosition = Vector3.zero;
			this.CreateSelectEffect();
			// Notifies NGUI widgets under the marker that their parent changed after the
			// reparenting.
			NGUITools.MarkParentAsChanged(this.selectedGoList);
			this.UpdateDesc(skillListCell.skillID);
		}
	}

	/// <summary>
	/// Moves the marker under the list cell holding skillID without changing the description. An ID
	/// of 0, or one not in the list, leaves the marker where it is.
	/// </summary>
	protected void SetSelectedSkill(int skillID)
	{
		if (skillID == 0)
		{
			return;
		}
		int count = this.draglist.list.cellList.Count;
		for (int i = 0; i < count; i++)
		{
			SkillListCell skillListCell = this.draglist.list.cellList[i] as SkillListCell;
			if (skillListCell.skillID == skillID)
			{
				this.selectedGoList.transform.parent = skillListCell.transform;
				this.selectedGoList.transform.localPosition = Vector3.zero;
				NGUITools.MarkParentAsChanged(this.selectedGoList);
			}
		}
	}

	public virtual void SetSelectedSkill(SkillSelectedVO skillSelectedVO)
	{
		int skillID = skillSelectedVO.id;
		this.SetSelectedSkill(skillID);
	}

	public virtual void SetSkillData()
	{
	}

	public override void destroy()
	{
		base.destroy();
	}

	public virtual void UpdateDesc(int skillID)
	{
		// Skips the reload when the panel already shows this skill.
		if (this.skillDescPanel.GetSkillID() == skillID)
		{
			return;
		}
		this.skillDescPanel.SetSkill(skillID);
	}

	public void setLine(bool isactive)
	{
		if (this.line != null)
		{
			this.line.gameObject.SetActive(isactive);
		}
	}
}
