/*
 * Description panel for one creature chosen by config id, built on HellDescPanel's widgets. It
 * fills the title, skill name and skill description from the player skill config, adds the
 * description and acquisition text, and reports the model URL through loadModel. SetData may be
 * called before the UI exists: it keeps the id, and initUI replays it. UpdateSkill lazily adds a
 * block with skill level, an experience bar and the current and next attack ranges.
 */
using UnityEngine;
using System;
using PureMVC.Patterns;
using AssemblyCSharp;

public class HellYuLingDescPanel : HellDescPanel
{
	private int id = -1;
	/// <summary>
	/// Indexed by config id minus 2001, so the eight names cover ids 2001 through 2008.
	/// </summary>
	private string[] strname2 = new string[]{"청룡", "주작", "백호", "현무", "기린", "대붕", "응룡", "영소"};

	public HellYingZhaoDescPanel.LoadModel loadModel;
	
	private GameObject levelContainer;
	public YuLingLevelVO levelVO;
	
	private UILabel labLevelDesc;
	private UILabel labCurAttack;
	private UILabel labNextAttack;
	
	private UISprite sprExp;
	private UILabel labExp;

	protected override void OnStart()
	{
		base.OnStart();
		
		name = "HellYuLingPanel";
	}

	protected override void initUI() {
		base.initUI();
		btnFight.setText(LanUtil.getValue("항복하기"), false);
		// The inherited button is relabelled but hidden, so this panel offers no action of its
		// own.
		btnFight.gameObject.SetActive(false);

		SetData(id);
	}

	public override void SetData(int id) {
		this.id = id;
		// Before creation only the id is kept; initUI calls SetData(id) again once the widgets
		// exist.
		if(isCreated==false) return;
		bool havePanelYuLing = true;
		// For id 2002, if the manager's entry is in state FINISH, the skill description block is
		// hidden and sGetReikiSkill is sent.
		if (id == 2002) {
			var v = HellManager.GetInstance().dataYuLing.Find(d => d.id == 2002);
			if (v.state == HellState.FINISH)
			{
				havePanelYuLing = false;
				AppFacade.getInstance().SendNotification("sGetReikiSkill");
			}
		}
		skillDescContainer.SetActive(havePanelYuLing);
		
		var vo = HellConfig.GetVOYuLing(id);
		labTitle1.text = strname2[vo.id - 2001];
		// Skill texts are read with keys built as skillID plus .name or .description, so an id of
		// 12 gives 12.name.
		labSkillName.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), string.Concat(new object[]{
		    vo.skillID,
		    ".name"
		}));
		labDesc.text = vo.desc;
		labSkillDesc.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), string.Concat(new object[]{
		    vo.skillID,
		    ".description"
		}));
		labGetDesc.text = vo.getWay;

		skillItem.SetSkillID(vo.skillID);

		if(loadModel != null)
			loadModel(vo.modelUrl);
	}

	protected override void OnClick (GameObject go)
	{
	}

	internal void UpdateSkill(YuLingLevelVO vo) {
		levelVO = vo;
		// levelVO is stored before the creation check.
		if(isCreated==false) return;
		// The level block is built once, on the first call after creation; later calls only update
		// its values.
		if(levelContainer == null) {
			levelContainer = UICreate.createGameObject(gameObject, -137+60, -85+25, 0);
			labLevelDesc = UICreate.createLabelType(levelContainer, "", 101024, -20, 10, 1, 1, 20);
			UICreate.createLabelType(levelContainer, LanUtil.getValue("현재공격력"), 107024, -83, -61, 160, 30, 20);
			UICreate.createLabelType(levelContainer, LanUtil.getValue("다음공격력"), 108024, 100, -61, 160, 30, 20);

			UICreate.createUISprite(levelContainer, "dian_biaoshi1", -103, -61, null);
			UICreate.createUISprite(levelContainer, "dian_biaoshi1", 85, -61, null);

			var sb = UICreate.createUISprite(levelContainer, "expBg", 0, 0, null);
			sb.pivot = UIWidget.Pivot.Left;
			sb.SetDimensions(300, 20);
			sb.transform.localPosition = new Vector3(-180+100, -21);
			sprExp = UICreate.createUISprite(levelContainer, "expFg", 0, 0, null);
			sprExp.pivot = UIWidget.Pivot.Left;
			sprExp.transform.localPosition = new Vector3(-180+100, -21);
			sprExp.depth = 1;
			labExp = UICreate.createLabelType(levelContainer, "", 101, 0+53+20, -21, 1, 1, 20);
			labExp.depth = 2;
			labCurAttack = UICreate.createLabelType(levelContainer, "", 107024, -100, -97, 160, 30, 20);
			labNextAttack = UICreate.createLabelType(levelContainer, "", 108024, 100, -97, 160, 30, 20);
			UICreate.createLabelType(levelContainer, LanUtil.getValue("필드의 일반몬스터 처치시 스킬경험치 획득"), 107024, 119, -145, 1, 1, 20);
		}
		// Bar width scales 300 px by exp/nextExp in double arithmetic and then truncates, so exp
		// 30 and nextExp 120 give 75 px.
		int width = (int) (300*levelVO.exp/levelVO.nextExp);
		
		// Widths of 6 px or less draw the bar as a Simple sprite instead of a Sliced one.
		if (width > 6) 
			sprExp.type = UISprite.Type.Sliced;
		else
			sprExp.type = UISprite.Type.Simple;
		labExp.text = string.Format("{0}/{1}", levelVO.exp, levelVO.nextExp);
		sprExp.SetDimensions(width, 20);
		labLevelDesc.text = LanUtil.getValue("스킬lv: ") + "[82460a]" + levelVO.level;
		string attack = string.Format("{0}-{1}", levelVO.minAttack, levelVO.maxAttack);
		labCurAttack.text = attack;
		string nextAttack = string.Format("{0}-{1}", levelVO.nextMinAttack, levelVO.nextMaxAttack);
		labNextAttack.text = nextAttack;
	}
}
