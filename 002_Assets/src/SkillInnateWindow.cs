/*
 * Builds and drives the talent skill window: three attribute tabs, a draggable grid of skill items
 * joined by prerequisite arrows, a detail panel, a free-point display, and buttons to add a point,
 * reset points and switch between two talent types. Everything is read from InnateManager's
 * innateSkillList, whose entries 0 and 1 are the two switchable types. Button handlers either send
 * AppFacade notifications (s_AddSkillPoint, s_ReSetPoint, menuOpen) or rebuild the page on screen.
 * The public refresh methods re-read manager data into the existing widgets. The static instance
 * lets InnateTab reach the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


/// <summary>
/// Only one window is expected at a time, because instance is overwritten in OnStart and cleared in
/// destroy.
/// </summary>
public class SkillInnateWindow : Window {
	public static SkillInnateWindow instance;

	private InnateMediator mediator;
	/// <summary>
	/// Index 0 and 1 hold the two switchable talent types; UpdatePointUI re-reads this list from
	/// the manager.
	/// </summary>
	private List<InnateClass> innateSkillList;
	/// <summary>
	/// Item widgets of the page on screen, reused and resized by ChangeUISkill; item k is bound to
	/// skill k of the shown part.
	/// </summary>
	private List<InnateSkillItemImage> imageList;

	private LuaButtonList buttonList;
	private UILabel innateTitle;
	private UILabel innatevalueTxt;
	/// <summary>
	/// Arrows linking items to their prerequisite; they are all destroyed and rebuilt on each page
	/// change.
	/// </summary>
	private List<UIAtlasImage> arrowIcons = new List<UIAtlasImage>();
	/// <summary>
	/// Type whose skills are on screen; innateType_other is the type the switch button leads to.
	/// </summary>
	public  InnateType innateType;
	public  InnateType innateType_other;
	private GameObject titleBg;
	public List<InnateTab> innateTabs;

	private DragList draglist;
	private GameObject skillBG;
	private GameObject title;
	private GameObject skillGropBg;
	/// <summary>
	/// Parts of the other type, scanned to decide the switch button's red dot.
	/// </summary>
	private List<InnatePart> otherInnateParts;
	private UISprite changeRedPoint;
	/// <summary>
	/// Item whose details the right panel shows; AddPoint and UpdatePointUI read its data, so it
	/// must be set before either runs.
	/// </summary>
	public  InnateSkillItemImage SkillUnitUI;
	private InnateRightPanel rightPanel;
	private UILabel freePoint;
	private UILabel changeLab;
	private UILabel skillGroupTitle;

	/// <summary>
	/// instance is set first so InnateTab handlers created during initUI can reach this window
	/// through it.
	/// </summary>
	override protected void OnStart() {
		instance = this;
		base.OnStart();

		setSize(1000, 570);
		gameObject.name = "skillInnate";
		mediator = new InnateMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		initUI();
	}

	/// <summary>
	/// Lays out the fixed frame: backgrounds, separators, button list, containers for the tabs
	/// (titleBg) and the skill grid (draglist), the reset icon, the free-point label and the
	/// add-point button. It then calls SetServerUI for the data-driven parts.
	/// </summary>
	void initUI() {
		GameObject skillBg = UICreate.createGameObject(content, 451, -231, 0);
		UISprite skillSpriteBg = UICreate.createUISprite(skillBg, "board2", 48, 0, null, null);
		skillSpriteBg.SetDimensions(964, 438);
		skillSpriteBg.depth = -2;
		UISprite skillSpriteLeftTitleBg=	UICreate.createUISprite(skillBg, "board1", -292, 196, null, null);
		skillSpriteLeftTitleBg.SetDimensions(284,46);
		skillSpriteLeftTitleBg.depth = -2;

		UISprite jiangeLeft = UICreate.createUISprite(skillBg, "window_jiange", -180, 0, null, null);
		jiangeLeft.SetDimensions(60, 438);
		jiangeLeft.depth = -1;
		UISprite jiangeRight = UICreate.createUISprite(skillBg, "window_jiange", 264, 0, null, null);
		jiangeRight.SetDimensions(60, 438);
		jiangeRight.depth = -1;
		// Rotating 180 degrees about Y mirrors the right separator.
		jiangeRight.transform.localEulerAngles = new Vector3(0, 180, 0);
		GameObject skillTitle = new GameObject();
		buttonList = buttonList = skillTitle.AddComponent<LuaButtonList>();
		skillTitle.name = "ButtonList";
		skillTitle.layer = content.layer;
		skillTitle.transform.parent = content.transform;
		buttonList.setType(15, "skillInnate", "ButtonSwitch");

		title = UICreate.createGameObject(content, 120, -35, 0);
		titleBg = UICreate.createGameObject(title.gameObject, 0, -204, 0);

		skillBG = UICreate.createGameObject(content, 637, -230, 0);

		skillGropBg = UICreate.createGameObject(skillBG.gameObject, 0 - 145, 0, 0);
		var skillGroupBg = UICreate.createSimpleBg(skillGropBg.gameObject, UrlManager.GetImagesPath("skill/bg_skill3.png"), 0, -35, 238, 246, 0);
		skillGroupBg.depth = 0;

		// Skill items are parented to draglist's scroll list, so they scroll together.
		draglist = new DragList(skillGropBg.gameObject, new Vector4(140, -130, 420, 360), DragList.Horizontal, "SkillGroupList");
		draglist.depth = getParentDepth() + 1;
		draglist.setLocation(-140, 100, 0);

		UISprite pointIcon = UICreate.createUISprite(content, "iconb_jinengtf", 34, -480, new UIEventListener.VoidDelegate(ResetPoint), null);
		UICreate.createLabel(content, LanUtil.getValue(284010), 63, -480, 100, 30, 22);

		UICreate.createLabel(content, LanUtil.getValue(284011), 605, -480, 100, 30, 22);

		GameObject valueBg = UICreate.createGameObject(content, 705, -480, 0);
		freePoint = UICreate.createLabel(valueBg.gameObject, "[3c646e]"+InnateManager.getInstance().freePoint.ToString(), -50, 0, 100, 30, 20);
		freePoint.pivot = UIWidget.Pivot.Center;
		freePoint.transform.localPosition = Vector2.zero;

		Button changeBtn = UICreate.createButton(content, LanUtil.getValue(284012), 907, -481, 154, 56, 25);
		changeBtn.onClick = new UIEventListener.VoidDelegate(AddPoint);
		changeBtn.setSize(150, 55);
		changeBtn.styleName = "ButtonOrange";

		SetServerUI();
	}

	/**设置下行数据*/
	public void ChangeFreePoint() {
		UpdatePointUI();
		freePoint.text = InnateManager.getInstance().freePoint.ToString();
	}

	//服务器关心的关系设置UI数据
	public void SetServerUI() {
		innateSkillList = InnateManager.getInstance().innateSkillList;
		innateType = innateSkillList[0].innateType;
		otherInnateParts = innateSkillList[1].InnatePart;
		innateType_other = innateSkillList[1].innateType;

		innateTabs = new List<InnateTab>();
		string title = LanUtil.getValue(284002);
		string skillTitle = "";
		imageList = new List<InnateSkillItemImage>();
		// Each type picks its title text and icon prefix. A type outside these four keeps the
		// default title and creates no tabs.
		switch (innateType) {
		case InnateType.Power:
			title = LanUtil.getValue(284002);
			skillTitle = LanUtil.getValue(284002);
			CreateInnateTab("tianfu_icon_r");
			break;
		case InnateType.Agile:
			title = LanUtil.getValue(284020);
			skillTitle = LanUtil.getValue(284020);
			CreateInnateTab("tianfu_icon_g");
			break;
		case InnateType.Strength:
			title = LanUtil.getValue(284003);
			skillTitle = LanUtil.getValue(284003);
			CreateInnateTab("tianfu_icon_y");
			break;
		case InnateType.Wisdom:
			title = LanUtil.getValue(284004); 
			skillTitle = LanUtil.getValue(284004);
			CreateInnateTab("tianfu_icon_b");
			break;
		}

		// Fills imageList with the Atk part's items, so it must run before imageList[0] is used.
		CreateUISkills();
		imageList[0].SelectedUI();
		title += LanUtil.getValue(284001);
		innateTitle = UICreate.createLabel(this.title.gameObject, title, -12, 1, 100, 30, 25);
		innateTitle.color = new Color32(60, 100, 110, 255);

		UISprite changeBtn = UICreate.createUISprite(titleBg.gameObject, "btn13", 34, -183, new UIEventListener.VoidDelegate(ChangeInnateMsg), null);
		changeBtn.SetDimensions(180, 42);
		changeRedPoint = UICreate.createUISprite(changeBtn.gameObject, "hongdian", 80, 10, null, null);
		changeRedPoint.depth = changeBtn.depth+1;
		// changeRedPoint must already exist, because this call toggles it.
		ChatOtherInnateRedPoint();

		string innateName = "";
		switch (innateType_other) {
		case InnateType.Power:
			innateName = LanUtil.getValue(284002);
			break;
		case InnateType.Agile:
			innateName = LanUtil.getValue(284020);
			break;
		case InnateType.Strength:
			innateName = LanUtil.getValue(284003);
			break;
		case InnateType.Wisdom:
			innateName = LanUtil.getValue(284004);
			break;
		}
		// The other type's name is inserted into the format string, so the button names the type
		// it switches to.
		changeLab = UICreate.createLabel(changeBtn.gameObject, string.Format(LanUtil.getValue("284008"), innateName), -67, 0, 100, 30, 22);
		changeLab.color = new Color32(60, 100, 110, 255);

		UISprite skillTitleBg = UICreate.createUISprite(skillGropBg.gameObject, "board2", 6, 182, null, MyUISettings.atlas4);
		skillTitleBg.SetDimensions(216, 50);
		// E.g. for Power the text reads the Power name, " · ", then the Atk name;
		// ChangeSkillGroupTitle later edits this text by character position.
		skillTitle = skillTitle + " · " + LanUtil.getValue(284005);
		skillGroupTitle = UICreate.createLabel(skillTitleBg.gameObject, skillTitle, -57, 0, 100, 30, 20);
		skillGroupTitle.color = new Color32(60, 100, 110, 255);
		skillGroupTitle.fontSize = 22;
	}

	//天赋重置
	public void ReSetPartPoint() {
		// Runs after a reset: shows the reset message, has the manager recompute red points, then
		// refreshes tabs, items and free points.
		FloatTextControl.addCenterMulti(LanUtil.getValue(284028));
		InnateManager.getInstance().UpdateInnateSkillRedPoint();
		bool isRedPoint = false;
		for (int i = 0; i < innateTabs.Count; i++) {
			// isRedPoint is passed by reference and carries back the tab's red-dot state along
			// with its spent points.
			int point = InnateManager.getInstance().GetInnateskillUsePoint(innateType, innateTabs[i].innateAtr, ref isRedPoint);
			innateTabs[i].ChangePoint(point, isRedPoint);
		}
		UpdatePointUI();
		freePoint.text = InnateManager.getInstance().freePoint.ToString();
	}

	//天赋加点
	public void UpdatePointUI() {
		// Re-reads each bound skill by id so the widgets show current levels. Relies on
		// SkillUnitUI and rightPanel being set; rightPanel is created by the first
		// CreateInnateSkillVoTips call.
		innateSkillList = InnateManager.getInstance().innateSkillList;

		// Red points for the selected skill are updated before its data is reloaded.
		InnateManager.getInstance().UpdateRedPoint_Atr(SkillUnitUI.data);
		SkillUnitUI.data = InnateManager.getInstance().getNowInnateSkillBy_Id(SkillUnitUI.data.id);
		rightPanel.ChangeUI(SkillUnitUI.data);

		for (int i = 0; i < imageList.Count; i++) {
			imageList[i].data = InnateManager.getInstance().getNowInnateSkillBy_Id(imageList[i].data.id);
			imageList[i].ChangeUI();
		}

		for (int i = 0; i < innateTabs.Count; i++) {
			string innateName = "";
			bool isRedPoint = false;
			int point = InnateManager.getInstance().GetInnateskillUsePoint(innateType, innateTabs[i].innateAtr, ref isRedPoint);
			innateTabs[i].ChangePoint(point, isRedPoint);
		}
	}

	public void ReSetCurrentPartPoint() {
	}

	//创建天赋技能ui

	private void CreateUISkills() {
		// Builds items only for the Atk part of the shown type, places each at its PosX/PosY and
		// draws an arrow when it has a prerequisite. The return after the first matching type ends
		// the search.
		for (int i = 0; i < innateSkillList.Count; i++) {
			if (innateSkillList[i].innateType != innateType)
				continue;	
			for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++) {
				if (innateSkillList[i].InnatePart[j].InateAtr != InnateAtr.Atk)
					continue;
				for (int k = 0; k < innateSkillList[i].InnatePart[j].skillList.Count; k++) {
					InnateSkillVo voData = innateSkillList[i].InnatePart[j].skillList[k];
					GameObject SkillUnit = UICreate.createGameObject(draglist.myDragScrollList.gameObject, voData.PosX, voData.PosY, 0);
					InnateSkillItemImage items = SkillUnit.AddComponent<InnateSkillItemImage>();
					items.SetUI(voData);
					imageList.Add(items);
					if (voData.preSkill != null) {
						CreateArrows(items, voData.preSkill);
					}
				}
				break;
			}
			return;
		}
	}

	/// <summary>
	/// Places the arrow on curVo's object, linking it to preVo. Equal PosX gives a straight arrow;
	/// otherwise a diagonal image is used and stretched by the column gap.
	/// </summary>
	private void CreateArrows(InnateSkillItemImage curVo, InnateSkillVo preVo) {
		UIAtlasImage arrowIcon = null;
		if (curVo.data.PosX == preVo.PosX) {//正向
			arrowIcon = UICreate.createUIAtlasImage(curVo.gameObject, UrlManager.ModuleAtlasPath("skillInnate", "bg_jiantou"), 0, 65, 50, 50);
			// Example: colIds 3 and 1 give i = 2, height 30*2 + 90*1 = 150, placed at y = 2*65 =
			// 130. Adjacent columns (i = 1) keep 28 by 30 at the creation offset y = 65.
			int i = curVo.data.colId - preVo.colId;
			if (i == 1) {
				arrowIcon.setSize(28, 30);
			} else {
				arrowIcon.setSize(28, 30 * i + 90 * (i - 1));
				arrowIcon.transform.localPosition = new Vector2(0, i * 65);
			}

		} else if (curVo.data.PosX < preVo.PosX) {//反向
			arrowIcon = UICreate.createUIAtlasImage(curVo.gameObject, UrlManager.ModuleAtlasPath("skillInnate", "bg_jiantou2"), 40, 95, 50, 50);
			int i = curVo.data.colId - preVo.colId;
			if (i == 1) {
				arrowIcon.setSize(110, 95);
			} else {
				// E.g. i = 3 gives 110 by 285.
				arrowIcon.setSize(110, 95 * i);
			}
			// An item left of its prerequisite uses the diagonal image flipped horizontally; one
			// to the right, below, uses it unflipped.
			arrowIcon.SetFilpType(UISprite.FillDirection.Horizontal);
		
		} else if (curVo.data.PosX > preVo.PosX) {//反向
			arrowIcon = UICreate.createUIAtlasImage(curVo.gameObject, UrlManager.ModuleAtlasPath("skillInnate", "bg_jiantou2"), -40, 95, 50, 50);
			int i = curVo.data.colId - preVo.colId;
			if (i == 1) {
				arrowIcon.setSize(110, 95);
			} else {
				arrowIcon.setSize(110, 95 * i);
			}
		}
		// Kept so ChangeUISkill can destroy it on the next page change.
		arrowIcons.Add(arrowIcon);
	}



	public void CreateInnateSkillVoTips(InnateSkillVo vo) {
		// Selects vo for the detail panel; the panel is created on first use and only rebound
		// afterwards.
		SkillUnitUI.data = vo;
		if (rightPanel == null) {
			GameObject propsInfoBG = UICreate.createGameObject(skillBG.gameObject, 0, 0, 0);
			rightPanel = propsInfoBG.AddComponent<InnateRightPanel>();
			rightPanel.SetUI(vo);
		} else {
			rightPanel.ChangeUI(vo);
		}
	}

	//技能升级
	private void AddPoint(GameObject go) {
		// The checks run in order (max level, no free points, not upgradable) and the first one
		// that fails shows its message. Only a skill passing all three is sent as s_AddSkillPoint
		// with its id.
		if (SkillUnitUI.data.currentLv >= SkillUnitUI.data.maxLv) {
			FloatTextControl.addCenterMulti(LanUtil.getValue("284021"));
			return;
		}
		if (InnateManager.getInstance().freePoint <= 0) {
			FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310739)));
			return;
		}
		if (!SkillUnitUI.data.isRedPoint) {
			FloatTextControl.addCenterMulti(LanUtil.getValue("284022"));
			return;
		}
		AppFacade.getInstance().SendNotification("s_AddSkillPoint", SkillUnitUI.data.id);
	}

	//创建页签
	private void CreateInnateTab(string innateIconType) {
		// Creates three tabs 112 units apart (y = 122, 10, -102). Tab i gets InnateAtr value i + 1
		// and the name Atk, Def or Totle; InnateTab parses that name back on click, so the value
		// and name must stay in step. Icons append 1 to 3 to the prefix, e.g. tianfu_icon_r2 for
		// Def under Power.
		for (int i = 0; i < 3; i++) {
			GameObject go = UICreate.createGameObject(titleBg.gameObject, 0, 122 - i * 112, 0);
			InnateTab tab = go.AddComponent<InnateTab>();
			string name = "";
			string icon = "";
			bool isRedPoint = false;

			tab.innateAtr = (InnateAtr)(i + 1);
			int point = InnateManager.getInstance().GetInnateskillUsePoint(innateType, tab.innateAtr, ref isRedPoint);
			switch (i) {
			case 0:
				name = "Atk";
				icon = innateIconType + (1);
				break;
			case 1:
				name = "Def";
				icon = innateIconType + (2);
				break;
			case 2:
				name = "Totle";
				icon = innateIconType + (3);
				break;
			}
			tab.SetUIDate(icon, isRedPoint, point);

			go.name = name;
			innateTabs.Add(tab);
		}
	}

	/*技能重置*/
	private void ResetPoint(GameObject go) {
		// Sums the spent points of the shown type's three parts; a total of 0 shows the
		// nothing-to-reset message.
		bool isRedPoint = false;
		int totlePoint = 0;
		for (int i = 0; i < 3; i++) {
			if (i == 0) {
				totlePoint += InnateManager.getInstance().GetInnateskillUsePoint(innateType, InnateAtr.Atk, ref isRedPoint);
			} else if (i == 1) {
				totlePoint += InnateManager.getInstance().GetInnateskillUsePoint(innateType, InnateAtr.Def, ref isRedPoint);
			} else {
				totlePoint += InnateManager.getInstance().GetInnateskillUsePoint(innateType, InnateAtr.Totle, ref isRedPoint);
			}
		}
		if (totlePoint <= 0) {
			FloatTextControl.addCenterMulti(LanUtil.getValue("284023"));
			return;
		}
		// Checks the bag for the reset item. With none held, the quick-buy window opens for it;
		// otherwise a confirm dialog calls ResetInnatePoint on accept.
		ToolVO vo = PackListUtil.getInstance().getVoInBag("3160030010001", false);
		MyAlert.cancelEnable = true;
		if (vo.counts <= 0) {
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null, vo.id));
		} else {
			//展示弹框
			MyAlert.getInstance().showWindow(LanUtil.getValue("284026"), ResetInnatePoint, "", null, currentRenderQ, true, 24, 450, 250, 480, true);
		}
	}

	//发送天赋重置
	private void ResetInnatePoint() {
		AppFacade.getInstance().SendNotification("s_ReSetPoint");
	}

	private void SetInnateType() {
	}

	private void BuyItem() {
	}

	/**切换天赋*/
	private void ChangeInnateMsg(GameObject go) {
		// Swaps the shown and other types between entries 0 and 1 and moves the selection frame to
		// the first tab. Then it refreshes the switch button's red dot and label, re-skins the
		// tabs with the new type's icons and points, retitles, and shows the Atk page.
		if (innateType == innateSkillList[0].innateType) {
			innateType = innateSkillList[1].innateType;
			innateType_other = innateSkillList[0].innateType;
			otherInnateParts = innateSkillList[0].InnatePart;
		} else {
			innateType = innateSkillList[0].innateType;
			innateType_other = innateSkillList[1].innateType;
			otherInnateParts = innateSkillList[1].InnatePart;
		}
		SkillInnateWindow.instance.innateTabs[0].ReSetSelectImg();
		ChatOtherInnateRedPoint();
		string innateName = "";
		switch (innateType_other) {
		case InnateType.Power:
			innateName = LanUtil.getValue(284002);
			break;
		case InnateType.Agile:
			innateName = LanUtil.getValue(284020);
			break;
		case InnateType.Strength:
			innateName = LanUtil.getValue(284003);
			break;
		case InnateType.Wisdom:
			innateName = LanUtil.getValue(284004);
			break;
		}
		changeLab.text = string.Format(LanUtil.getValue("284008"), innateName);

		string title = LanUtil.getValue(284002);
		switch (innateType) {
		case InnateType.Power:
			title = LanUtil.getValue(284002);
			for (int i = 0; i < innateTabs.Count; i++) {
				string iconName = "tianfu_icon_r1";
				string innatevalueTxt = "";
				bool isRedPoint = false;
				// Tab i maps to InnateAtr value i + 1, the same mapping CreateInnateTab used.
				int totlePoint = InnateManager.getInstance().GetInnateskillUsePoint(innateType, (InnateAtr)(i + 1), ref isRedPoint);
				switch (i) {
				case 0:
					iconName = "tianfu_icon_r1";
					innatevalueTxt = LanUtil.getValue(284005) + "（" + totlePoint + "）";
					break;
				case 1:
					iconName = "tianfu_icon_r2";
					innatevalueTxt = LanUtil.getValue(284006) + "（" + totlePoint + "）";
					break;
				case 2:
					iconName = "tianfu_icon_r3";
					innatevalueTxt = LanUtil.getValue(284007) + "（" + totlePoint + "）";
					break;
				}
				innateTabs[i].ChangeUI(iconName, innatevalueTxt, isRedPoint);
			}
			break;
		case InnateType.Agile:
			title = LanUtil.getValue(284020);
			for (int i = 0; i < innateTabs.Count; i++) {
				string iconName = "";
				string innatevalueTxt = "";
				bool isRedPoint = false;
				int totlePoint = InnateManager.getInstance().GetInnateskillUsePoint(innateType, (InnateAtr)(i + 1), ref isRedPoint);
				switch (i) {
				case 0:
					iconName = "tianfu_icon_g1";
					innatevalueTxt = LanUtil.getValue(284005) + "（" + totlePoint + "）";
					break;
				case 1:
					iconName = "tianfu_icon_g2";
					innatevalueTxt = LanUtil.getValue(284006) + "（" + totlePoint + "）";
					break;
				case 2:
					iconName = "tianfu_icon_g3";
					innatevalueTxt = LanUtil.getValue(284007) + "（" + totlePoint + "）";
					break;
				}
				innateTabs[i].ChangeUI(iconName, innatevalueTxt, isRedPoint);
			}

			break;
		case InnateType.Strength:
			title = LanUtil.getValue(284003);
			for (int i = 0; i < innateTabs.Count; i++) {
				string iconName = "";
				string innatevalueTxt = "";
				bool isRedPoint = false;
				int totlePoint = InnateManager.getInstance().GetInnateskillUsePoint(innateType, (InnateAtr)(i + 1), ref isRedPoint);
				switch (i) {
				case 0:
					iconName = "tianfu_icon_y1";
					innatevalueTxt = LanUtil.getValue(284005) + "（" + totlePoint + "）";
					break;
				case 1:
					iconName = "tianfu_icon_y2";
					innatevalueTxt = LanUtil.getValue(284006) + "（" + totlePoint + "）";
					break;
				case 2:
					iconName = "tianfu_icon_y3";
					innatevalueTxt = LanUtil.getValue(284007) + "（" + totlePoint + "）";
					break;
				}
				innateTabs[i].ChangeUI(iconName, innatevalueTxt, isRedPoint);
			}
			break;
		case InnateType.Wisdom:
			title = LanUtil.getValue(284004);
			for (int i = 0; i < innateTabs.Count; i++) {
				string iconName = "";
				string innatevalueTxt = "";
				bool isRedPoint = false;
				int totlePoint = InnateManager.getInstance().GetInnateskillUsePoint(innateType, (InnateAtr)(i + 1), ref isRedPoint);
				switch (i) {
				case 0:
					iconName = "tianfu_icon_b1";
					innatevalueTxt = LanUtil.getValue(284005) + "（" + totlePoint + "）";
					break;
				case 1:
					iconName = "tianfu_icon_b2";
					innatevalueTxt = LanUtil.getValue(284006) + "（" + totlePoint + "）";
					break;
				case 2:
					iconName = "tianfu_icon_b3";
					innatevalueTxt = LanUtil.getValue(284007) + "（" + totlePoint + "）";
					break;
				}
				innateTabs[i].ChangeUI(iconName, innatevalueTxt, isRedPoint);
			}

			break;
		}
		// Rebuilt in full here because the page resets to Atk below.
		skillGroupTitle.text = title + " · " + LanUtil.getValue(284005);
		title += LanUtil.getValue(284001);
		innateTitle.text = title;
		ChangeUISkill(InnateAtr.Atk);
	}

	//切换属性天赋是否有红点
	private void ChatOtherInnateRedPoint() {
		// Shows the switch button's red dot if any part of the other type has one; otherwise hides
		// it, including when the list is empty.
		for (int i = 0; i < otherInnateParts.Count; i++) {
			if (otherInnateParts[i].isRedPoint) {
				changeRedPoint.gameObject.SetActive(true);
				return;
			}
		}
		changeRedPoint.gameObject.SetActive(false);
	}

	/**切换技能页*/
	public void ChangeUISkill(InnateAtr innateAtr) {
		// Shows the chosen attribute's page for the shown type and reuses item widgets. Extras are
		// destroyed from the end, missing ones are created, then each item k is moved and rebound
		// to skill k and its arrows are redrawn. E.g. 6 items for 4 skills destroys the last two.
		// Old arrows go first because their items may be rebound or destroyed.
		for (int i = 0; i < arrowIcons.Count; i++) {
			UnityEngine.Object.Destroy(arrowIcons[i].gameObject);
		}
		arrowIcons.Clear();
		for (int i = 0; i < innateSkillList.Count; i++) {
			if (innateSkillList[i].innateType != innateType)
				continue;
			for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++) {
				if (innateSkillList[i].InnatePart[j].InateAtr != innateAtr)
					continue;
				while (imageList.Count > innateSkillList[i].InnatePart[j].skillList.Count) {
					UnityEngine.Object.Destroy(imageList[imageList.Count - 1].gameObject);
					imageList.RemoveAt(imageList.Count - 1);
				}
				while (imageList.Count < innateSkillList[i].InnatePart[j].skillList.Count) {
					InnateSkillVo voData = innateSkillList[i].InnatePart[j].skillList[imageList.Count];
					GameObject SkillUnit = UICreate.createGameObject(draglist.myDragScrollList.gameObject, voData.PosX, voData.PosY, 0);
					InnateSkillItemImage items = SkillUnit.AddComponent<InnateSkillItemImage>();
					items.SetUI(voData);
					imageList.Add(items);
				}

				for (int k = 0; k < innateSkillList[i].InnatePart[j].skillList.Count; k++) {
					InnateSkillVo voData = innateSkillList[i].InnatePart[j].skillList[k];
					imageList[k].gameObject.transform.localPosition = new Vector2(voData.PosX, voData.PosY);
					imageList[k].data = voData;
					imageList[k].ChangeUI();
					if (imageList[k].data.preSkill != null) {
						CreateArrows(imageList[k], imageList[k].data.preSkill);
					}
				}
				break;
			}
			break;
		}
		// Needs at least one skill on the page, since index 0 is read.
		imageList[0].SelectedUI();
	}


	public void ChangeSkillGroupTitle(string str) {
		// Drops two characters starting at index 5 of the text built in SetServerUI, then appends
		// str. The text must be at least seven characters long, or Remove throws
		// ArgumentOutOfRangeException.
		string title = skillGroupTitle.text.Remove(5, 2);
		title += str;
		skillGroupTitle.text = title;
	}


	override protected void OnLaterStart() {
		// After base start-up, shows abv and sets the window's title text.
		base.OnLaterStart();
		abv.gameObject.SetActive(true);
		ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310200)));
	}

	public override void destroy() {
		// Clears the static reference and unregisters the mediator by name before the base
		// teardown.
		instance = null;
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}
}
