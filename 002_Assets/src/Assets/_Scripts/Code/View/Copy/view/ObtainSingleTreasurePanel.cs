/*
 * Shows a single-player treasure copy: a scrollable list of stage buttons on the left and, on the
 * right, either the selected stage's reward drops or its boss model with attributes. init loads
 * the "sigleTreasure" section of the GameCopy config and the robot table, then builds the whole UI
 * and requests server data. updateCopyInfo fills in the remaining reward claims, and updateBoss
 * fills in first killers, unlocked stages and pass marks. updateBoss then selects the current
 * stage through onTabChange. Each selection runs setSelectInfo, then updateInfo, which rebuilds
 * the visible view and ends in updateStartBtns, so selectInfo must be set before either view is
 * drawn.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// updateBaseInfo is overridden to just rerun updateBoss.
/// </summary>
public class ObtainSingleTreasurePanel : ObtainTreasureBasePanel {
	private UIAtlas atlas;
	
	private GameObject objItemList;

	//掉落物信息|怪物信息
	private List<object> lsMonsterInfo;

	private GameObject objDrops;
	private GameObject objMonster;
	private GameObject objItems;
	//模型
	private RotationModel modelMonster;

	/// <summary>
	/// Robot config keyed by bossID string; each entry supplies the "jid" used for both the model
	/// path and the list icon path, plus the attribute keys read in updateInfo.
	/// </summary>
	private Dictionary<string, object> robot;
	private bool isDrops = true;

	/// <summary>
	/// The lsMonsterInfo entry for the selected stage, assigned only in setSelectInfo and read for
	/// items, effects, model position, scale and mapID.
	/// </summary>
	private Dictionary<string, object> selectInfo;

	private UISprite spRightSelect;

	private List<Image> lsImageBtns;
	private UISprite spTabSelect;
	private UISprite spTh;

	/// <summary>
	/// Filled by createSpAndLebel in stage creation order, so entry j belongs to stage j, which
	/// updateBoss relies on when indexing first killers.
	/// </summary>
	private List<UILabel> lsFirstKill = new List<UILabel>();
	private UILabel lblRewardTimes;
	private Button btnRewards;
	
	private Button btnStart;

	private int curSelectIndex;

	private List<UILabel> lsLblMonsterAttr;

	private Dictionary<string, object> selectRobot;

	private int lastPanelOffY;
	private UIPanel dragPanel;
	//{'titleName':'第一层','firstype':[TYPE一血\通关],'firstkiller':第一击杀者,'power':783453,'level':80,'bossID':35002,'monsterPower':6022,'monsterLevel':65,'itemID':[100330,110024,800036,800037],'itemNum':[2,1,10,10]}
	private Dictionary<string, object> dictData;
	
	//当前领奖次数
	private int curRewardTimes;
	//最大领奖次数
	private int maxRewardTimes;
	//当前可以开启的关卡
	private int curCanStartIndex;

	//泡泡
	private UISprite spPaoPap;
	/// <summary>
	/// Bubble state: toolImgPaoPao is the item that owns the bubble and strImgPaoPaoCount its plain
	/// count, kept so checkPaoPao can re-append "×2" without stacking it.
	/// </summary>
	private UILabel lblPaoPao;
	private ToolImage toolImgPaoPao;
	private string strImgPaoPaoCount;

	/// <summary>
	/// loopCounter runs a five-tick cycle in onLoop; flag grows once per cycle and its parity picks
	/// the bubble text.
	/// </summary>
	private int loopCounter = 0;
	private int flag = 0;

	private int entryID;

	/// <summary>
	/// Tag sprites created by updateItems, all destroyed at the start of the next updateItems call.
	/// </summary>
	private List<UISprite> lsSpFlag = new List<UISprite>();

	/// <summary>
	/// Optional list of scene ids divided by 1000 in which starting a challenge is refused; stays
	/// null when the config has no "cantEnter" key.
	/// </summary>
	private List<object> lsCantEnter;

	UISprite moTou;
	UISprite diaoLuo;
	UILabel diaoluolab,motoulab;
	private Image Modelbg1, Modelbg;
	/// <summary>
	/// True only when the selected stage is unlocked and not yet passed; onButton then sends the
	/// start request instead of showing a message.
	/// </summary>
	private bool isBtnStart = true;
	//是否通关的标志
	private List<FinishLabel> finishlist = new List<FinishLabel>();
	/// <summary>
	/// Effect objects registered by the SetQueue callback, destroyed on the next updateItems so
	/// effects do not pile up on reused items.
	/// </summary>
	private List<GameObject> efflist = new List<GameObject>();

	/// <summary>
	/// Tab click throttle: false for 0.5 s after each accepted click, restored by Gettime through
	/// Invoke.
	/// </summary>
	private bool iscanattack = true;

	public void init(UIAtlas atlas) {
		this.atlas = atlas;

		// dictData supplies cantEnter, list, entryID and desc for the rest of the panel.
		dictData = (ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>)["sigleTreasure"] as Dictionary<string, object>;
		if (dictData.ContainsKey("cantEnter")) {
			lsCantEnter = dictData["cantEnter"] as List<object>;
		}
		lsMonsterInfo = dictData["list"] as List<object>;
		robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
			
		// Must run after the fields above are set, because it iterates lsMonsterInfo and indexes
		// robot by bossID.
		initSingleUI();
	}

	private void initSingleUI() {

		objItemList = GameCopyUtil.initDragPanel(gameObject.transform, "", 390, 406, depth + 1, false);
		objItemList.transform.localPosition = new Vector3(214, -164);
		dragPanel = objItemList.GetComponent<UIPanel>();
		dragPanel.baseClipRegion = new Vector4(-25, -140, 348, 430);
		dragPanel.renderQueue = UIPanel.RenderQueue.StartAt;
		dragPanel.startingRenderQueue = 3450;
		//初始化列表里面的{关卡图片}按钮
		lsImageBtns = new List<Image>();
		// One button per stage; its index becomes its name and vertical offset, and onTabChange
		// parses that name back.
		for (int i = 0; i < lsMonsterInfo.Count; i++) {
			createImageBtn(lsMonsterInfo[i] as Dictionary<string, object>, i);
		}

		// Both tab icons call onChangeInfo, which tells them apart by the names set here.
		diaoLuo = UICreate.createUISprite(gameObject, "db_icon1_1", 802, -138,onChangeInfo,MyUISettings.atlas);
		diaoLuo.depth = 1;
		diaoLuo.name = "db_iconluo";
		diaoLuo.SetDimensions(76, 74);

		diaoluolab = UICreate.createLabelType(diaoLuo.gameObject,LanUtil.getValue(310424),136,0,-40,1,1,20);

		moTou = UICreate.createUISprite(gameObject, "db_icon2", 802, -236,onChangeInfo,MyUISettings.atlas);
		moTou.depth = 1;
		moTou.name = "db_iconmo";
		moTou.SetDimensions(76, 74);
		
		motoulab = UICreate.createLabelType(moTou.gameObject,LanUtil.getValue(310425),101020,0,-40,1,1,20);
		motoulab.color = new Color32(70, 80, 90, 255);

		spRightSelect =  UICreate.createUISprite(diaoLuo.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
		spRightSelect.SetDimensions(86, 86);

		UISprite sp = UICreate.createUISprite(moTou.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
		sp.SetDimensions(86, 86);
		//掉落物 - 右边 ∨ (小图片按点击切换成这样子）
		objDrops = createObj("objDrops", new Vector3(418, -294), gameObject.transform);
		UILabel label = UICreate.createLabelType(objDrops, LanUtil.getValue(104185), 101, 150, 60, 1, 1);
		label.pivot = UIWidget.Pivot.Center;
		
		//掉落物- 奖励展示
		UILabel lblDropsTitle = UICreate.createLabelType(objDrops, LanUtil.getValue("104015"),
			101, 145, 90, 1, 1);
		
		//掉落物第一杀标题底图
		UISprite spBg2 = UICreate.createUISprite(objDrops, "board2", 149, 155, atlas: MyUISettings.atlas4);
		spBg2.SetDimensions(184, 51);
		
		UILabel lblFirstKillerTitle = UICreate.createLabelType(spBg2.gameObject, LanUtil.getValue(115054), 107024, 0, 0,
			1, 1);
		lblFirstKillerTitle.pivot = UIWidget.Pivot.Center;
		lblFirstKillerTitle.transform.localPosition = Vector3.zero;

		//掉落物道具
		objItems = createObj("objItems", new Vector3(12, -40), objDrops.transform);
		
		//更新(掉落物右边的奖品列表表内容进行调取函数)
		setSelectInfo(0);
		//怪物界面 - 左边
		objMonster = createObj("objMonster", new Vector3(434, -305), gameObject.transform);
		
		//战力等级
		GameObject objMonsterBg = UICreate.createGameObject(objMonster, 582, -468);
		objMonsterBg.transform.localPosition = new Vector3(152, -164);
		lsLblMonsterAttr = new List<UILabel>();
		for (int i = 0; i < 5; i++) {
			lsLblMonsterAttr.Add(UICreate.createLabelType(objMonsterBg.gameObject, "", 101, 0, 0,
				1, 1));
			lsLblMonsterAttr[i].pivot = UIWidget.Pivot.Left;
			// Two columns and three rows: i=0 gives (-202, 22), i=1 gives (0, 22), i=2 gives
			// (-202, -3), i=4 gives (-202, -28).
			lsLblMonsterAttr[i].transform.localPosition = new Vector3(202 * (i % 2 - 1), 22 - Mathf.FloorToInt(i / 2) * 25, -400);
			lsLblMonsterAttr[i].depth = 3;
		}
		
		// Both background images start hidden; onChangeInfo shows them only in the monster view.
		Modelbg = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), 616, -400, 292, 73);
		Modelbg.setGray(false);
		Modelbg.enable = false;
		Modelbg.setDepth(-1);
		Modelbg.gameObject.SetActive(false);
		
		Modelbg1 = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/bgdb_4.png"), 614, -280, 436, 414);
		Modelbg1.setEnable(false);
		Modelbg1.setGray(false);
		Modelbg1.setDepth(-1);
		Modelbg1.gameObject.SetActive(false);
		
		//最底部是模型的第一个图（范围）
		modelMonster = UICreate.createRotationModel(objMonster,
			UrlManager.ModelPath(JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "jid"), "monster"));
		//boss
		modelMonster.SetLocation(200, -(530 - 429), -150);
		modelMonster.setColliderCenter(27, 130, 0);
		modelMonster.setColliderSize(360, 340, 0);
		//缩放跟据config里面
		modelMonster.transform.localScale = Vector3.one * float.Parse(selectInfo["bossScale"].ToString());
		//开启挑战或者重置挑战
		btnStart = UICreate.createButton(gameObject, "[82460a]" + LanUtil.getValue(115056), 776, -553, 154, 56, 28);
		btnStart.name = "btnStart";
		btnStart.styleName = "Button";
		// Both buttons share onButton, which dispatches on the names assigned here.
		btnStart.onClick = onButton;
		btnStart.effectStyle();
		//领取奖励
		btnRewards = UICreate.createButton(gameObject, "[82460a]" + LanUtil.getValue(115057), 613, -553, 154, 56, 28);
		btnRewards.name = "btnRewards";
		btnRewards.styleName = "Button";
		btnRewards.onClick = onButton;
		btnRewards.effectStyle();

		UICreate.createRedPoint(btnRewards.gameObject, "RedSingleTreasureAward", 74, 24);
		//掉落物显示右侧的显示（开启挑战下面的选中状态）
		lblRewardTimes= UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(104016), 0, 10), 107, 526, -558, 1, 1);
		lblRewardTimes.pivot = UIWidget.Pivot.Left;
		lblRewardTimes.transform.localPosition = new Vector3(70, -556);
		lblRewardTimes.spacingY = 6;

		UISprite spQ = UICreate.createUISprite(gameObject, "yiwen", 47, -552, showDesView,MyUISettings.atlas);

		// entryID identifies this copy in the requests sent here and in onButton.
		entryID = JsonUtil.getInt(dictData, "entryID");

		AppFacade.getInstance().SendNotification("sGeneralCopyInfo", entryID);
		AppFacade.getInstance().SendNotification("s_SingleTreasureBoss");
    }

	/// <summary>
	/// Re-enables tab clicks after the throttle delay and clears any still pending call.
	/// </summary>
	void Gettime() {
		iscanattack = true;
		CancelInvoke("Gettime");
	}
    private void showDesView(GameObject go)
    {
        ModuleParam p_data = new ModuleParam("fieldDesView", 0, 0, null, new RuleData()
        {
            m_des = dictData["desc"].ToString()
        });
        AppFacade.getInstance().SendNotification("menuOpen", p_data);
    }
    
//	-定义msg.CopyInfo (message.proto 1500) {required int32 mode=1, required int32 type=2, required int32 prize=3, required int32 times=4, required int32 totalTimes=5, repeated int32 list=6} 

	internal void updateCopyInfo(msg.CopyInfo body) {
		// times is the number of claims left; with times 3 and totalTimes 10 the count is written
		// as "[0FFA7D]3" and 10, while 0 is written in the "[FF0000]" colour, and red point 143 is
		// on only while claims remain.
		curRewardTimes = body.times;
		maxRewardTimes = body.totalTimes;
		lblRewardTimes.text = string.Format(
			LanUtil.getValue(104016),
			(curRewardTimes > 0 ? ("[0FFA7D]" + curRewardTimes) : ("[FF0000]" + curRewardTimes)),
			maxRewardTimes
		);
		RedPointManager.GetInstance().SetState(143, (curRewardTimes > 0));
	}

	//更新首杀者与关卡状态
	internal void updateBoss() {
		//boss 第一击杀
		for (int j = 0; j < lsFirstKill.Count; j++) {
			lsFirstKill[j].text = "[3c646e]" + GameCopyManager.getInstance().getSingleFirstKiller(j) + "[-]";
			// The object name stores "name|id" so onRole can split out the role id.
			lsFirstKill[j].gameObject.name = GameCopyManager.getInstance().getSingleFirstKiller(j) + "|" + GameCopyManager.getInstance().getSingleFirstKillerID(j);
		}

		//更新按钮状态

		curSelectIndex = curCanStartIndex = GameCopyManager.getInstance().getCurSingleIndex();
		for (int i = 0; i <= curCanStartIndex; i++) {
			lsImageBtns[i].setGray(false);
		}
		// Goes through onTabChange, so the view is not refreshed if a tab click was accepted less
		// than 0.5 s earlier.
		onTabChange(lsImageBtns[curSelectIndex].gameObject);
		for (int i = 0; i < finishlist.Count; i++) {
			bool isfinish = GameCopyManager.getInstance().isSinglePass(i);
			finishlist[i].gameObject.SetActive(isfinish);
		}

		// onLoop is driven by the "default" frame timer from here on.
		FrameTimerManager.getTimer("default").add(1, 0, onLoop);
	}

	internal override void updateBaseInfo() {
		updateBoss();
	}

//泡泡显示的循环计数
	private void onLoop() {
		// Ticks 0 to 2 show the bubble and refresh its text, ticks 3 and 4 hide it, and tick 4
		// bumps flag, so with double rewards active the text alternates every cycle.
		loopCounter %= 5;
		if (spPaoPap != null) {
			if (loopCounter > 2) {
				spPaoPap.gameObject.SetActive(false);
			} else {
				spPaoPap.gameObject.SetActive(true);
				checkPaoPao();
			}

			if (loopCounter == 4) {
				flag++;
			}

			loopCounter++;
		}
	}

	private void onButton(GameObject go) {
		// With claims left the reward request is sent; otherwise the message depends on whether
		// every stage is passed.
		if (go.name == "btnRewards") {
			if (curRewardTimes > 0) {
				//领取奖励
				AppFacade.getInstance().SendNotification("sCopyGetReward", entryID);
			} else {
				if (GameCopyManager.getInstance().isSingleAllPass()) {
					FloatTextControl.addCenterMulti(LanUtil.getValue(104128));
				} else {
					FloatTextControl.addCenterMulti(LanUtil.getValue(104108));
				}
		    }
		} else {
			if (isBtnStart) {
				//开启挑战
				if (lsCantEnter != null)  {
					for (int i = 0; i < lsCantEnter.Count; i++)  {
						// Integer division, so scene id 12003 is compared as 12.
						if (int.Parse(lsCantEnter[i].ToString()) == MapConfig.currSceneId / 1000) {
							FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
							return;
						}
					}
				}
				// The request carries the copy entryID and the selected stage's mapID.
				AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { entryID, JsonUtil.getInt(selectInfo, "mapID") });
			} else {
				//重新挑战
				FloatTextControl.addCenterMulti(LanUtil.getValue(104110));
			}
		}
	}

	private void updateItems(List<object> lsItems, List<object> eff) {

	    // Old effects are destroyed first because new ones are attached to every item below.
	    if (efflist != null && efflist.Count > 0) {
			for (int i = 0; i < efflist.Count; i++)
			{
				Destroy(efflist[i]);
			}
		}
		efflist.Clear();
       
		ToolImage packImage;
		// Local list shadowing the field: per-item type codes, parallel to itemID and itemNum.
		List<object> lsFirstKill = selectInfo["firstype"] as List<object>;
		List<object> lsItemPaoPaoCount = selectInfo["itemNum"] as List<object>;
		// Bubble removed so it is rebuilt on the first first-kill item of the new stage.
		if (spPaoPap != null) {
			Destroy(spPaoPap.gameObject);
			spPaoPap = null;
		}

		for (int i = 0; i < lsSpFlag.Count; i++) {
			DestroyObject(lsSpFlag[i].gameObject);
		}
		lsSpFlag.Clear();

		string count = "";
		for (int i = 0; i < lsItems.Count; i++) {
			// itemNum must have at least as many entries as lsItems, since both use index i.
			count = NumberUtil.FormatCount(long.Parse(lsItemPaoPaoCount[i].ToString()));
			// Existing item images are reused; new ones go in a four-column grid, so i=5 sits at
			// (90, -82).
			if (i < objItems.transform.childCount) {
				packImage = objItems.transform.GetChild(i).gameObject.GetComponent<ToolImage>();
				packImage.Value = MoreUtil.PackVo(lsItems[i].ToString());
				packImage.setCountByText(count);
			} else {
				packImage = UICreate.create<ToolImage>(objItems, 0, 0);
				packImage.Value = MoreUtil.PackVo(lsItems[i].ToString());
				packImage.isCountLabelShow = false;

				packImage.cellType = PackConfig.cellClickType.DEFAULT;
				packImage.setPackImageDepth(2);

				packImage.name = "item" + i;
				packImage.setLocation((i % 4) * 90, 8 - Mathf.FloorToInt(i / 4) * 90);
				packImage.setCountByText(count);
			}
          
            
			// Uses the second entry of the "effect" list; SetQueue receives the created object.
			UIEffect itemEffect = UICreate.createEffect(packImage.gameObject, UrlManager.ModelPath(eff[1].ToString(), "effects/mainUI"), 0, 0, -500,SetQueue);

			if (lsFirstKill != null && i < lsFirstKill.Count) {

				if (int.Parse(lsFirstKill[i].ToString()) == ObtainTreasureConst.TYPE_FIRST_KILL)
				{
					UISprite tagSprite = UICreate.createUISprite(packImage.gameObject, "tab_bq1", -11, 8, null, MyUISettings.atlas);
                    tagSprite.transform.localEulerAngles=new Vector3(0,0,90);
					tagSprite.SetDimensions(64, 64);
                    UILabel label = UICreate.createLabel(tagSprite.gameObject, LanUtil.getValue(310610), -10, 28, 100, 30, 20);
					label.effectStyle = UILabel.Effect.None;
					label.fontSize = 18;
					label.transform.localEulerAngles = new Vector3(0, 0, -45);
					label.depth = 12;
					lsSpFlag.Add(tagSprite);//装到list中
					lsSpFlag[lsSpFlag.Count - 1].depth = 8;
					//被第一个击杀
					if (GameCopyManager.getInstance().getSingleFirstKillerID(curSelectIndex) != 0) {
						lsSpFlag.Add(UICreate.createUISprite(packImage.gameObject,
							(GameCopyManager.getInstance().isSingleFirstKillMine(curSelectIndex)) ? "tab_yihuode" : "tab_yishousha", atlas: atlas));
							lsSpFlag[lsSpFlag.Count - 1].depth = 8;
					}

					// Only the first first-kill item in the list gets the bubble.
					if (spPaoPap == null) {

						spPaoPap = UICreate.createUISprite(packImage.gameObject, "chat_paopao");
						
						
						spPaoPap.depth = 10;
						lblPaoPao = UICreate.createLabelType(spPaoPap.gameObject, LanUtil.getValue(104017) + "。", 107, 0, 0, 200);
						lblPaoPao.depth = 11;
						lblPaoPao.overflowMethod = UILabel.Overflow.ResizeHeight;
						strImgPaoPaoCount = count;
						toolImgPaoPao = packImage;
						checkPaoPao();
						// Restarting the cycle makes the new bubble visible right away.
						loopCounter = 0;
                        spPaoPap.SetDimensions(228, 115);
						spPaoPap.transform.localPosition = new Vector3(80,82);
						lblPaoPao.transform.localPosition = new Vector3(-100,8);
                    }
				} else if (int.Parse(lsFirstKill[i].ToString()) == ObtainTreasureConst.TYPE_FIRST_PASS) {
					UISprite tagSprite = UICreate.createUISprite(packImage.gameObject, "tab_bq2", -11, 8, null, MyUISettings.atlas);
					tagSprite.SetDimensions(64, 64);
					tagSprite.transform.localEulerAngles = new Vector3(0, 0, 90);
					UILabel label = UICreate.createLabel(tagSprite.gameObject, LanUtil.getValue(310623), -10 , 28, 100, 30, 20);
					label.effectStyle = UILabel.Effect.None;
					label.fontSize = 18;
					label.transform.localEulerAngles = new Vector3(0, 0, -45);
					label.depth = 12;
					lsSpFlag.Add(tagSprite);//装到list中
					lsSpFlag[lsSpFlag.Count - 1].depth = 8;

					// The extra tag appears when the selected stage has been passed.
					if (GameCopyManager.getInstance().isSinglePass(curSelectIndex)) {
						lsSpFlag.Add(UICreate.createUISprite(packImage.gameObject, "tab_yihuode", 0, 0, null, atlas));
						lsSpFlag[lsSpFlag.Count - 1].depth = 8;
					}
				}
			}
		} 

		//删掉多余的
		for (int i = lsItems.Count; i < objItems.transform.childCount; i++) {
			Destroy(objItems.transform.GetChild(i).gameObject);
		}
	}

    private void SetQueue(GameObject go)
    {
        // Matches the drag panel's starting render queue of 3450 so effects draw with the item
        // list.
        EffectUtil.SetRenderQueue_Test(go.transform, 3450);
        efflist.Add(go);
    }

	//检查 泡泡文本信息
	private void checkPaoPao() {
		// The count gains "×2" while double rewards are active; the bubble shows the double end
		// time only on even flag values, otherwise the default text.
		bool isDouble = GameCopyManager.getInstance().isSingleDouble();
		toolImgPaoPao.setCountByText((isDouble) ? strImgPaoPaoCount + "×2" : strImgPaoPaoCount);
		lblPaoPao.text = (isDouble && flag % 2 == 0) ? TimeUtil.getNow((long)GameCopyManager.getInstance().getSingleDoubleTime()).ToString("yyyy-MM-dd HH:mm:ss") + " " + LanUtil.getValue(104109) + "。" : LanUtil.getValue(104017) + "。";
	}

	private GameObject createObj(string objName, Vector3 loc, Transform parent) {
		// The nested initializer sets parent before scale and position, so both are applied in the
		// parent's local space.
		return new GameObject() {
			name = objName,
			transform = {
				parent = parent,
				localScale = Vector3.one,
				localPosition = loc
			}
		};
	}

	private void createImageBtn(Dictionary<string, object> info, int i) {
		// Icon comes from the boss's jid; buttons step down 115 units, so i=2 sits at y=-238.
		Image img = UICreate.createImageforboss(objItemList.gameObject, UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robot[JsonUtil.getString(info, "bossID")], "jid") + ".png"), -26, -8 - 115 * i, 50, 50, i.ToString());

		img.setDepth(2);
		img.name = i.ToString();
		UISprite btnBg = UICreate.createUISprite(img.gameObject, "board4_1");
		btnBg.SetDimensions(326, 110);
		btnBg.depth = 1;
		btnBg.name = "btnImageBg";

		// Every button forwards drags to the list's scroll view so the list scrolls when dragged
		// on a button.
		UIScrollView scroll = objItemList.GetComponent<UIScrollView>();
		scroll.restrictWithinPanel = true;
		img.gameObject.AddComponent<UIDragScrollView>().scrollView = scroll;
		// Buttons start gray; updateBoss ungrays the unlocked ones.
		img.setGray(true);

		img.setSize(326, 110);
		img.onClick = onTabChange;
		lsImageBtns.Add(img);
        UISprite titleBg = UICreate.createUISprite(img.gameObject, "yqs_jianbian", 78, 36);
        titleBg.SetDimensions(175, 34);
        titleBg.depth = img.depth + 1;

		//关卡名字
		createSpAndLebel(img.gameObject, i, info["titleName"].ToString(),
			132, 78, 36, LanUtil.getValue(310624), atlas, null, 0, false, titleBg.depth + 1);
		//第一
		createSpAndLebel(img.gameObject, i, LanUtil.getValue(115065), 101,
			78, -5, LanUtil.getValue(310625), atlas, lsFirstKill);
		//战力
		createSpAndLebel(img.gameObject, i, "", 108, 78, -30,
			LanUtil.getValue(310626), MyUISettings.number, null, int.Parse(info["power"].ToString()));

		FinishLabel finishLabel = UICreate.createfinishlabel(img.gameObject, 15, -30, 0, 0);
		finishLabel.name = i + "";
        finishLabel.setDepth(12);
		finishlist.Add(finishLabel);
	}

	private void createSpAndLebel(GameObject parentGo, int index, string labelText, int lblType, int spX, int spY, string spName, UIAtlas spAtlas, List<UILabel> ls = null, int power = 0, bool islab = true, int depth = 4) {
		GameObject go = UICreate.createGameObject(parentGo, spX, spY);

		if (islab) {
			UILabel titleLabel = UICreate.createLabel(go,  spName + ":", -80, 0, 100, 30, 20);
			titleLabel.depth = depth;
			titleLabel.effectStyle = UILabel.Effect.None;
		}

		// Empty text selects the number display: 783453 becomes 78 plus the "f_wan" sprite, while
		// 99999 is shown as is.
		if (string.IsNullOrEmpty(labelText)) {
			bool isWan = false;
			if (power >= 100000) {
				power = power / 10000;
				isWan = true;
			}
			UILabel lblPower = UICreate.createLabelType(go, power.ToString(), 124, -13, 0, 1, 1);
			lblPower.depth = depth;
			lblPower.pivot = UIWidget.Pivot.Left;
			lblPower.transform.localPosition = new Vector3(-13, 0, 0);
			if (isWan) {
				UISprite spWan = UICreate.createUISprite(go, "f_wan", lblPower.width, 0, null, MyUISettings.number);
				spWan.depth = 4;
			}

		} else {
			UILabel lblFirstKillerText = UICreate.createLabelType(go, labelText, lblType, 0, 0, 1, 1, 18);
			lblFirstKillerText.pivot = UIWidget.Pivot.Left;
			lblFirstKillerText.depth = depth;
			if (islab) {
				lblFirstKillerText.transform.localPosition = new Vector3(-13, 0);
			} else {
				lblFirstKillerText.transform.localPosition = new Vector3(-84, 0);
			}
			// The collider and name make the label clickable for onRole; updateBoss later renames
			// it to "name|id".
			BoxCollider bc = lblFirstKillerText.gameObject.AddComponent<BoxCollider>();
			lblFirstKillerText.autoResizeBoxCollider = true;
			lblFirstKillerText.gameObject.name = lblFirstKillerText.text = labelText;
			UIEventListener.Get(lblFirstKillerText.gameObject).onClick = onRole;

			lblFirstKillerText.effectStyle = UILabel.Effect.None;

			if (ls != null) {
				ls.Add(lblFirstKillerText);
			}
		}
	}

	private void onRole(GameObject labelGo) {
		// Skips the placeholder text and the player's own id; only another player's id is looked
		// up.
		if (labelGo.name != LanUtil.getValue(115065)) {
			string[] arr = labelGo.name.Split('|');
			if (arr.Length > 1 && PlayerData.getInstance().data.roleId.ToString() != arr[1]) {
				OtherPlayerData.GetOtherPlayerInfo(arr[1]);
			}
		}
	}

	private void onChangeInfo(GameObject go) {
		// The view is chosen by which icon was clicked, through the name set in initSingleUI.
		isDrops = go.name == "db_iconluo";

		if (isDrops) {
			diaoLuo.spriteName = "db_icon1_1";
			moTou.spriteName = "db_icon2";
			UILabelUtil.setLabel(ref diaoluolab, 136,20);
			UILabelUtil.setLabel(ref motoulab, 123,20);
			Modelbg.gameObject.SetActive(false);
			Modelbg1.gameObject.SetActive(false);

        }
		else {
			diaoLuo.spriteName = "db_icon1";
			moTou.spriteName = "db_icon2_1";
			UILabelUtil.setLabel(ref diaoluolab, 123,20);
			UILabelUtil.setLabel(ref motoulab, 136,20);
            Modelbg.gameObject.SetActive(true);
			Modelbg1.gameObject.SetActive(true);
		}
		updateInfo();
	}

	//点击切换关卡,取该挑战的selectInfo信息
	private void onTabChange(GameObject go) {
		// Clicks during the 0.5 s window are dropped entirely.
		if (!iscanattack)
		{
			return;
		}
		else
		{
			iscanattack = false;
			Invoke("Gettime", 0.5f);
			// Button names are stage indices, so this parse fails for any other object.
			curSelectIndex = int.Parse(go.name);
			setSelectInfo(curSelectIndex);

			if (spTabSelect == null) {
				spTabSelect = UICreate.createUISprite(gameObject, "frame_xuanzhong");
				spTabSelect.depth = 5;
			}
			//_____________装到当前列表小的层里面
			spTabSelect.transform.parent = lsImageBtns[curSelectIndex].transform;
			spTabSelect.transform.localPosition = new Vector3(0, 0);
			spTabSelect.transform.localScale = Vector3.one;
			spTabSelect.SetDimensions(335, 120);
			//刷新数据
			updateInfo();
			// finishlist and lsImageBtns are filled together, so their counts match.
			for (int i = 0; i < finishlist.Count; i++)
			{
				if (lsImageBtns[i].name == go.name)
				{
					lsImageBtns[i].transform.FindChild("btnImageBg").GetComponent<UISprite>().spriteName ="board4_2";
				}
				else
				{
					lsImageBtns[i].transform.FindChild("btnImageBg").GetComponent<UISprite>().spriteName ="board4_1";
				}
			}
		}
	}

	private void changePos(int selectIndex) {
		// For selectIndex 2 the panel moves to y=-54 and the clip offset becomes -110, keeping the
		// content in place on screen.
		dragPanel.transform.localPosition = new Vector3(dragPanel.transform.localPosition.x, -286 + 116 * selectIndex);
		lastPanelOffY = 122 - 116 * selectIndex;
		dragPanel.clipOffset = new Vector3(0, lastPanelOffY);
	}

	private void setSelectInfo(int index) {
		selectInfo = lsMonsterInfo[index] as Dictionary<string, object>;
	}

	private void updateInfo() {
		// Only one of the two views is active at a time.
		objDrops.gameObject.SetActive(isDrops);
		objMonster.gameObject.SetActive(!isDrops);
		//变模型
		if (isDrops) {
			updateItems(selectInfo["itemID"] as List<object>, selectInfo["effect"] as List<object>);
		} else {
			selectRobot = robot[JsonUtil.getString(selectInfo, "bossID")] as Dictionary<string, object>;
			modelMonster.ChangeModel(UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), "monster"), false);
			List<object> lsLocInfo = selectInfo["posInfo"] as List<object>;
			// posInfo holds the model's x and y for this stage.
			modelMonster.SetLocation(int.Parse(lsLocInfo[0].ToString()), int.Parse(lsLocInfo[1].ToString()), -150);

			// The attribute key and text arrays are indexed in parallel with the five labels.
			for (int i = 0; i < lsLblMonsterAttr.Count; i++) {
				lsLblMonsterAttr[i].text = string.Format(
					LanUtil.getValue(GameCopyConst.FAYIN_TOWER_MONSTER_ATTR_STR[i]),
					JsonUtil.getString(selectRobot, GameCopyConst.FAYIN_TOWER_MONSTER_ATTR[i])
				);
            }
			
		}

		updateStartBtns();
	}

	//挑战开始（开启挑战）-重置挑战(通关剩余次数为0)
	private void updateStartBtns() {
		// Locked is checked before finished, and anything else is startable; only a finished stage
		// disables the button, so a locked one stays clickable and onButton shows a message.
		bool isFinish = GameCopyManager.getInstance().isSinglePass(curSelectIndex);
		if (curSelectIndex > GameCopyManager.getInstance().getCurSingleIndex()) 
		{
			btnStart.setText("[82460a]" + LanUtil.getValue(115063));
			isBtnStart = false;
		}
		else if (isFinish)
		{
			btnStart.setText("[82460a]" + LanUtil.getValue(115059));
			isBtnStart = false;
		}
		else
		{
			btnStart.setText("[82460a]" + LanUtil.getValue(115056));
			isBtnStart = true;
		}
		btnStart.enable = !isFinish;
		btnStart.SetBtnGray(!btnStart.enable);
	}

	private bool isPowerNotEnough() {
		// Compares the player's fighting value with the stage's configured "power".
		return PlayerData.getInstance().data.fighting < int.Parse(selectInfo["power"].ToString());
	}

	private bool isLevelNotEnouth() {
		return PlayerData.getInstance().data.level < int.Parse(selectInfo["level"].ToString());
	}
}
