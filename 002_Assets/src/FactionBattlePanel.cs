/*
 * Drives the faction battle panel. Start loads the atlas, and the load callback builds four hidden
 * sections (first-time ranking, shared note, pre-battle groups and in-progress list), the time bar
 * and two buttons, then sends sGetFactionAgainstInfo. updateFactionBattle does nothing until that
 * build finishes. After that it reads the battle state from FactionBattleMgr, shows the sections
 * for that state and fills their labels. curOpenHandleType on the manager is shared with other
 * screens: the view button sets it, and OnDestroy consumes it to decide whether the battle main
 * menu reopens.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class FactionBattlePanel : BasePanel
{
	private UIAtlas _atlas = null;

	private GameObject _objFrist = null;

	private GameObject _objPreCommon = null;

	private GameObject _objPre = null;

	private GameObject _objGoing = null;

	private DragList _VSList = null;

	private UILabel _lblGoingTitle = null;

	private UILabel _lblTime = null;

	private List<UILabel> lsPreName = new List<UILabel>();

	/// <summary>
	/// Set only at the end of initUI; until then updateFactionBattle returns early, because the
	/// section objects and labels it writes are still null.
	/// </summary>
	private bool isInit = false;

	private UILabel lblCommonTimeTop;

	private UILabel lblCenterHigh;

	private Button btnGo;

	protected override void OnStart()
	{
		base.OnStart();
		base.transform.name = "FactionBattleaPanel";
		// The panel UI depends on the atlas, so every widget is built inside this load callback
		// rather than in OnStart itself.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("factionBattle", "").Replace("?", ""), delegate (LoadParam param)
		{
			loadAtlas(param);
		}, null, null, null, 2);
	}

	private void OnDestroy()
	{
		// The values 2 and 1 equal FactionConst.PANEL_OEPN_TYPE_FACTION_BATTLE and
		// PANEL_OPEN_TYPE_FACTION; both are reset to 0, but only type 2 reopens FactionBattleMain
		// when this panel closes.
		if (FactionBattleMgr.getInstance().curOpenHandleType == 2)
		{
			FactionBattleMgr.getInstance().curOpenHandleType = 0;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleMain"));
		}
		else if (FactionBattleMgr.getInstance().curOpenHandleType == 1)
		{
			FactionBattleMgr.getInstance().curOpenHandleType = 0;
		}
	}

	private void loadAtlas(LoadParam param)
	{
		// Publishes the atlas on the manager as well, so other faction battle widgets can share
		// it.
		FactionBattleMgr.getInstance().atlas = (_atlas = param.uiatlas);
		initUI();
	}

	private void initUI()
	{
		Image background = UICreate.create<Image>(base.gameObject, 440f, -229f, 0f);
		background.setDepth(-1);
		background.Url = UrlManager.GetImagesPath("bg/xunbao_bg2.jpg");
		background.setSize(836, 440);
		background.setEnable(false, false);
		createFirst();
		createPreCommon();
		createPre();
		createGoing();
		UISprite timeBar = UICreate.createUISprite(base.gameObject, "board1", 440f, -37f);
		timeBar.SetDimensions(834, 51);
		timeBar.depth = 1;
		_lblTime = UICreate.createLabelType(timeBar.gameObject, LanUtil.getValue(108260), 101, -78);
		btnGo = UICreate.createButton(base.gameObject, LanUtil.getValue(108255), 776, -482, 155, 53, 28);
		btnGo.name = "btnGo";
		btnGo.styleName = "ButtonOrange";
		btnGo.onClick = onButton;
		btnGo.setLocation(776, -482, -400);
		UICreate.createRedPoint(btnGo.gameObject, "factionBattleJoin", 68, 20).depth = 4;
		Button viewButton = UICreate.createButton(base.gameObject, LanUtil.getValue(108256), 613, -482, 155, 53, 28);
		viewButton.name = "btnView";
		viewButton.styleName = "ButtonCancel";
		viewButton.onClick = onButton;
		viewButton.setLocation(613, -482, -400);
		UISprite helpIcon = UICreate.createUISprite(base.gameObject, "yiwen", 58f, -484f, showDesView);
		isInit = true;
		// Sent last so the reply, routed by FactionCommand to FactionProxy.getAgainstInfo, arrives
		// after isInit is true and the update can fill the widgets.
		AppFacade.getInstance().SendNotification("sGetFactionAgainstInfo");
	}

	private void showDesView(GameObject go)
	{
		AppFacade instance = AppFacade.getInstance();
		RuleData ruleData = new RuleData
		{
			m_des = LanUtil.getValue(108283)
		};
		instance.SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, ruleData));
	}

	private void createFirst()
	{
		_objFrist = UICreate.createGameObject(base.gameObject);
		_objFrist.gameObject.SetActive(false);
		GameObject listRoot = UICreate.createGameObject(_objFrist, 432f, -300f);
		UILabel rankLabel = UICreate.createLabelType(listRoot.gameObject, LanUtil.getValue(108257), 101);
		rankLabel.spacingY = 52;
		rankLabel.pivot = UIWidget.Pivot.Left;
		rankLabel.transform.localPosition = new Vector3(-367f, 0f);
		rankLabel.depth = 2;
		CreateFactionList(listRoot);
	}

	/// <summary>
	/// Draws five stacked row backgrounds 74 units apart, at y = 175, 101, 27, -47 and -121. Only
	/// rows 0 to 2 get a named rank sprite; rows 3 and 4 pass an empty sprite name.
	/// </summary>
	private static void CreateFactionList(GameObject spBgFirst)
	{
		for (int i = 0; i < 5; i++)
		{
			UISprite rowBg = UICreate.createUISprite(spBgFirst.gameObject, "board3_1", 6f, 175 - i * 74);
			rowBg.SetDimensions(815, 72);
			rowBg.depth = 2;
			string bgSpname = "";
			switch (i)
			{
			case 0:
				bgSpname = "tips_BG5";
				break;
			case 1:
				bgSpname = "tips_BG2";
				break;
			case 2:
				bgSpname = "tips_BG0";
				break;
			}
			UISprite rankBg = UICreate.createUISprite(rowBg.gameObject, bgSpname, -282f, 0f);
			rankBg.SetDimensions(250, 70);
			rankBg.depth = 3;
		}
	}

	private void createPreCommon()
	{
		_objPreCommon = UICreate.createGameObject(base.gameObject);
		_objPreCommon.gameObject.SetActive(false);
		UILabel bottomNote = UICreate.createLabelType(_objPreCommon, LanUtil.getValue(108259), 107);
		bottomNote.transform.localPosition = new Vector3(271f, -483f);
	}

	private void createPre()
	{
		_objPre = UICreate.createGameObject(base.gameObject);
		_objPre.gameObject.SetActive(false);
		GameObject listRoot = UICreate.createGameObject(_objPre, 434f, -280f);
		UILabel rankLabel = UICreate.createLabelType(listRoot.gameObject, LanUtil.getValue(108262), 101);
		rankLabel.spacingY = 52;
		rankLabel.pivot = UIWidget.Pivot.Left;
		rankLabel.transform.localPosition = new Vector3(-374f, 0f);
		rankLabel.depth = 2;
		// Builds a 4-column grid of 16 name labels. For example, i = 5 gives x = -198 + 1*154 =
		// -44 and y = 175 - 1*72 = 103, which puts the second row on the faction row backgrounds
		// drawn below.
		for (int i = 0; i < 16; i++)
		{
			UILabel preNameLabel = UICreate.createLabelType(listRoot.gameObject, LanUtil.getValue(310346), 107);
			preNameLabel.pivot = UIWidget.Pivot.Left;
			preNameLabel.transform.localPosition = new Vector3(-198 + i % 4 * 154, 175 - i / 4 * 72);
			preNameLabel.depth = 3;
			// Kept in creation order; updateFactionBattle writes the ready groups into these by
			// index.
			lsPreName.Add(preNameLabel);
		}
		CreateFactionList(listRoot.gameObject);
		UILabel listNote = UICreate.createLabelType(listRoot.gameObject, LanUtil.getValue(108263), 101, 32, -116);
		listNote.depth = 3;
	}

	private void createGoing()
	{
		_objGoing = UICreate.createGameObject(base.gameObject);
		_objGoing.gameObject.SetActive(false);
		GameObject listRoot = UICreate.createGameObject(_objGoing, 434f, -266f);
		GameObject parent = UICreate.createGameObject(_objGoing, 435f, -48f);
		_lblGoingTitle = UICreate.createLabelType(parent.gameObject, LanUtil.getValue(108264), 101, 331);
		_lblGoingTitle.depth = 3;
		lblCenterHigh = UICreate.createLabelType(_objGoing, LanUtil.getValue(108269), 107, 292, -482);
	}

	private void onButton(GameObject go)
	{
		// The view button sets open type 1, so OnDestroy only clears the flag and doesn't reopen
		// the battle main menu a second time.
		if (go.name == "btnView")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 2));
			FactionBattleMgr.getInstance().curOpenHandleType = 1;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleMain"));
		}
		else
		{
			// A forbidden map only shows a floating message. If the player isn't already in the
			// faction battle instance, the two instance ids are requested. doEndTime runs in every
			// case after this check.
			if (FactionBattleConfig.getInstance().isForbiddenMap())
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
			}
			else if (!FuBenUtil.isFactionBattle())
			{
				FactionBattleMgr.getInstance().curOpenHandleType = 0;
				AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>
				{
					3022000,
					3022001
				});
			}
			LimitActiviteHintUI.getInstance().doEndTime();
		}
	}

	public void updateFactionBattle()
	{
		if (!isInit)
		{
			return;
		}
		// The states match the FactionConst values: 3 = not started for the first time, 0 = not
		// started, 1 = started, 2 = ended. The shared note section is visible in both not-started
		// states.
		int battleState = FactionBattleMgr.getInstance().getBattleState();
		_objFrist.gameObject.SetActive(battleState == 3);
		_objPreCommon.gameObject.SetActive(battleState == 3 || battleState == 0);
		_objPre.gameObject.SetActive(battleState == 0);
		_objGoing.gameObject.SetActive(battleState == 1 || battleState == 2);
		switch (battleState)
		{
		case 3:
			_lblTime.text = string.Format(LanUtil.getValue(108260), FactionBattleMgr.getInstance().getOpenWeek());
			break;
		case 0:
		{
			List<string> battleReadyGroup = FactionBattleMgr.getInstance().getBattleReadyGroup();
			// The ready-group strings fill lsPreName in order; any label past the list's count
			// keeps its previous text.
			for (int i = 0; i < battleReadyGroup.Count; i++)
			{
				lsPreName[i].text = battleReadyGroup[i];
			}
			_lblTime.text = string.Format(LanUtil.getValue(108260), FactionBattleMgr.getInstance().getOpenWeek());
			break;
		}
		case 1:
			if (FactionBattleMgr.getInstance().isBattleStepOne())
			{
				// The title depends on two flags: whether this is step one and whether the battle
				// is ready. Each combination picks one of four language entries.
				_lblGoingTitle.text = LanUtil.getValue((!FactionBattleMgr.getInstance().isBattleReady()) ? 108265 : 108264);
			}
			else
			{
				_lblGoingTitle.text = LanUtil.getValue((!FactionBattleMgr.getInstance().isBattleReady()) ? 108267 : 108266);
			}
			setList();
			_lblTime.text = string.Format(LanUtil.getValue(108260), FactionBattleMgr.getInstance().getOpenWeek());
			lblCenterHigh.text = LanUtil.getValue(108269);
			break;
		case 2:
			_lblGoingTitle.text = LanUtil.getValue(108268);
			_lblTime.text = string.Format(LanUtil.getValue(108278), FactionBattleMgr.getInstance().getOpenWeek());
			// An empty or null best-family name chooses the plain message; otherwise the name is
			// formatted into the other message.
			if (string.IsNullOrEmpty(FactionBattleMgr.getInstance().getFinishBestFamily()))
			{
				lblCenterHigh.text = LanUtil.getValue(108300);
			}
			else
			{
				lblCenterHigh.text = string.Format(LanUtil.getValue(108299), FactionBattleMgr.getInstance().getFinishBestFamily());
			}
			setList();
			break;
		}
		// The go button's gray look always follows the manager's can-enter flag, whatever the
		// state.
		btnGo.enable = FactionBattleMgr.getInstance().getIsBattleCanIn();
		btnGo.SetBtnGray(!btnGo.enable);
	}

	private void setList()
	{
		// The list is created once, on the first started or ended update, and later calls only
		// replace its data.
		if (_VSList == null)
		{
			_VSList = new DragList(_objGoing.gameObject, new Vector4(0f, -144f, 820f, 386f), DragList.Horizontal, "dragList");
			_VSList.setLocation(432, -122);
			_VSList.setBarVisible(false);
			_VSList.dragable(true);
			// Takes its depth from the UIPanel three parents up plus one, so the list draws above
			// the panel that hosts this window.
			_VSList.depth = base.transform.parent.parent.parent.GetComponent<UIPanel>().depth + 1;
			_VSList.setCell<FactionBattleVSItem>(80, 810);
		}
		_VSList.setListData(FactionBattleMgr.getInstance().getBattleAgainstList());
	}
}
