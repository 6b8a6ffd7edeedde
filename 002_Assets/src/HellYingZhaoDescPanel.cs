/*
 * Builds and refreshes the detail panel for the single creature whose data lives in HellManager's
 * dataYingZhao. The panel shows its level, current and next-level stat bonuses, the two level-up
 * costs against owned items, and a horizontal strip of unlockable skills. InitUI creates every
 * widget once, with the strip sized from the skill count, asks the host through loadModel to show
 * the model, then calls UpdateData. UpdateData can run again at any time, as the window does after
 * a level-up notification, and only rewrites texts, skill items and the button state. The level-up
 * button itself only sends a notification.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using AssemblyCSharp;

public class HellYingZhaoDescPanel : BasePanel {
	private UILabel labLevel;
	private UILabel labPropertyCur;
	private UILabel labPropertyNext;
	private UILabel labCost1;
	private UILabel labCost2;
	protected UISprite sprTitle;
	protected UILabel labTitle1;

	private string desc;
	private List<HSkillItem> skillList;

	private CustomInlayButton btnFight;
	
	public LoadModel loadModel;
	
	protected override void OnStart()
	{
		base.OnStart();
		
		name = "HellYingZhaoDescPanel";
		InitUI();
	}

	protected void InitUI() {
		sprTitle = UICreate.createUISprite(gameObject, "board2", 0, 0, onClick:null, atlas:MyUISettings.atlas4);
		sprTitle.SetDimensions(216, 50);
		sprTitle.pivot = UIWidget.Pivot.Left;
		// With a left pivot, x is the left edge of the 216-wide title plate: -234+125 = -109.
		sprTitle.transform.localPosition = new Vector3(-234+125, 234);
		labTitle1 = UICreate.createLabelType(sprTitle.gameObject, "영소", 106024, 109, 0, 1, 1, 20);
		labTitle1.effectStyle = UILabel.Effect.None;

		labLevel = UICreate.createLabelType(gameObject, "", 101, 130, 188, 300, 30, 24);
		
		UICreate.createUISprite(gameObject, "ssxf_icon2", -155, -200, onClick:null, atlas:HellUtil.hellAtlas);
		UICreate.createUISprite(gameObject, "ssxf_icon1", -36, -200, onClick:null, atlas:HellUtil.hellAtlas);
		UICreate.createLabelType(gameObject, LanUtil.getValue("【현재 속성】"), 127024, -283, 0, 200, 30, 20);
		UICreate.createLabelType(gameObject, LanUtil.getValue("【다음Lv속성】"), 127024, -7, 0, 200, 30, 20);
		labPropertyCur = UICreate.createLabelType(gameObject, "", 101024, -272, -67, 200, 104, 20);
		labPropertyCur.pivot = UIWidget.Pivot.TopLeft;
		labPropertyCur.spacingY = 7;
		labPropertyNext = UICreate.createLabelType(gameObject, "", 101024, 0, -67, 200, 104, 20);
		labPropertyNext.pivot = UIWidget.Pivot.TopLeft;
		labPropertyNext.spacingY = 7;
		
		UICreate.createLabelType(gameObject, LanUtil.getValue(291006), 107024, -264, -150, 520, 70, 20).spacingY = 7;
		
		UICreate.createLabelType(gameObject, LanUtil.getValue("레벨업소비"), 107, -260, -202, 200, 30, 20);
		labCost1 = UICreate.createLabelType(gameObject, "131", 101, -140, -202, 200, 30, 20);
		labCost2 = UICreate.createLabelType(gameObject, "132", 101, -20, -202, 200, 30, 20);
		
		UISprite st1 = UICreate.createUISprite(gameObject, "Line2_1", -127, 24, onClick:null, atlas:null);
		st1.SetDimensions(243, 16);
		// The second line is parented to the first, placed 243 px to its right and turned 180
		// degrees, so the pair forms one mirrored divider 486 px wide.
		UISprite st2 = UICreate.createUISprite(st1.gameObject, "Line2_1", 243, 0, onClick:null, atlas:null);
		st2.SetDimensions(243, 16);
		st2.transform.localEulerAngles = new Vector3(0, 0, 180);
		
		UICreate.createLabelType(gameObject, "부가스킬", 107024, -235-55, 188, 117, 24, 20);

		skillList = new List<HSkillItem>();
		// A clipped child panel holds the skill strip; a new depth from PopupUtil gives it its own
		// draw order.
		UIPanel panel = UICreate.create<UIPanel>(gameObject, -235-33, 138, 0f);
		panel.depth = PopupUtil.getNewDepth();
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		panel.baseClipRegion = new Vector4(242, -40, 552, 150);
		UIScrollView scrollView = panel.gameObject.AddComponent<UIScrollView>();
		// skillCount is the Count of the same cached skillList that UpdateData later walks, so one
		// HSkillItem exists for each VO it indexes.
		int skillCount = HellManager.GetInstance().dataYingZhao.skillCount;
		for(int i = 0; i < skillCount; i++) {
			// Items sit 100 px apart starting at x=20, so item 0 is at 20 and item 2 at 220.
			var skillItem = new HSkillItem(panel.gameObject, i*100+20, 0);
			// Hooking each icon to the scroll view lets a drag that starts on an icon still scroll
			// the clipped strip.
			skillItem.dragScrollView.scrollView = scrollView;
			skillList.Add(skillItem);
		}
		
		btnFight = UICreate.createCustomInlayButton(gameObject, "BtnFight", "btn9", "click_Mask", "", -20, -260, OnClick, "MyUISettings");
		btnFight.setText(LanUtil.getValue("신수레벨업"), false);
		btnFight.setSize(155, 55);
		btnFight.setTextEffect(UILabel.Effect.None);
		btnFight.setTextlabelColor(new Color32(130, 70, 10, 255));

		// The model is only requested if the host assigned loadModel before InitUI runs; otherwise
		// nothing is loaded here.
		if(loadModel != null) {
			var vo = HellConfig.GetVOYuLing(HellConfig.ID_YING_ZHAO);
			loadModel(vo.modelUrl);
		}

		
		UpdateData();
	}
	
	/// <summary>
	/// Only sends the request; the panel's labels change when its host calls UpdateData again.
	/// </summary>
	private void OnClick(GameObject go) {
		AppFacade.getInstance().SendNotification("sHellYingZhaoLevelUp");
	}
	
	/// <summary>
	/// Reads dataYingZhao afresh each time, so stats and costs recomputed by its level setter are
	/// picked up.
	/// </summary>
	public void UpdateData() {
		var vo = HellManager.GetInstance().dataYingZhao;
		labLevel.text = LanUtil.getValue("[3c646e]lv：[-]") + "[e61e1e]" + vo.level;
		labPropertyCur.text = GetPropertyText(vo.propertyCur, "[e6e6e6]");
		labPropertyNext.text = GetPropertyText(vo.propertyNext, "[007819]");

		// A cost is shown in red when it exceeds the owned count, else green: with costCur {5,3}
		// and levelUpItems {2,7}, the first label shows 2/5 in red and the second 7/3 in green.
		string color = vo.costCur[0] > vo.levelUpItems[0] ? "[e61e1e]":"[007819]";
		labCost1.text = color + vo.levelUpItems[0] + "[-]/" + vo.costCur[0];
		color = vo.costCur[1]>vo.levelUpItems[1] ? "[e61e1e]":"[007819]";
		labCost2.text = color + vo.levelUpItems[1] + "[-]/" + vo.costCur[1];

		var skillVOs = vo.skillList;
		for(int i = 0; i < skillVOs.Count; i++) {
			skillList[i].UpdateData(skillVOs[i]);
		}
		
		// When both costs are zero the button is shown in its disabled state.
		if(vo.costCur[0] == 0 && vo.costCur[1] == 0) {
			btnFight.showDisableState();
		}
	}

	/// <summary>
	/// Builds one line per positive entry, where index i picks the i-th of three stat labels, so
	/// the array order must match; zero or negative entries are skipped. For {0, 15, 40} it yields
	/// the second and third labels with +15 and +40, joined by a newline, and if no entry is
	/// positive it returns the localized fallback text instead.
	/// </summary>
	private string GetPropertyText(int[] propertys, string color = "[e6e6e6]") {
		String[] strs = new string[] {LanUtil.getValue("[3c646e]공격[-]"), LanUtil.getValue("[3c646e]방어[-]"), LanUtil.getValue("[3c646e]HP[-]")};
		string str = "";
		for(int i = 0; i < propertys.Length; i++) {
			if(propertys[i] > 0) {
				if(string.IsNullOrEmpty(str)) {
					str = strs[i] + color + " +" + propertys[i] + "[-]";
				} else {
					str = str + "\n" + strs[i] + color + " +" + propertys[i] + "[-]";
				}
			}
		}
		if(string.IsNullOrEmpty(str)) return LanUtil.getValue("[3c646e]없음[-]");
		return str;
	}
	
	/// <summary>
	/// One skill cell showing icon, name and either nothing or the unlock level below it; it starts
	/// with skill ID 0 until UpdateData supplies a VO.
	/// </summary>
	private class HSkillItem {
		private GameObject gameObject;
		protected SkillItem skillItem;
		private UILabel labName;
		private UILabel labOpt;
		public UIDragScrollView dragScrollView;
		
		private HellYingZhaoSkillVO skillVO;
		
		public HSkillItem(GameObject parent, int x, int y) {
			gameObject = UICreate.createGameObject(parent, x, y, 0);
			skillItem = UICreate.create<SkillItem>(gameObject, 0, -20, 0);
			skillItem.skillSize = 74;
			skillItem.SetSkillID(0);
			skillItem.onClickItem = OnClickSkill;
			dragScrollView = skillItem.gameObject.AddComponent<UIDragScrollView>();
			labName = UICreate.createLabelType(gameObject, "", 107, 0, -72, 1, 1, 20);
			labOpt = UICreate.createLabelType(gameObject, "", 134, 0, -95, 1, 1, 20);
		}
		
		/// <summary>
		/// Opens skill tips for the VO last given to UpdateData, whether or not that skill is open
		/// yet.
		/// </summary>
		private void OnClickSkill(GameObject go) {
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("skillTips", 0, 0, null, skillVO.skillID));
		}

		public void UpdateData(HellYingZhaoSkillVO skillVO) {
			this.skillVO = skillVO;
			labName.text = skillVO.name;
			// Open skills get their real icon and an empty caption; locked ones keep the previous
			// icon and show the open level followed by a localized suffix.
			if(skillVO.isOpen) {
				labOpt.text = "";
				skillItem.SetSkillID(skillVO.skillID);
			} else {
				labOpt.text = string.Format("{0}{1}", skillVO.openLevel, LanUtil.getValue("레벨해제"));
			}
		}
	}
	
	/// <summary>
	/// Callback through which a panel asks its host to show a model by URL; HellYuLingDescPanel
	/// reuses this type.
	/// </summary>
	public delegate void LoadModel(string url);
}
