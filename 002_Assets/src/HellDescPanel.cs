/*
 * Builds the shared layout once in OnStart: title bar, description, a skill block, how-to-get text
 * and a fight button wired to OnClick. Subclasses override SetData to fill the labels and OnClick
 * to act; both do nothing here.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 地狱(试炼)各页的说明面板: 标题, 说明, 技能 (名字/说明/图标), 获得方式, 挑战按钮;
/// 子类 SetData 填内容, OnClick 处理挑战
/// </summary>
public class HellDescPanel : BasePanel
{
	/// <summary>
	/// Set true only at the end of initUI, so it tells whether the widgets exist yet.
	/// </summary>
	protected bool isCreated = false;

	protected UISprite sprTitle;
	protected UILabel labTitle1;
	protected UILabel labDesc;
	protected UILabel labSkillName;
	protected UILabel labSkillDesc;
	protected UILabel labGetDesc;
	protected SkillItem skillItem;
	protected GameObject skillDescContainer;
	protected CustomInlayButton btnFight;

	protected override void OnStart()
	{
		base.OnStart();
		initUI();
	}

	protected virtual void initUI()
	{
		sprTitle = UICreate.createUISprite(gameObject, "board2", 0, 0, null, MyUISettings.atlas4);
		sprTitle.SetDimensions(216, 50);
		sprTitle.pivot = UIWidget.Pivot.Left;
		sprTitle.transform.localPosition = new Vector3(-109, 234);
		// The bar is Left-pivoted at x -109 and 216 wide, so a label at 109 inside it lands at the
		// panel's x 0, near the bar's middle.
		labTitle1 = UICreate.createLabelType(sprTitle.gameObject, "", 106024, 109, 0, 1, 1, 20);
		labTitle1.effectStyle = UILabel.Effect.None;

		labDesc = UICreate.createLabelType(gameObject, "", 101024, -264, 180, 520, 70, 20);
		labDesc.pivot = UIWidget.Pivot.TopLeft;
		labDesc.spacingY = 7;

		// The skill icon, name and description share this container, so switching it off hides all
		// three together.
		skillDescContainer = UICreate.createGameObject(gameObject, 0, 0, 0);
		skillItem = UICreate.create<SkillItem>(skillDescContainer, -220, 60, 0);
		labSkillName = UICreate.createLabelType(skillDescContainer, "", 127024, -170, 80, 300, 30, 20);
		labSkillDesc = UICreate.createLabelType(skillDescContainer, "", 101024, -170, 50, 420, 90, 20);
		labSkillDesc.pivot = UIWidget.Pivot.TopLeft;

		labGetDesc = UICreate.createLabelType(gameObject, "", 107024, -264, -120, 520, 60, 20);
		labGetDesc.pivot = UIWidget.Pivot.TopLeft;

		btnFight = UICreate.createCustomInlayButton(gameObject, "btnFight", "btn3", "btn3", "btn19", 0, -215, OnClick, "MyUISettings");
		isCreated = true;
	}

	/// <summary>显示第 id 项</summary>
	public virtual void SetData(int id)
	{
	}

	/// <summary>挑战按钮</summary>
	protected virtual void OnClick(GameObject go)
	{
	}
}
