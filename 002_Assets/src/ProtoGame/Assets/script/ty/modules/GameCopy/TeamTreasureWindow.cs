/*
 * Builds the team-treasure window: a scrollable list of boss entries on the left, read from the
 * "teamTreasure" list of the GameCopy config. The right side shows either the selected entry's
 * drops or its boss model and stats, which are looked up in the robot config by bossID. OnStart
 * reads the config, registers the mediator and starts loading the atlas; all widgets are built in
 * initSingleUI only once that load calls back. Selecting an entry sets selectInfo, which every
 * later refresh, the level gate on the buttons and the match and enter requests read. The
 * remaining-entries label is refreshed through the mediator's rCopyInfo and rCopyTimes calls.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class TeamTreasureWindow : Window
{
	UIAtlas atlas;
	GameObject objItemList;
	/// <summary>
	/// Config entries, each a dictionary read by key: bossID, level, titleName, itemInfo, itemID,
	/// dropText, posInfo and mapID.
	/// </summary>
	List<object> lsMonsterInfo;
	GameObject objDrops;
	GameObject objMonster;
	UILabel lblDropsInfo;
	GameObject objItems;
	RotationModel modelMonster;
    /// <summary>
    /// Robot config keyed by bossID; each value supplies the model id jid and the attack, defense,
    /// hp, hit and avoid values shown in the stat labels.
    /// </summary>
    Dictionary<string, object> robot;
    /// <summary>
    /// The entry currently selected; it stays null until setSelectInfo first runs in initSingleUI.
    /// </summary>
    Dictionary<string, object> selectInfo;
	UISprite spRightSelect;
	/// <summary>
	/// Lists indexed like lsMonsterInfo: lsImageBtns holds each row button and lisbutton holds its
	/// background sprite, whose name flips between board3_1 and board3_2.
	/// </summary>
	List<Image> lsImageBtns;
	List<UISprite>  lisbutton;
	/// <summary>
	/// True shows the drops view; false shows the boss model and stats view.
	/// </summary>
	bool isDrops = true;
	UISprite spTabSelect;

	UISprite spTh;
	UILabel lblCopyTimes;
	
	/// <summary>
	/// Remaining entries, clamped at 0 and shown against a fixed total of 3.
	/// </summary>
	int enterNum;
	
	Button btnMatch;
	Button btnTeam;

	/// <summary>
	/// After createImageBtn has run for every entry, this is the last index whose level requirement
	/// the player meets, or 0 if none.
	/// </summary>
	int curSelectIndex = 0;
	int lastPanelOffY = 0;

	UISprite zhenxiImg;
	UILabel zhenxiLab;
	UISprite bossImg;
	UILabel bossLab;
	UILabel attackLab;
	UILabel defenseLab;
	UILabel hpLab;
	UILabel hitLab;
	UILabel avoidLab;

	protected override void OnStart(){
		setSize(870, 520);
        Dictionary<string, object> json = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
        Dictionary<string, object> teamTreasure = json["teamTreasure"] as Dictionary<string, object>;
        lsMonsterInfo = teamTreasure["list"] as List<object>;
        robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
		// initSingleUI needs the atlas, so it runs from this load callback rather than here.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy","").Replace("?",""),this.loadAtlas,null,null,null,2);
		AppFacade.getInstance().RegisterMediator(new TeamTreasureMediator(this));
	}

	UIPanel dragPanel;

	public override void destroy(){
		
		base.destroy ();
		// The mediator must go with the window, or later notifications would reach a destroyed
		// view.
		AppFacade.getInstance().RemoveMediator("TeamTreasureMediator");
	}
	void loadAtlas(LoadParam param){
		atlas = param.uiatlas;
		initSingleUI();
	}
	void initSingleUI(){
		updateReaderQ(3400);
		// Drag panel for the entry list; its clip region and a render queue starting at 3500 are
		// set just below.
		objItemList = GameCopyUtil.initDragPanel(transform,"",378,480,this.getParentDepth());
		objItemList.transform.localPosition = new Vector3(210f, -114);
		dragPanel = objItemList.GetComponent<UIPanel>();
		dragPanel.baseClipRegion = new Vector4(-4f, -152, 378, 480f);
		dragPanel.renderQueue = UIPanel.RenderQueue.StartAt;
		dragPanel.startingRenderQueue = 3500;
		UISprite spBoardBg = UICreate.createUISprite(content,"board2", 435, -200,null,null);
		spBoardBg.depth = -1;
		spBoardBg.SetDimensions(834, 485);
		UISprite spBoardFrame = UICreate.createUISprite(spBoardBg.gameObject,"window_jiange", -35, 0,null,null);
		spBoardFrame.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
		spBoardFrame.SetDimensions(40, 480);
		UISprite spLeftBetweenBg = UICreate.createUISprite(spBoardBg.gameObject,"board10",366,0,null,null);
		spLeftBetweenBg.SetDimensions(100, 485);
		spLeftBetweenBg.color = new Color(1f, 1f, 1f, 80/255f);		
        // 左侧的栏目选择选中帧
		spTabSelect = UICreate.createUISprite(content,"frame_xuanzhong", 6, 0,null,null);
		spTabSelect.depth = 10;
		spTabSelect.SetDimensions(365, 126);
        lsImageBtns = new List<Image>();
        lisbutton = new List<UISprite>();

		// Must run after both lists are created, because each call appends one row at index i.
		for(int i=0 ; i < lsMonsterInfo.Count; i++)
		{
			createImageBtn(lsMonsterInfo[i] as Dictionary<string, object>, i);
		}

		UISprite dropSprite = UICreate.createUISprite(content,"toolBG_Q_icon",800,-15);
		zhenxiImg = UICreate.createUISprite(dropSprite.gameObject,"d-zx",0,7,this.onChangeInfo,this.atlas);
		zhenxiImg.depth = 1;
        zhenxiLab = UICreate.createLabelType(zhenxiImg.gameObject, LanUtil.getValue(LanUtil.getValue(310424)), 136, 0, -40, 1, 1, 20);
		zhenxiLab.name = "zhenxiLab";

		UISprite mobsterSprite = UICreate.createUISprite(content, "toolBG_Q_icon", 800, -100);
		bossImg = UICreate.createUISprite(mobsterSprite.gameObject,"d-mt",0,7,this.onChangeInfo,this.atlas);
		bossImg.depth = 1;
        bossLab = UICreate.createLabelType(bossImg.gameObject, LanUtil.getValue(LanUtil.getValue(310425)), 107, 0, -40, 1, 1, 20);
		bossLab.name = "bossLab";

		objDrops = createObj ("objDrops",new Vector3(418, -410),this.gameObject.transform);
		UISprite board_dropsItem = UICreate.createUISprite(objDrops, "board2", 148, 345, null, MyUISettings.atlas4);
		board_dropsItem.SetDimensions(215, 55);
        UICreate.createLabelType(board_dropsItem.gameObject, LanUtil.getValue(LanUtil.getValue(310461)), 107, 0, 0, 1, 1, 24);
		lblDropsInfo = UICreate.createLabelType(objDrops,"",101,145,295);
        UILabel tishi2 = UICreate.createLabelType(objDrops, LanUtil.getValue(LanUtil.getValue(310462)), 107, 145, 250, 1, 1, 20);
		tishi2.overflowMethod = UILabel.Overflow.ShrinkContent;
		tishi2.SetDimensions(350, 60);
		// spTh is created before setSelectInfo(0) below, which toggles it.
		spTh = UICreate.createUISprite(objDrops,"th",-85,-141);
		spTh.depth = 2;
        UICreate.createLabelType(spTh.gameObject, LanUtil.getValue(181142), 101, 108, 0, 1, 1, 20);

		UISprite board_dropsTitle = UICreate.createUISprite(objDrops, "board2", 148, 130, null, MyUISettings.atlas4);
		board_dropsTitle.SetDimensions(215, 55);
        UICreate.createLabelType(board_dropsTitle.gameObject, LanUtil.getValue(115003), 107, 0, 0, 1, 1, 24);
		objItems = createObj("objItems",new Vector3(14, 40),objDrops.transform);

        // The first selection happens before the buttons exist, hence the null check in
        // setSelectInfo. The model and stat labels below read selectInfo, so this call must come
        // first.
        setSelectInfo(0);
		objMonster = createObj ("objMonster",new Vector3(434, -305),this.gameObject.transform);
        SimpleBg monsterBg = UICreate.createSimpleBg(objMonster, UrlManager.GetImagesPath("bg/bgdb_3.png"), 130, -40, 247, 73, 0);
		monsterBg.depth = 0;
        modelMonster = UICreate.createRotationModel(objMonster, UrlManager.ModelPath(JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "jid"), "monster"));
		modelMonster.SetLocation(128,-40,-150);
		modelMonster.setColliderCenter (27, 130, 0);
		modelMonster.setColliderSize (360, 340, 0);

        string attack = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "attack");
        attackLab = UICreate.createLabelType(objMonster, LanUtil.getValue(LanUtil.getValue(310463)) + attack, 124, -40, -100, 200, 30, 20);
        string defense = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "defense");
        defenseLab = UICreate.createLabelType(objMonster, LanUtil.getValue(LanUtil.getValue(310464)) + defense, 124, 150, -100, 200, 30, 20);
        string hp = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "hp");
        hpLab = UICreate.createLabelType(objMonster, LanUtil.getValue(LanUtil.getValue(310465)) + hp, 124, -40, -140, 200, 30, 20);
        string hit = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "hit");
        hitLab = UICreate.createLabelType(objMonster, LanUtil.getValue(LanUtil.getValue(310466)) + hit, 124, 150, -140, 200, 30, 20);
        string avoid = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "avoid");
        avoidLab = UICreate.createLabelType(objMonster, LanUtil.getValue(LanUtil.getValue(310467)) + avoid, 124, -40, -180, 200, 30, 20);

		// Needs objDrops, objMonster, objItems, both tab sprites and modelMonster, all created
		// above.
		updateInfo();

		btnTeam = UICreate.createButton(this.gameObject,LanUtil.getValue(181120), 776, -550, 154, 56, 28);
		btnTeam.name="teamBtn";
        btnTeam.styleName = "ButtonOrange";
        btnTeam.onClick = this.onButton;

		btnMatch = UICreate.createButton(this.gameObject,LanUtil.getValue(181121), 613, -550, 154, 56, 28);
		btnMatch.name="matchBtn";
		btnMatch.styleName = "ButtonOrange";
        btnMatch.onClick = this.onButton;

		UILabel lblTimes = UICreate.createLabel(this.gameObject,LanUtil.getValue(181116),30,-550,200,30,24);
		lblTimes.effectStyle = UILabel.Effect.None;
		// Shows a placeholder 0/3 in red until the mediator delivers the copy info requested just
		// below.
		lblCopyTimes = UICreate.createLabel(this.gameObject,"[ff1400]" + 0 + "[-]" + "/" + "3",135,-550,100,30,20);
		lblCopyTimes.effectStyle = UILabel.Effect.None;
		AppFacade.getInstance().SendNotification("sGeneralCopyInfo", 3009000);
		// Re-selects the index chosen in createImageBtn now that the buttons exist, so their
		// enabled and grey state match the level gate.
		onTabChange(lsImageBtns[curSelectIndex].gameObject);
	}
	/// <summary>
	/// The remaining count is totalTimes minus times, floored at 0. For example, 3 and 1 give 2,
	/// shown as [3c646e]2/3; 3 and 4 give -1, which is clamped to 0 and shown red as
	/// [ff1400]0[-]/3.
	/// </summary>
	internal void rCopyInfo(msg.CopyInfo body){
		enterNum = body.totalTimes - body.times;
		enterNum = enterNum < 0 ? 0 : enterNum;
		lblCopyTimes.text = enterNum!=0?"[3c646e]" + enterNum + "/" + 3:"[ff1400]" + enterNum + "[-]" + "/" + 3;
	}
	internal void rCopyTimes(object body){
		// The body must be a boxed int; any other type throws InvalidCastException at this
		// unboxing.
		enterNum = (int)body;
		enterNum = enterNum < 0 ? 0 : enterNum;
		lblCopyTimes.text = enterNum!=0?"[3c646e]" + enterNum + "/" + 3:"[ff1400]" + enterNum + "[-]" + "/" + 3;
	}
	void onButton(GameObject go)
	{
		List<TeamMemVo> array;
		// Match button: with no team, a solo matching request is sent; a leader whose team is
		// below TeamManager.maxcount starts team matching; a non-leader or a full team sends
		// nothing. In every case the team list for the selected mapID opens and this window
		// closes.
		if (go.name == "matchBtn")
		{
			array = TeamManager.GetInstance().MyTeamMes.mems;
			if (array.Count == 0)
			{
				AppFacade.getInstance().SendNotification("SmemberCreateMatching", JsonUtil.getInt(selectInfo, "mapID"));
			}
			else
			{
				if (TeamManager.GetInstance().Myisleader() && array.Count < TeamManager.maxcount)
				{
					AppFacade.getInstance().SendNotification("SteamCreateMatching", JsonUtil.getInt(selectInfo, "mapID"));
				}
			}
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamWindow",0,0,null, "TeamListPanel#" + JsonUtil.getInt(selectInfo,"mapID")));
			this.onClose(null);
		}
		else
		{
			// Team button: with no team, an alert is shown whose confirmation opens team creation.
			// When FuBenUtil.isGroupBoss() is true, only a notice is shown. A leader of two or
			// more members enters at once, while a leader alone confirms first. A non-leader gets
			// an alert with cancel enabled, and confirming it sends SremindLeader.
			array = TeamManager.GetInstance().MyTeamMes.mems;
			if (array.Count == 0)
			{
				MyAlert.getInstance().showWindow(LanUtil.getValue(181000), this.toTeamCreate);
			}else{
				if(AssemblyCSharp.FuBenUtil.isGroupBoss())
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
				}else{
					if (TeamManager.GetInstance().Myisleader())
					{
						if (array.Count > 1)
						{
							enterTeamCopy ();
						}
						else if (array.Count == 1)
						{
							MyAlert.getInstance().showWindow(LanUtil.getValue(181001), this.enterTeamCopy);
						}
					}	
					else
					{
						MyAlert.cancelEnable = true;
						MyAlert.getInstance().showWindow(LanUtil.getValue(104152), ()=> {
								AppFacade.getInstance().SendNotification("SremindLeader", 0);
								FloatTextControl.addCenterMulti(LanUtil.getValue(104153));
							}, "", null, 0, false, 24, 400, 250, this.getParentDepth() + 1, true);
					}
				}
			}
		}
	}
	void toTeamCreate(){
		// The selected mapID is stored as a string so the team-creation panel opened next knows
		// which copy to use.
		TeamManager.GetInstance().Choicekind = JsonUtil.getString(selectInfo, "mapID");
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamWindow",0,0,null, "CreatTeamPanel"));
	}
	void enterTeamCopy()
	{
		int mapId = 3009000;
			// A lone player is checked with GetRemainingstatebyid for map 3009000 and is stopped
			// with a notice if it returns false; teams skip this check. The enter request itself
			// uses the selected entry's mapID.
			if (TeamManager.GetInstance().MyTeamMes.mems.Count == 1)
			{
				if (!TaskDailyManager.GetInstance().GetRemainingstatebyid(mapId.ToString()))
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(104158));
					return;
				}
			}
				
			AppFacade.getInstance().SendNotification("SrequestEnterCopy", JsonUtil.getInt(selectInfo, "mapID"));		
	}
	/// <summary>
	/// Reuses existing ToolImage children for the first items, creates new ones for the rest, and
	/// destroys any surplus.
	/// </summary>
	void updateItems(List<object> lsItems){
		ToolImage ib;
		for (int i = 0; i < lsItems.Count; i++)
		{
			if (i < this.objItems.transform.childCount)
			{
				ib = objItems.transform.GetChild(i).gameObject.GetComponent<ToolImage>();
				// Reused cells keep the position they got when created at this index, so only
				// their value and name change.
				ib.Value = MoreUtil.PackVo(lsItems[i].ToString());
				ib.name = lsItems[i].ToString();
			}
			else
			{
				ib = UICreate.create<ToolImage>(this.objItems, 0f, 0f, 0f);
				ToolVO vo = MoreUtil.PackVo(lsItems[i].ToString());
				ib.Value = vo;
				ib.isCountLabelShow = false;
				ib.cellType = PackConfig.cellClickType.DEFAULT;
				ib.setPackImageDepth (2);
				ib.name = vo.id;
				// Cells are laid out four per row, 90 units apart: i = 5 gives x = 5 % 4 * 90 = 90
				// and y = 8 - 1 * 90 = -82.
				ib.setLocation(i % 4 * (90), 8 - Mathf.FloorToInt(i / 4) * 90, 0.0f);
			}
		}
		// Destroy is deferred to the end of the frame, so childCount and the child indices stay
		// stable while this loop runs.
		for (int i = lsItems.Count; i < objItems.transform.childCount; i++)
		{
			GameObject.Destroy(objItems.transform.GetChild(i).gameObject);
		}
	}
    GameObject createObj(string objName, Vector3 loc, Transform parent)
    {
        // The object initializer sets members of the new object's own transform, parenting it and
        // placing it at loc with unit scale.
        GameObject obj = new GameObject
        {
            name = objName,
            transform =
            {
                parent = parent,
                localScale = Vector3.one,
                localPosition = loc,
            }
        };

        return obj;
    }
	protected override void OnLaterStart(){
		base.OnLaterStart ();
		// Hides the base window's button-list background after the base start-up has run.
		buttonlistbgSprite.gameObject.SetActive (false);
	}

	void createImageBtn(Dictionary<string ,object> info ,int i)
	{
        // Rows are stacked 115 units apart starting at y = -8, and the icon path is built from the
        // boss's jid in the robot config.
        Image btn = UICreate.createImage(objItemList.gameObject, UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robot[JsonUtil.getString(info, "bossID")], "jid") + ".png"), -17, -8 - 115*i, 50, 50);
		btn.setDepth(2);
        btn.onClick = this.onTabChange;
        UIScrollView scrollView = objItemList.GetComponent<UIScrollView>();
		scrollView.restrictWithinPanel = true;
		btn.gameObject.AddComponent<UIDragScrollView>().scrollView = scrollView;
		btn.setSize(334, 116);
		lsImageBtns.Add(btn);
        UISprite jianbian = UICreate.createUISprite(btn.gameObject, "db_jianbian", 67, 28, null, atlas);
		jianbian.depth = 3;
		jianbian.SetDimensions(230, 36);
		// The row index is stored in this sprite's name; onTabChange reads it back from the first
		// UISprite found under the clicked button.
		jianbian.name = "" + i;
        UISprite bg1 = UICreate.createUISprite(btn.gameObject, "board3_1", 0, 0);
		bg1.depth = 0;
		bg1.SetDimensions(368, 116);
		lisbutton.Add(bg1);
        UILabel lblTitle = UICreate.createLabelType(jianbian.gameObject, info["titleName"].ToString(), 132, 0, 0, 1, 1, 20);
		lblTitle.pivot = UIWidget.Pivot.Left;
		lblTitle.transform.localPosition = new Vector3(-78, 0);

        lblTitle = UICreate.createLabelType(btn.gameObject, info["itemInfo"].ToString(), 107, 0, 0, 1, 1, 20);
        lblTitle.pivot = UIWidget.Pivot.Left;
        lblTitle.transform.localPosition = new Vector3(-8, -8);									   

		// Later entries overwrite earlier ones, so with levels 30, 50 and 70 and a level-55 player
		// the selection lands on index 1. The level value must parse as an int.
		if(PlayerData.getInstance().data.level >= int.Parse(info["level"].ToString()))
		{
			curSelectIndex = i;
		}
	}



	void onChangeInfo(GameObject go)
	{
		// A click on the sprite named d-zx shows drops; any other caller switches to the boss
		// view.
		isDrops = go.name == "d-zx";
		updateInfo();
	}

	void onTabChange(GameObject go)
	{
		// All backgrounds are reset before the chosen one is highlighted, so exactly one row shows
		// board3_2.
		for (int i = 0 ; i < lisbutton.Count; i ++)
		{
			lisbutton[i].spriteName ="board3_1";
		}
		
		UISprite sp = go.GetComponentInChildren<UISprite> ();
		curSelectIndex = int.Parse(sp.name);
        setSelectInfo(curSelectIndex);
        lisbutton[curSelectIndex].spriteName = "board3_2";
		// The selection frame is reparented under the chosen row, then its local position and
		// scale are reset so it sits at the same offset on each row.
		spTabSelect.transform.parent = lsImageBtns[curSelectIndex].transform;
		spTabSelect.transform.localPosition = new Vector3(6, 0);
		spTabSelect.transform.localScale = Vector3.one;
		updateInfo();

        // The stat labels are refreshed from the robot config for the new bossID, because
        // updateInfo does not touch them.
        string attack = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "attack");
        attackLab.text = LanUtil.getValue(LanUtil.getValue(310463)) + attack;
        string defense = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "defense");
        defenseLab.text = LanUtil.getValue(LanUtil.getValue(310464)) + defense;
        string hp = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "hp");
        hpLab.text = LanUtil.getValue(LanUtil.getValue(310465)) + hp;
        string hit = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "hit");
        hitLab.text = LanUtil.getValue(LanUtil.getValue(310466)) + hit;
        string avoid = JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "avoid");
        avoidLab.text = LanUtil.getValue(LanUtil.getValue(310467)) + avoid;
	}

	void setSelectInfo(int index)
	{
        selectInfo = lsMonsterInfo[index] as Dictionary<string, object>;

        // spTh shows when the player is below the entry's level, and while it is shown both
        // buttons are disabled and greyed.
        spTh.gameObject.SetActive(PlayerData.getInstance().data.level < JsonUtil.getInt(selectInfo, "level"));
		if(btnMatch!=null)
		{
			btnMatch.enable = !spTh.gameObject.activeSelf;
			btnMatch.SetBtnGray(spTh.gameObject.activeSelf);
			btnTeam.enable = !spTh.gameObject.activeSelf;
			btnTeam.SetBtnGray(spTh.gameObject.activeSelf);
		}

	}
    void updateInfo()
	{
		// The two views are exclusive. The active tab gets the plain sprite and label style 136,
		// and the inactive one gets the _1 sprite and style 123.
		objDrops.gameObject.SetActive (isDrops);
		objMonster.gameObject.SetActive (!isDrops);

        if (isDrops)
        {
            zhenxiImg.spriteName = "d-zx";
			UILabelUtil.setLabel(ref this.zhenxiLab, 136,20);

            bossImg.spriteName = "d-mt_1";
            UILabelUtil.setLabel(ref this.bossLab, 123, 20);

            updateItems(selectInfo["itemID"] as List<object>);
            lblDropsInfo.text = JsonUtil.getString(selectInfo, "dropText");
        }
        else
        {
            zhenxiImg.spriteName = "d-zx_1";
			UILabelUtil.setLabel(ref this.zhenxiLab, 123,20);
            bossImg.spriteName = "d-mt";
            UILabelUtil.setLabel(ref this.bossLab, 136, 20);

            // The model is swapped and placed at the entry's posInfo x and y, with z fixed at
            // -150.
            modelMonster.ChangeModel(UrlManager.ModelPath(JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "jid"), "monster"));
            List<object> posInfo = selectInfo["posInfo"] as List<object>;
            modelMonster.SetLocation(int.Parse(posInfo[0].ToString()), int.Parse(posInfo[1].ToString()), -150f);
        }
	}
}
