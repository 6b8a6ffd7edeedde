/*
 * Builds a boss browser panel: a scrolling boss list on the left, category tabs along the bottom,
 * and four side buttons that swap the right-hand detail area between reward cells, a rotating
 * model with attributes, and kill records. Init must run first; it loads the per-tab boss lists
 * and the robot table, builds every widget, selects a boss and requests boss state, repeating that
 * request every five seconds. Boss lists passed to refreshInfo update a per-boss cache, countdowns
 * and health bars, then reselect the current row so ChangeBoss, refreshUI, refreshItem and
 * refreshModle redraw the details. Only tab 0 has countdowns, health bars and follow marks, and
 * onFrame ticks those countdowns about once a second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


public class fieldView : ObtainTreasureBasePanel
{
	//主ui
	private UIAtlas uiAtlas;

	/// <summary>
	/// Per-tab boss lists from the "field" config, keyed by the tab index as a string ("0", "1",
	/// ...); updateBossList reads config[curTabIndex+""] as a list of boss dictionaries.
	/// </summary>
	private Dictionary<string, System.Object> config;
	private List<System.Object> lsBoss;//野外boss列表
	private RuleData fieldDes; //野外boss主介绍
	/// <summary>
	/// Keyed by boss id string; written by refreshBossItem and read by ChangeBoss and refreshUI for
	/// focus, alive state and kill records. updateBossList does not clear it, so entries survive
	/// tab switches.
	/// </summary>
	private Dictionary<string , msg.BossItem> bossItem = new Dictionary<string , msg.BossItem>();  				//协议传回来的数据
	private Dictionary<string, GameObject> bossListCell = new Dictionary<string, GameObject>();					//野外boss列表Cell
	/// <summary>
	/// Row position of the selected boss within m_bossIdList, not a boss id; reselection goes
	/// through m_bossIdList[m_indexBossId], so it must stay below the row count.
	/// </summary>
	private int m_indexBossId = 0;
	/// <summary>
	/// Boss ids of the visible rows in display order, rebuilt together with bossListCell by
	/// updateBossList.
	/// </summary>
	private List<string> m_bossIdList = new List<string>();
	/// <summary>
	/// Name of the active side button; changeInfo switches the right-hand layout on it and keeps it
	/// when called with null.
	/// </summary>
	private string selectTab = "d-zx";
	/// <summary>
	/// Config entry of the selected boss; updateBossList leaves it on the last built row until
	/// ChangeBoss sets it to the clicked row.
	/// </summary>
	private Dictionary<string, System.Object> selectInfo;
	private Dictionary<string,System.Object> robot;

	//子ui
	private Dictionary<string, System.Object> selectRobot;//选中项目
	private GameObject bossList;										//左边列表
	private GameObject tit;													//野外boss 介绍
	private UISprite select;												//选中
	private UIGrid grid;														//列表排序
	private Dictionary<string, UILabel> countDownLabels = new Dictionary<string, UILabel>();				//倒计时
	/// <summary>
	/// Server revive tick per boss id, taken from reliveTm; onFrame subtracts the current tick to
	/// get the remaining milliseconds.
	/// </summary>
	private Dictionary<string, long> countDownTime = new Dictionary<string, long>();					//刷新时间
	private Dictionary<string,UISprite> dictBlood = new Dictionary<string,UISprite>();							//刷新体力
	private Dictionary<string, UILabel> dictBloodNum = new Dictionary<string, UILabel>();						//刷新体力
	private Dictionary<string,UISprite> dictBossState = new Dictionary<string,UISprite>();							//刷新体力
	private Dictionary<string, UILabel> dictBossStateLab = new Dictionary<string, UILabel>();						//刷新体力
	/// <summary>
	/// Boss ids whose state icon has a looping pulse tween, so refreshBossItem starts at most one
	/// tween per icon and knows which to stop.
	/// </summary>
	private List<string> lsItweening = new List<string>();												//动画列表
	/// <summary>
	/// False while updateBossList rebuilds the rows, which pauses the periodic request in
	/// requestInfo.
	/// </summary>
	private bool isBloodInit = false;		//是否初始化完成
	private List<UISprite> lsSpBossTypeTab = new List<UISprite>();		//标签页按钮

	private List<UILabel> lsSpBossTypelab = new List<UILabel>();		//标签页按钮
	private int curTabIndex = 0;											//当前标签页
	private List<Image> lsImgs = new List<Image>();							//图片列表
	private UISprite tabBtn;													//周一到周日按钮
	private UISprite tabBtn1;												//野外boss，追杀令按钮
	private UISprite tabBtn2;												//击杀记录按钮
	private UISprite tabBtn3;												//历史挑战按钮
	private int[] posX = new int[]{-150, -249, -349};						//标签页位置
	private UILabel dayTimes;												//剩余次数
	/// <summary>
	/// Click throttle for ChangeBoss: cleared there and set again by Gettime half a second later.
	/// </summary>
	private bool iscanattack = true;										//是否可以攻击
	/// <summary>
	/// Seconds accumulated from Time.deltaTime; onFrame does its countdown work only once this
	/// reaches 1.
	/// </summary>
	private float iCountDwonTime = 0;										//计时
	private GameObject zx;
	private UILabel reachLabel;
	private UICheckbox UIcheckBox;
	private GameObject itemP;												//物品格子Parent
	private GameObject desP;
	private GameObject xx;
	private RotationModel monsterModel;										//怪物模型
	private GameObject xxLab;												//怪物模型UILabel

	private GameObject jlp;													//记录界面
	private GameObject lagbP;												//查看排行榜Parent
	int lastPanelOffY = 0;
	private UISprite spSelect;
	private UILabel lblDaoBaoDesc;
	Button btnGO;
	UISprite title1;
	private UILabel btnLab;
	private UILabel btnLab1;
	private UILabel btnLab2;
	private UILabel btnLab3;
	private Image Modelbg1;
	private Image Modelbg;
	private UISprite bg2;
	private UILabel spSelect1;

	// Give初始化
	public void Init(UIAtlas atlas,System.Object configT)
	{
		// The config and robot tables set here are read by initUI, which runs last and also makes
		// the first selection and server requests.
		this.uiAtlas = atlas;
		this.config = JsonUtil.getMiniObject(configT,"field") as Dictionary<string, System.Object>;//获取boss json数据
		fieldDes = new RuleData();//野外boss主介绍结构体
		fieldDes.m_des = JsonUtil.getString(configT, "fieldDes");
		// Robot config keyed by boss id; supplies the big icon jid, the model jid and the
		// attribute values shown for wild bosses.
		robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string,System.Object>;//获取robot json数据
		initUI();//初始化ui
	}
	//初始化ui
	private void initUI()
	{
		//Label 野外boss
		tit = new GameObject();
		tit.transform.parent = this.gameObject.transform;
		tit.transform.localScale = Vector3.one;
		tit.transform.localPosition = new Vector3(415.5f, -294f, 0);
		
		//周一到周日按钮
		tabBtn = UICreate.createUISprite (gameObject, "db_icon1_1", 802, -138, changeInfo, MyUISettings.atlas);
		tabBtn.depth = 1;
		// Each side button's name is a selectTab key that changeInfo switches on, so renaming one
		// breaks its layout.
		tabBtn.name = "d-zx";
		tabBtn.SetDimensions(76, 74);
		UISprite sp8 = UICreate.createUISprite(tabBtn.gameObject,"toolBG_Q_icon",-1, -12,null,MyUISettings.atlas);
		sp8.SetDimensions(86, 86);
		sp8.depth = tabBtn.depth - 1;
		btnLab = UICreate.createLabelType(tabBtn.gameObject, LanUtil.getValue(310424), 136020, 0, -40, 1, 1, 20);

		
		//野外boss，追杀令按钮
		tabBtn1 = UICreate.createUISprite (gameObject, "db_icon2", 802, -236, changeInfo, MyUISettings.atlas);
		tabBtn1.depth = 1;
		tabBtn1.name = "d-mt";
		tabBtn1.SetDimensions(76, 74);
		UISprite sp9 = UICreate.createUISprite(tabBtn1.gameObject,"toolBG_Q_icon",-1, -12,null,MyUISettings.atlas);
		sp9.SetDimensions(86, 86);
		sp9.depth = tabBtn1.depth - 1;
		btnLab1 = UICreate.createLabelType(tabBtn1.gameObject, LanUtil.getValue(310425), 123020, 0, -40, 1, 1, 20);

		//击杀记录按钮
		tabBtn2 = UICreate.createUISprite (gameObject, "db_icon3", 802, -331, changeInfo, MyUISettings.atlas);

		tabBtn2.depth = 1;
		tabBtn2.name = "d-js";
		tabBtn2.SetDimensions(76, 74);
		bg2 = UICreate.createUISprite(tabBtn2.gameObject,"toolBG_Q_icon",-1, -12,null,MyUISettings.atlas);
		bg2.SetDimensions(86, 86);
		bg2.depth = tabBtn2.depth - 1;
		btnLab2 = UICreate.createLabelType(tabBtn2.gameObject, LanUtil.getValue(310605), 123020, 0, -40, 1, 1, 20);

		//历史挑战按钮
		tabBtn3 = UICreate.createUISprite(gameObject, "db_icon4", 802, -430, onOpenHistory, MyUISettings.atlas);
		tabBtn3.depth = 1;
		tabBtn3.name = "d-ls";
		tabBtn3.SetDimensions(76, 74);
		UISprite sp10 = UICreate.createUISprite(tabBtn3.gameObject,"toolBG_Q_icon",-1, -12,null,MyUISettings.atlas);
		sp10.SetDimensions(86, 86);
		sp10.depth = tabBtn3.depth - 1;
		btnLab3 = UICreate.createLabelType(tabBtn3.gameObject, LanUtil.getValue(310606), 123020, 0, -40, 1, 1, 20);
		title1 = UICreate.createUISprite(tit, "board2", 149, 155, null, MyUISettings.atlas4);
		title1.SetDimensions(185, 50);

		UILabel lbl = UICreate.createLabelType(title1.gameObject, LanUtil.getValue(104186), 107024, 0, 0, 1, 1, 20);
		lbl.depth = 1;
		lbl.pivot = UIWidget.Pivot.Center;
		lbl.transform.localPosition = Vector3.zero;
		// Must run before updateBossList, which parents every row to the grid created in
		// initDragPanel.
		bossList = initDragPanel(gameObject.transform, "", 348f, 430);			//左边boss 列表
		// One bottom tab per entry of TAB_TYPE_WILD_BTNS; each sprite is named by its index so
		// onTabChange can parse it back.
		for(int j = 0; j < ObtainTreasureConst.TAB_TYPE_WILD_BTNS.Length; j++) 
		{
			UISprite sp = UICreate.createUISprite(gameObject, "btn6", 95 + j * 145, -490, onTabChange, MyUISettings.atlas);
			sp.SetDimensions(138, 56);
			lsSpBossTypeTab.Add(sp);
			lsSpBossTypeTab[j].depth = 3;
			UILabel lb = UICreate.createLabelType(lsSpBossTypeTab[j].gameObject, LanUtil.getValue(ObtainTreasureConst.TAB_TYPE_WILD_BTNS[j]),101024, 0, 0, 1, 1, 20);
			lb.color = new Color32(0x3c, 0x64, 0x6e, 0xff);
			lb.effectStyle = UILabel.Effect.None;
			lsSpBossTypelab.Add(lb);
			lsSpBossTypeTab[j].name = "" + j;

		} 

		// The starting tab comes from the manager; spSelect and spSelect1 must be set before
		// updateBossList, which first resets them to the unselected look.
		curTabIndex = ObtainTreasureManager.getinstance().openSubSelectIndex;
		spSelect = lsSpBossTypeTab[ObtainTreasureManager.getinstance().openSubSelectIndex];
		spSelect.spriteName = "btn5";
		spSelect1 = lsSpBossTypelab[ObtainTreasureManager.getinstance().openSubSelectIndex];
		spSelect1.color = new Color32 (0x82, 0x46, 0x0a, 0xff);
		updateBossList();
		//野外boss介绍按钮
		UISprite yiwen = UICreate.createUISprite (gameObject, "yiwen", 40, -552, showDesView, MyUISettings.atlas);
		//野外boss记录按钮
		UISprite jilu = UICreate.createUISprite (gameObject, "iconb_jilu", 100, -552, showRecordView, MyUISettings.atlas);


		//前往按钮
		btnGO = UICreate.createButton(gameObject, "[82460a]" + LanUtil.getValue(115004), 0, 0, 154, 56, 28);
		btnGO.transform.localScale = Vector3.one;
		btnGO.styleName = "Button";
		btnGO.setLocation (775, -552, -10);
		btnGO.onClick = onGotoBtn;
		btnGO.name = "btnGO";
		btnGO.effectStyle (UILabel.Effect.None, Color.white);

		//剩余次数
		dayTimes = UICreate.createLabelType(btnGO.gameObject,"",107020,-176,0,1,1,20);
		dayTimes.gameObject.name = "dayTimes";

		zx = new GameObject();
		zx.transform.parent = this.gameObject.transform;
		zx.transform.localScale = Vector3.one;
		zx.transform.localPosition = new Vector3(430, -195);
		//item
		itemP = new GameObject();
		itemP.transform.parent = zx.transform;
		itemP.transform.localScale = Vector3.one;
		itemP.transform.localPosition = new Vector3(-2f, -22);

		desP = new GameObject();
		desP.transform.parent = this.gameObject.transform;
		desP.transform.localScale = Vector3.one;
		desP.transform.localPosition = new Vector3(0 , 0);
		//选中后显示的内容1
		reachLabel = UICreate.createLabelType(desP, LanUtil.getValue(115011),101, 580, -418, 1, 1, 20);
		reachLabel.depth = 1;
		reachLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		reachLabel.SetDimensions (264 , 40);
		UISprite sp2 = UICreate.createUISprite (reachLabel.gameObject, "th", -136, 3, null, null);
		sp2.depth = 1;

		//选中后显示的内容2
		UISprite Checkbox = UICreate.createUISprite(desP, "CheckBox_defaultImage", 519, -488, null, null);
		Checkbox.SetDimensions(40 ,36);
		Checkbox.depth = 1;
		UISprite CheckSprite = UICreate.createUISprite(Checkbox.gameObject, "CheckBox_selectedImage", 0, 0, null, null);
		CheckSprite.depth = 2;
		UILabel UILsp = UICreate.createLabelType(Checkbox.gameObject, "[3c646e]"+LanUtil.getValue(115012),101024, 55, 0, 1, 1, 20);
		UILsp.depth = 1;
		// FocusBoss reads this checkbox's isChecked to choose between following and unfollowing
		// the selected boss.
		UIcheckBox = Checkbox.gameObject.AddComponent<UICheckbox>();
		UIcheckBox.checkSprite = CheckSprite;
		Checkbox.gameObject.AddComponent<BoxCollider>().size = new Vector3(30, 30, 0);
		Checkbox.gameObject.AddComponent<UIEventListener>().onClick = FocusBoss;

		xx = new GameObject();
		xx.transform.parent = this.gameObject.transform;
		xx.transform.localScale = Vector3.one;
		xx.transform.localPosition = Vector3.zero;

		// Backgrounds for the model view; both start hidden and only the d-mt layout in changeInfo
		// shows them.
		Modelbg = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), 585, -383, 292, 73);
		Modelbg.setGray(false);
		Modelbg.enable = false;
		Modelbg.setDepth(-1);
		Modelbg.gameObject.SetActive(false);
		Modelbg1 = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_4.png"), 582, -280, 436, 414);
		Modelbg1.setEnable(false);
		Modelbg1.setGray(false);
		Modelbg1.setDepth(-1);
		Modelbg1.gameObject.SetActive(false);
		
		// Holder for the attribute labels that refreshModle destroys and recreates for each wild
		// boss.
		xxLab = new GameObject();
		xxLab.transform.parent = xx.transform;
		xxLab.transform.localScale = Vector3.one;
		xxLab.transform.localPosition = Vector3.zero;

		// Description text used instead of the attribute labels on non-wild tabs; ResizeHeight
		// lets long text grow downward.
		lblDaoBaoDesc = UICreate.createLabelType(xx, LanUtil.getValue(115020), 124, 145, 171, 345, 1, 20);
		lblDaoBaoDesc.overflowMethod = UILabel.Overflow.ResizeHeight;
		lblDaoBaoDesc.pivot = UIWidget.Pivot.Left;
		lblDaoBaoDesc.transform.localPosition = new Vector3(406f, -466f, -400f);

		jlp = new GameObject();
		jlp.transform.parent = this.gameObject.transform;
		jlp.transform.localScale = Vector3.one;
		jlp.transform.localPosition = new Vector3(420 , -295 );

		UILabel zs = UICreate.createLabelType(jlp, LanUtil.getValue(115020), 124, 145, 171,1, 1, 20);
		zs.depth = 1;
		// The label named zw is looked up by name in refreshKillrecord and shown only when there
		// are no kill records.
		UILabel zw = UICreate.createLabelType(jlp, LanUtil.getValue(115021), 124, 145, 0, 1, 1, 20);
		zw.depth = 1;
		zw.name = "zw";

		lagbP = new GameObject();
		lagbP.transform.parent = jlp.transform;
		lagbP.transform.localScale = Vector3.one;
		lagbP.transform.localPosition = new Vector3(105, 104);		//item不在grid的下方

		// Selects the preselected row; this expects updateBossList to have built at least one row,
		// since m_bossIdList is indexed directly.
		ChangeBoss(bossListCell[m_bossIdList[m_indexBossId]]);//点击左侧图片isWildBoss()
		AppFacade.getInstance().SendNotification("sGetBossInfo", 1);
		AppFacade.getInstance().SendNotification("sGetDaoBaoMapInfo");//发送请求野外boss信息
		// Polls boss state every 5 seconds starting immediately; OnDestroy cancels it.
		InvokeRepeating("requestInfo",0,5);
		

	}
	private void Gettime()
	{
		// Scheduled by ChangeBoss half a second after a selection; CancelInvoke also drops any
		// other pending Gettime calls.
		iscanattack = true;
		CancelInvoke ("Gettime");

	}
	private void OnDestroy()
	{
		// Stops the 5-second poll started in initUI so it does not keep firing after the panel is
		// destroyed.
		CancelInvoke("requestInfo");
	}

	//请求野外boss信息
	private void requestInfo()
	{
		// Skips the poll while rows are being rebuilt or the panel is hidden.
		if(isBloodInit && gameObject != null && gameObject.activeSelf)
		{
			AppFacade.getInstance().SendNotification("sGetBossInfo",1);
		}
	}
	// Update 野外boss列表
	private void updateBossList()
	{
		// Moves the highlight: the previous tab sprite and label return to btn6 and the muted
		// color, and the current tab gets btn5 and the highlight color.
		lsBoss = config[curTabIndex+""] as List<System.Object>;//读取主ui列表
		spSelect.spriteName = "btn6";
		lsSpBossTypeTab[curTabIndex].spriteName = "btn5";
		this.spSelect = lsSpBossTypeTab[curTabIndex];
		spSelect1.color = new Color32 (0x3c, 0x64, 0x6e, 0xff); 
		lsSpBossTypelab[curTabIndex].color = new Color32 (0x82, 0x46, 0x0a, 0xff); 
		spSelect1 = lsSpBossTypelab[curTabIndex];

		//摧毁图片列表
		for(int j = 0; j < lsImgs.Count; j++)
		{
			// Old rows are destroyed before rebuilding, and the per-boss widget dictionaries are
			// cleared with them because they point into those rows.
			GameObject.Destroy(lsImgs[j].gameObject);
		}
		lsImgs.Clear();
		//清空数据
		countDownLabels.Clear();
		bossListCell.Clear();
		m_bossIdList.Clear();
		dictBlood.Clear();
		dictBloodNum.Clear();
		dictBossState.Clear();
		dictBossStateLab.Clear();
		// Pauses requestInfo until the new rows exist.
		isBloodInit = false;
		m_indexBossId = 0;
		// Counts only rows actually built, so it differs from i once a boss is skipped.
		int item = 0;//ScrollItem这个UIPanel里面的Child索引
		for(int i = 0; i < lsBoss.Count; i++)
		{
			Dictionary<string, System.Object> selectInfo1 = lsBoss[i] as Dictionary<string, System.Object>;
			// On the wild tab, bosses whose shwoLevel is above the player's level are left out of
			// the list entirely.
			if (isWildBoss() && JsonUtil.getInt(selectInfo1, "shwoLevel") > PlayerData.getInstance().data.lvl)
			{
				continue;
			}
			selectInfo = selectInfo1;
			Image img = UICreate.createImageforboss(grid.gameObject, "", 0, 0, 50, 50, JsonUtil.getString(selectInfo, "bossID"));
			img.setDepth (1);
			img.gameObject.AddComponent<UIDragScrollView>().scrollView = bossList.GetComponent<UIScrollView>();			
			img.onClick = ChangeBoss;
			// Rows are stacked 115 units apart, matching the grid's cellHeight.
			img.setLocation(0 , -115 * item, 0);
			// A texture key in the config wins; otherwise the icon comes from the robot entry's
			// jid, so the boss id must exist in the robot table.
			if (selectInfo.ContainsKey("texture"))
			{
				img.Url = UrlManager.GetImagesPath("ObtainTreasure/" + selectInfo["texture"] +".png");
			}
			else
			{
				string bossID = JsonUtil.getString(selectInfo, "bossID");
				Dictionary<string, System.Object> selectRobot = robot[bossID] as Dictionary<string, System.Object>;
				img.Url = UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(selectRobot, "jid") + ".png");
			}
			img.setSize (362, 110);
			// Rows are named by boss id; ChangeBoss compares the clicked object's name against the
			// bossListCell keys.
			img.name = JsonUtil.getString(selectInfo, "bossID");

			UISprite fj = UICreate.createUISprite (img.gameObject, "yqs_jianbian", 60, 32, null, MyUISettings.atlas);
			fj.depth = 2;
			// The gradient sprite carries the row index in its name, which ChangeBoss parses back
			// into m_indexBossId.
			fj.name = ""+item;
			fj.SetDimensions (175, 34);
			
			UISprite lt = UICreate.createUISprite(img.gameObject, "board4_1", -17, 0, null, null);
			lt.SetDimensions (326, 110);
			lt.depth = 1;
			lt.name = "btnImageBg";
			
			UILabel stxt = UICreate.createLabelType(img.gameObject, JsonUtil.getString(selectInfo, "name"), 132, 0, 0, 1, 1, 18);
			stxt.pivot = UIWidget.Pivot.Left;
			stxt.transform.localPosition = new Vector3(-30, 30, 0);
			stxt.depth = 3;
			stxt.effectStyle = UILabel.Effect.None;
			// Followed mark, found by name ygz in ChangeBoss and hidden there when cached focus is
			// 0.
			UISprite myRank1 = UICreate.createUISprite (img.gameObject, "ygz", 78.8f, -15, null,uiAtlas);
			myRank1.depth = 10;
			myRank1.gameObject.SetActive(false);
			
			// Selection frame, found by name xz0 in ChangeBoss.
			UISprite xz0 = UICreate.createUISprite (img.gameObject, "frame_xuanzhong", -16, 0, null,null);
			xz0.depth = 5;
			xz0.SetDimensions (335, 120);
			xz0.name = "xz0";
			xz0.gameObject.SetActive(false);
			//野外boss修改血量
			if(isWildBoss())//如果当前是野外boss
			{
				// Countdown label named time; ChangeBoss shows it while the boss state is 0, and
				// refreshBossItem hides the health bar while it is showing.
				UILabel boss_time = UICreate.createLabelType(img.gameObject, "", 105, 27, 0, 1, 1, 20);	//刷新倒计时
				boss_time.name = "time";	//修改血量k
				boss_time.depth = 2;
				boss_time.gameObject.SetActive(false);

				string bossid = JsonUtil.getString(selectInfo,"bossID");	//当前boss id
				countDownLabels.Add(bossid, boss_time);
				UISprite jiandutiao = UICreate.createUISprite (img.gameObject, "jinducao", 56, -40, null, MyUISettings.atlas);
				jiandutiao.depth = 2;
				jiandutiao.SetDimensions (177, 24);
				//体力条
				dictBlood[bossid] = UICreate.createUISprite (jiandutiao.gameObject, "jindutiao2", 0, 0, null, MyUISettings.atlas);
				dictBlood[bossid].pivot = UIWidget.Pivot.Left;
				dictBlood[bossid].SetDimensions (171, 18);
				dictBlood[bossid].depth = 3;
				dictBlood[bossid].transform.localPosition = new Vector3(-85, 0, 0);
				
				// State sprite and text label share one spot; refreshBossItem shows the label at
				// full health and the pulsing sprite otherwise.
				dictBossState[bossid] = UICreate.createUISprite(jiandutiao.gameObject, "d_txt_1", -1, 29, null,uiAtlas);
				dictBossState[bossid].depth = 2;
				
				dictBossStateLab[bossid] = UICreate.createLabelType(jiandutiao.gameObject, LanUtil.getValue(310607), 127, -1, 29, 1, 1, 20);
				dictBossStateLab[bossid].depth = 2;

				//体力剩余百分比
				dictBloodNum[bossid] = UICreate.createLabelType(jiandutiao.gameObject, "100%", 101016, 0, 0, 1, 1, 20);
				dictBloodNum[bossid].depth = 4;
				dictBloodNum[bossid].effectStyle = UILabel.Effect.Outline;
				dictBloodNum[bossid].effectColor = new Color32(0x82, 0x46, 0x0a, 0xff);
				dictBloodNum[bossid].effectDistance = new Vector2(1f, 1f);
			}
			
			// Add throws if a boss id appears twice within one tab.
			bossListCell.Add(JsonUtil.getString(selectInfo, "bossID"), img.gameObject);
			m_bossIdList.Add(JsonUtil.getString(selectInfo, "bossID"));
			
			// Each wild boss at or below the player's level overwrites the index, so the last such
			// row is preselected; with rows at levels 10, 30, 50 and player level 35, row 1 is
			// chosen. If none qualify it stays 0.
			if(isWildBoss() && JsonUtil.getInt(selectInfo, "level") <= PlayerData.getInstance().data.lvl )
			{
				m_indexBossId = item;
			}
			
			lsImgs.Add(img);
			item++;

		}
		isBloodInit = true;
		// Non-wild tabs always start on the first row.
		if(!isWildBoss())
		{
			m_indexBossId = 0;
		}

	}

	//改变野外boss界面
	private void onTabChange(GameObject obj)
	{
		// The tab sprite's name is its index, set in initUI.
		curTabIndex = int.Parse(obj.name);
		// Only tab 0 shows the kill record and history buttons; other tabs hide them and move the
		// history button up to the record button's slot.
		if(curTabIndex == 0)
		{
			tabBtn1.spriteName = "d-mt";
			tabBtn2.gameObject.SetActive(true);
			tabBtn3.gameObject.SetActive(true);
			bg2.gameObject.SetActive (true);
		}
		else
		{
			tabBtn1.spriteName = "d-xy";
			tabBtn2.gameObject.SetActive(false);
			tabBtn3.gameObject.SetActive(false);
			bg2.gameObject.SetActive (false);
		}
		// Rebuilds rows for the new tab, then selects the preselected row; the follow checkbox and
		// attempts label apply only to the wild tab.
		updateBossList();
		ChangeBoss(bossListCell[m_bossIdList[m_indexBossId]]);
		UIcheckBox.gameObject.SetActive(isWildBoss());
		dayTimes.gameObject.SetActive(isWildBoss());
		if (curTabIndex != 0)
			tabBtn3.transform.localPosition = new Vector3(802, -331, 0);
		else
			tabBtn3.transform.localPosition = new Vector3(802, -430, 0);
	}

	// Update
	override public void onFrame()
	{
		base.onFrame();
		iCountDwonTime = iCountDwonTime + Time.deltaTime;
		//1秒计时
		if(iCountDwonTime < 1){ return;}
		// For each boss with a positive revive tick: more than one second left updates the
		// countdown text (65000 ms left gives MsToStr(65)); within the first second past the tick
		// (0 to -1000 ms) it asks the server for fresh state.
		foreach(KeyValuePair<string,long> kv in countDownTime)
		{
			var update_time = kv.Value;
			string bossid = kv.Key;

			if(update_time > 0)
			{
				// Remaining milliseconds until revive; negative once the revive time has passed.
				long falseTime = update_time - TimeUtil.getNowTick();
				
				//倒计时大于1秒钟
				if(falseTime > 1000)
				{
					if(countDownLabels != null)
					{
						if (countDownLabels.ContainsKey(bossid) && countDownLabels.Count > 0)
						{
							countDownLabels[bossid].text = DateUtil.MsToStr((int)falseTime / 1000, false);
							// Hides the health bar container while the countdown runs.
							dictBlood[bossid].transform.parent.gameObject.SetActive(false);
						}
					}
				}
				else if (falseTime < 0 && falseTime > -1000)
				{
					// Because this block runs about once a second, this request is normally sent
					// once per revive.
					AppFacade.getInstance().SendNotification("sGetBossInfo",1);
				}
			}
		}
		// Subtracts one second instead of resetting, so the overshoot carries into the next tick;
		// 1.02 becomes 0.02.
		iCountDwonTime--;
	}

	// 关注本野外boss
	private void FocusBoss(GameObject go)
	{
		// Sends the constant 1, a flag and the selected boss id: flag 0 follows and also opens the
		// tips window, flag 1 unfollows, chosen by the checkbox state at click time.
		if (UIcheckBox.isChecked)
		{
			//关注本野外boss
			List<string> value = new List<string>();
			value.Add (1.ToString());
			value.Add ("0");//标志位等于0
			value.Add (JsonUtil.getString(selectInfo , "bossID"));
			AppFacade.getInstance().SendNotification("sFocusBoss", value);
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("OTActtentionTips", 0, 0));
		}
		else
		{
			//取消已关注野外boss
			List<string> value = new List<string>();
			value.Add (1.ToString());
			value.Add ("1");//标志位等于1
			value.Add (JsonUtil.getString(selectInfo , "bossID"));
			AppFacade.getInstance ().SendNotification ("sFocusBoss", value);
		}
	}

	//立即前往点击事件
	private void onGotoBtn(GameObject go)
	{
			
		// Wild bosses close this panel and travel via GotoField; other tabs need the item checked
		// by ItemCommand.OnClickYun, and when that fails an alert offers openShopUI.
		if(isWildBoss())
		{
			//关关闭当前的boss信息页面	//换场景
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", -1));
			ObtainTreasureManager.getinstance().GotoField(selectInfo);
		}
		else
		{
			if(ItemCommand.OnClickYun())
			{
				StartUseItem();
			}
			else
			{
				MyAlert.cancelEnable = true;
				MyAlert.getInstance().showWindow (LanUtil.getValue(116007), openShopUI,"");
			}
		}

	}

	void openShopUI()
	{
		// Buys one of the item at index 1 of ItemCommand.shoeID and runs StartUseItem as the
		// purchase callback.
		MallConfig.fastBuyGood(ItemCommand.shoeID[1], 1, StartUseItem);

	}
	
	void StartUseItem()
	{
		// Scene ids whose last two digits are not 01 first request a branch change to the entry id
		// plus one; for 1203, 1203 % 100 is 3, so the request is sent. The scene change then
		// targets the map and position held by the manager.
		if (MapConfig.currSceneId % 100 != 1)
		{
			AppFacade.getInstance().SendNotification("sChangeBranch",MapUtil.getEntryId(MapConfig.currSceneId) + 1);
		}
		AppFacade.getInstance().SendNotification("sChangeSceneOfFree", new BaseVo() { sceneId = ObtainTreasureManager.getinstance().getDaoBaoMapID(), posX = ObtainTreasureManager.getinstance().getDaoBaoPosX(), posY = ObtainTreasureManager.getinstance().getDaoBaoPosY()});
		LimitActiviteHintUI.getInstance().doEndTime();
	}

	//打开点击野外boss记录界面
	private void showRecordView(GameObject go)
	{
		//击杀记录
		AppFacade.getInstance().SendNotification("sGetDropList");
	}

	//打开点击野外boss介绍界面
	private void showDesView(GameObject go)
	{
		// Passes fieldDes, built in Init, to the description view.
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, fieldDes));
	}

	//刷新界面显示信息
	private void refreshModle()
	{
		// Robot entry of the selected boss, used by both branches and by the model below.
		selectRobot = robot[JsonUtil.getString(selectInfo, "bossID")] as Dictionary<string,System.Object>; 
		if(isWildBoss())
		{
			//野外boss刷新属性
			for(int j = 0; j < xxLab.transform.childCount; j++ )
			{
				// Destroy is deferred to the end of the frame, so childCount stays fixed during
				// this loop and every old label is removed.
				GameObject obj = xxLab.transform.GetChild(j).gameObject;
				GameObject.Destroy(obj);
			}

			// Five labels in two columns at x 385 and 582, rows 25 units apart, filled from the
			// robot entry's hp, attack, defense, hit and avoid.
			UILabel lb1 = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115014),JsonUtil.getString(selectRobot, "hp")),101, 0,0, 1, 1, 20);
			lb1.pivot = UIWidget.Pivot.Left;
			lb1.transform.localPosition = new Vector3(385,-440, -400);
			lb1.depth = 3;
			UILabel lb2 = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115015),JsonUtil.getString(selectRobot, "attack")),101, 0,0, 1, 1, 20);
			lb2.pivot = UIWidget.Pivot.Left;
			lb2.transform.localPosition = new Vector3(582,-440, -400);
			lb2.depth = 3;
			UILabel lb3 = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115016), JsonUtil.getString(selectRobot, "defense")),101, 0,0, 1, 1, 20);
			lb3.pivot = UIWidget.Pivot.Left;
			lb3.transform.localPosition = new Vector3(385, -465, -400);
			lb3.depth = 3;		
			UILabel lb4 = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115017),JsonUtil.getString(selectRobot, "hit")),101, 0,0, 1, 1, 20);
			lb4.pivot = UIWidget.Pivot.Left;
			lb4.transform.localPosition = new Vector3(582,-465, -400);
			lb4.depth = 3;
			UILabel lb5 = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115018),JsonUtil.getString(selectRobot, "avoid")),101, 0,0, 1, 1, 20);
			lb5.pivot = UIWidget.Pivot.Left;
			lb5.transform.localPosition = new Vector3(385,-490, -400);
			lb5.depth = 3;	

			xxLab.gameObject.SetActive(true);
			lblDaoBaoDesc.gameObject.SetActive(false);
			btnGO.enable = true;
			btnGO.SetBtnGray(false);
			btnGO.setText("[82460a]" + LanUtil.getValue(115004));
		}
		else
		{
			xxLab.gameObject.SetActive(false);
			lblDaoBaoDesc.gameObject.SetActive(true);
			lblDaoBaoDesc.text = selectInfo["desc"].ToString();
			// State from the manager: 0 and 2 disable and gray the button with different texts, 1
			// enables it, and any other value leaves the button as it was.
			int state = ObtainTreasureManager.getinstance().getCurDaoBaoStateByObjID(long.Parse(selectInfo["bossID"].ToString()));
			switch(state)
			{
			case 0:
			{
				btnGO.enable = false;
				btnGO.SetBtnGray(true);
				btnGO.setText("[82460a]" + LanUtil.getValue(115076));
				break;
			}
			case 1:
			{
				btnGO.enable = true;
				btnGO.SetBtnGray(false);
				btnGO.setText("[82460a]" + LanUtil.getValue(115004));
				break;
			}
			case 2:
			{
				btnGO.enable = false;
				btnGO.SetBtnGray(true);
				btnGO.setText("[82460a]" + LanUtil.getValue(115077));
				break;
			}
				
			}
		}

		//刷新怪物模型
		if (monsterModel != null)
		{
			// The previous model is replaced on every selection.
			GameObject.Destroy(monsterModel.gameObject);
		}
		string skinPath_ = UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), "monster");
		monsterModel = UICreate.createRotationModel(xx, skinPath_, 0, 0, 0, null);
		monsterModel.SetLocation(592, -394, -150);
		monsterModel.setColliderCenter(27, 130, 0);
		monsterModel.setColliderSize(360, 340, 0);
		// Model scale comes from the boss entry's bossScale, parsed as a float.
		monsterModel.transform.localScale = Vector3.one * float.Parse(selectInfo["bossScale"].ToString());

		//详情界面显示
		changeInfo(null);
	}

	//加载要使用的资源   野外boss未调用	坐骑资源加载
	private void loadMonster(LoadParam param)
	{
		var scale = float.Parse(selectInfo["bossScale"].ToString());
		if (monsterModel != null)
		{
			//摧毁模型
			GameObject.Destroy(monsterModel);
		}
		//new一份新的模型
		string skinPath_ = UrlManager.ModelMountsPath(JsonUtil.getString(selectRobot, "jid"));
		monsterModel = UICreate.createRotationModel(xx, skinPath_, 0, 0, 0, null);
	}


	//刷新物品列表
	private void refreshItem(List<System.Object> itemID, List<System.Object> flags, List<System.Object> itemCount, List<System.Object> eff)
	{
		// Clears previous reward cells; deferred destruction keeps childCount fixed through the
		// loop.
		for(int j = 0; j < itemP.transform.childCount; j++ )
		{
			GameObject obj = itemP.transform.GetChild(j).gameObject;
			GameObject.Destroy(obj);
		}
		// Four items per row, 90 units apart: item 5 goes to (90, -90). Names like 005 keep them
		// in index order.
		for(int j = 0; j < itemID.Count; j++ )
		{
			ToolImage item = UICreate.create<ToolImage>(itemP,0,0,0);
			ToolVO cvo = MoreUtil.PackVo(itemID[j].ToString());
			item.Value = cvo;
			item.isCountLabelShow = false;
			item.cellType = PackConfig.cellClickType.DEFAULT;
			item.setPackImageDepth(2);
			item.name = j.ToString("D3");
			item.setLocation ((j % 4) * 90, - Mathf.FloorToInt (j / 4) * 90, 0);

			if (itemCount != null)
			{
				// A count of "0" shows a blank instead of a number.
				if (itemCount[j].ToString() == "0")
				{
					item.setCountByText(" ");
				}
				else
				{
					item.setCountByText(NumberUtil.FormatCount(long.Parse(itemCount[j].ToString())));
				}
			}
			//特效显示
			if (eff != null)
			{
				// Each item gets the effect whose path is the second entry of eff, with its render
				// queue set by SetQueue.
				UIEffect effect = UICreate.createEffect(item.gameObject, UrlManager.ModelPath(eff[1].ToString(), "effects/mainUI"), 0, 0, -500, SetQueue);
			}

			//标签图片显示
			if (flags != null && (flags[j].ToString() != "0"))
			{
				// Flag 1 uses tab_bq1 with text 310610, any other nonzero flag uses tab_bq3 with
				// text 310611; the tag is rotated 90 degrees and its label -45.
				UISprite ys = UICreate.createUISprite (item.gameObject, flags[j].ToString () == "1" ? "tab_bq1" : "tab_bq3", -9, 9, null, MyUISettings.atlas);
				ys.depth = 5;
				ys.transform.localEulerAngles = new Vector3(0, 0, 90);
				ys.SetDimensions (64, 64);
				UILabel lb = UICreate.createLabel (ys.gameObject, flags[j].ToString () == "1" ? LanUtil.getValue(310610) : LanUtil.getValue(310611), flags[j].ToString () == "1" ? -10 : -2, flags[j].ToString () == "1" ? 28 : 21, 100, 30, 20);
				lb.effectStyle = UILabel.Effect.None;
				lb.fontSize = 18;
				lb.transform.localEulerAngles = new Vector3(0, 0, -45);
				lb.depth = 12;
			}
		}

	}

	//设置渲染队列
	void SetQueue(GameObject go)
	{
		// Render queue 3450 for effects spawned on item cells.
		EffectUtil.SetRenderQueue_Test(go.transform, 3450);
	}

	// 改变野外boss
	private void ChangeBoss(GameObject go)
	{
		//防止重复点击
		if(!iscanattack)
		{
			return;
		}
		else
		{
			// Blocks further selection for 0.5 s, including the reselection done by refreshInfo,
			// until Gettime runs.
			iscanattack = false;
			Invoke ("Gettime", 0.5f);
		}

		// The row named like the clicked object is selected and the rest are reset; on the wild
		// tab each row's follow mark and gray state follow the cached server data.
		foreach(KeyValuePair<string, GameObject> kv in bossListCell)
		{
			var img = kv.Value;
			System.Object selectInfo1 = null;
			// Linear search of the tab's boss list for this row's config entry.
			for (int i = 0; i < lsBoss.Count; i++)
			{
				Dictionary<string, System.Object> selectInfo2 = lsBoss[i] as Dictionary<string, System.Object>;
				if (JsonUtil.getString(selectInfo2, "bossID") == kv.Key)
				{
					selectInfo1 = selectInfo2;
					break;
				}
			}

			string id = kv.Key;

			if(go.name == id)
			{
				selectInfo = selectInfo1 as Dictionary<string, System.Object>;
				img.transform.FindChild("xz0").gameObject.SetActive(true);
				img.transform.FindChild("btnImageBg").gameObject.GetComponent<UISprite>().spriteName = "board4_2";
				// Expects the first UISprite found under the row to be the gradient sprite named
				// with the row index.
				UISprite us = go.GetComponentInChildren<UISprite>();
				if (us!=null)
				{
					m_indexBossId = int.Parse(us.name);
				}
				
				//刷新击杀记录
				if (bossItem.ContainsKey(id) && bossItem[id].kill.Count > 0)
				{
						// Kill records come from the cached server data; no entry or an empty list
						// shows the empty label instead.
						refreshKillrecord(bossItem[id].kill);
				}
				else
				{
					refreshKillrecord(null);
				}
			}
			else
			{
				img.transform.FindChild("xz0").gameObject.SetActive(false);
				img.transform.FindChild("btnImageBg").gameObject.GetComponent<UISprite>().spriteName = "board4_1";
			}
			// Bosses with no cached state keep the followed mark shown and stay colored; state 0
			// grays the row and shows its countdown.
			if(isWildBoss())
			{
				//改变关注图片显示
				if (bossItem.ContainsKey(id) && bossItem[id].focus == 0)
					img.transform.FindChild("ygz").gameObject.SetActive(false);
				else
					img.transform.FindChild("ygz").gameObject.SetActive(true);

				//野外boss
				if (bossItem.ContainsKey(id) && bossItem[id].state == 0)
				{
					//刷新时间图片显示
					img.GetComponent<Image>().setGray(true);
					img.transform.FindChild("time").gameObject.SetActive(true);
				}
				else
				{
					img.GetComponent<Image>().setGray(false);
					img.transform.FindChild("time").gameObject.SetActive(false);
				}
			}
		}

		// Runs once after the loop, using the selectInfo set for the clicked row.
		refreshUI();
	}

	//是否是野外boss界面
	private bool isWildBoss()
	{
		// Tab 0 is treated as the wild boss tab throughout the panel.
		return curTabIndex == 0;
	}
	
	//刷新击杀记录
	private void refreshKillrecord(List<msg.KillItem> KillList)
	{
		//清空原来的
		for(int j = 0; j < lagbP.transform.childCount; j++ )
		{
			GameObject obj = lagbP.transform.GetChild(j).gameObject;
			GameObject.Destroy(obj);
		}
		
		//添加列表
		if (KillList != null && KillList.Count > 0)
		{
			// Lists each kill as a time and name line, each 25 units below the previous one.
			jlp.transform.FindChild("zw").gameObject.SetActive(false);
			int offy = 0;//y坐标偏移
			for (var i = 0; i < KillList.Count; i++)
			{
				//读取时间 - 13位数
				long killtime = 100000;
				killtime = long.Parse(KillList[i].time.ToString());
				// TimeUtil.getNow turns the kill time into a DateTime shown as HH:mm:ss.
				DateTime datetime = TimeUtil.getNow (killtime);
				UILabel lb = UICreate.createLabelType(lagbP, string.Format(LanUtil.getValue(115023) ,datetime.ToString("HH:mm:ss"),KillList[i].name),101, 0,0, 1, 1, 20);
				lb.pivot = UIWidget.Pivot.Left;
				lb.transform.localPosition = new Vector3( -129, offy);
				lb.depth = 2;
				offy -= 25;
			}
		}
		else
		{
			jlp.transform.FindChild("zw").gameObject.SetActive(true);
		}
	}
	
	//刷新界面ui
	private void refreshUI()
	{
		//屏蔽按钮 显示追赶信息
		reachLabel.gameObject.SetActive(isWildBoss() && PlayerData.getInstance().data.lvl - JsonUtil.getInt(selectInfo, "level") > 100);
		//是否已关注本野外boss
		if (bossItem.ContainsKey(JsonUtil.getString(selectInfo , "bossID")) && bossItem[JsonUtil.getString(selectInfo , "bossID")].focus == 0)
			UIcheckBox.isChecked = false;
		else
			UIcheckBox.isChecked = true;
		
		//记录当前选中id
		ObtainTreasureManager.getinstance().curSelectBossID = int.Parse(selectInfo["bossID"].ToString());
		//野外boss界面
		if(isWildBoss())
		{
			// Wild bosses pass all four config lists so cells get counts, effects and flags.
			// Above, the warning shows when the player is more than 100 levels above the boss (250
			// vs 120 gives 130), and the checkbox stays checked unless cached focus is 0.
			refreshItem(selectInfo["itemID"] as List<System.Object>, selectInfo["flag"] as List<System.Object>, selectInfo["itemCount"] as List<System.Object>, selectInfo["effect"] as List<System.Object>);
		}
		else
		{
			refreshItem(selectInfo["itemID"] as List<System.Object>, null, null, null);//刷新物品列表
		}
		// Runs last; refreshModle ends by reapplying the side-button layout through
		// changeInfo(null).
		refreshModle();
	}

	//历史挑战选项
	private void onOpenHistory(GameObject go)
	{
		// Highlights only the history button and shows the record-style layout but leaves
		// selectTab unchanged, so the next refreshModle restores the previous layout.
		tabBtn.spriteName = "db_icon1";
		tabBtn1.spriteName = "db_icon2";
		tabBtn2.spriteName = "db_icon3";
		tabBtn3.spriteName = "db_icon4_1";
		UILabelUtil.setLabel (ref btnLab, 123, 20);
		UILabelUtil.setLabel (ref btnLab1, 123, 20);
		UILabelUtil.setLabel (ref btnLab2, 123, 20);
		UILabelUtil.setLabel (ref btnLab3, 136, 20);

		zx.gameObject.SetActive(false);
		desP.gameObject.SetActive(true);
		xx.gameObject.SetActive(false);
		tit.gameObject.SetActive(true);
		title1.gameObject.SetActive (false);
		jlp.SetActive(true);
		Modelbg.gameObject.SetActive (false);
		Modelbg1.gameObject.SetActive (false);
		reachLabel.gameObject.SetActive(false);

		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("treasureBossHurt", 0, 1));
	}

	//点击不同分类
	private void changeInfo(GameObject go)
	{
		// A null go keeps the stored selectTab, letting refreshModle reapply the current layout.
		if(go != null)
			selectTab = go.name;
		
		// Label style 136 marks the active button and 123 the others; d-zx shows reward cells and
		// title, d-mt the model, attributes and backgrounds, d-js the kill records.
		switch (selectTab)
		{
		case "d-zx":			//周一到周日按钮
			tabBtn.spriteName = "db_icon1_1";
			tabBtn1.spriteName = "db_icon2";
			tabBtn2.spriteName = "db_icon3";
			tabBtn3.spriteName = "db_icon4";
			UILabelUtil.setLabel (ref btnLab, 136, 20);
			UILabelUtil.setLabel (ref btnLab1, 123, 20);
			UILabelUtil.setLabel (ref btnLab2, 123, 20);
			UILabelUtil.setLabel (ref btnLab3, 123, 20);


			title1.gameObject.SetActive (true);
			Modelbg.gameObject.SetActive (false);
			Modelbg1.gameObject.SetActive (false);

			zx.gameObject.SetActive(true);
			desP.gameObject.SetActive(true);
			xx.gameObject.SetActive(false);
			tit.gameObject.SetActive(true);
			jlp.SetActive(false);
			break;
			
		case "d-mt":			//野外boss，追杀令
			UILabelUtil.setLabel (ref btnLab, 123, 20);
			UILabelUtil.setLabel (ref btnLab1, 136, 20);
			UILabelUtil.setLabel (ref btnLab2, 123, 20);
			UILabelUtil.setLabel (ref btnLab3, 123, 20);
			tabBtn.spriteName = "db_icon1";
			tabBtn1.spriteName = "db_icon2_1";
			tabBtn2.spriteName = "db_icon3";
			tabBtn3.spriteName = "db_icon4";
			title1.gameObject.SetActive (false);
			Modelbg.gameObject.SetActive (true);
			Modelbg1.gameObject.SetActive (true);

			zx.gameObject.SetActive(false);
			desP.gameObject.SetActive(false);
			xx.gameObject.SetActive(true);
			tit.gameObject.SetActive(false);
			jlp.SetActive(false);
			break;
			
		case "d-js":			//击杀记录
			UILabelUtil.setLabel (ref btnLab, 123, 20);
			UILabelUtil.setLabel (ref btnLab1, 123, 20);
			UILabelUtil.setLabel (ref btnLab2, 136, 20);
			UILabelUtil.setLabel (ref btnLab3, 123, 20);
			tabBtn.spriteName = "db_icon1";
			tabBtn1.spriteName = "db_icon2";
			tabBtn2.spriteName = "db_icon3_1";
			tabBtn3.spriteName = "db_icon4";
			zx.gameObject.SetActive(false);
			desP.gameObject.SetActive(true);
			xx.gameObject.SetActive(false);
			tit.gameObject.SetActive(true);
			title1.gameObject.SetActive (false);
			jlp.SetActive(true);
			Modelbg.gameObject.SetActive (false);
			Modelbg1.gameObject.SetActive (false);
			reachLabel.gameObject.SetActive(false);
			
			break;
		}
	}

	// 创建拖动列表
	public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
	{
		UIScrollView scrollView;
		UIPanel panel;

		///////////////////  创建List
		GameObject widget = new GameObject();
		widget.name = "DragPanel";
		widget.transform.parent = parent;
		widget.transform.localPosition = new Vector3(205, -155);
		
		widget.transform.localScale = Vector3.one;
		
		// In NGUI, adding UIScrollView also attaches its required UIPanel, which GetComponent then
		// returns for the clipping setup.
		scrollView = widget.AddComponent<UIScrollView>();
		panel = widget.GetComponent<UIPanel>();
		
		scrollView.restrictWithinPanel = true;
		scrollView.disableDragIfFits = true;
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		panel.clipOffset = new Vector2(0, 0);
		panel.clipSoftness = new Vector2(4, 4);
		panel.clipRange = new Vector4(0, -129, sizeX, sizeY);
		panel.baseClipRegion = new Vector4(-22, -116, 342, 366);
		// One above this panel's depth so the list draws over it.
		panel.depth = depth + 1;
		
		///////////////////  创建网格:ScrollItem
		grid =  widget.AddComponent<UIGrid>();
		grid.sorting = UIGrid.Sorting.Vertical;
		grid.maxPerLine = 1;
		grid.cellHeight = 115;
		scrollView.contentPivot = UIWidget.Pivot.Bottom;
		scrollView.movement = UIScrollView.Movement.Vertical;
		
		return widget;
	}
	// 刷新野外boss列表信息
	override internal void refreshInfo(msg.BossList bl)
	{
		
		//刷新剩余次数
		refreshDayTimes(bl.bossTimes, bl.bossTotal);
		//刷新每日次数
		ObtainTreasureManager.getinstance().setObtainTreasureTimes((int)bl.bossTimes);
		//子集
		for (int i = 0; i < bl.bossList.Count; i++)
		{
			// Each server entry updates the cache, countdown and health widgets; afterwards the
			// current row is reselected so marks, gray states and details reflect the new data.
			refreshBossItem(bl.bossList[i]);
		}
		//boss列表
		ChangeBoss(bossListCell[m_bossIdList[m_indexBossId]]);
	}

	//刷新boss列表
	private void refreshBossItem(msg.BossItem bossList)
	{
		// Compares each config boss id with the entry's occ as a string, so only bosses in the
		// current tab's list are cached.
		for (int i = 0; i < lsBoss.Count; i++)
		{
			Dictionary<string, System.Object> tempBossListInfo = lsBoss[i] as Dictionary<string, System.Object>;
			//匹配野外boss配置表相应id
			if (JsonUtil.getString (tempBossListInfo, "bossID") == bossList.occ + "")
			{
				//缓存boss信息
				if (bossItem.ContainsKey(bossList.occ+""))
				{
					bossItem[bossList.occ+""] = bossList;
				}
				else
				{
					bossItem.Add(bossList.occ + "", bossList);
				}
				
				//boss刷新时间
				if (countDownTime.ContainsKey(bossList.occ+""))
				{
					// reliveTm is stored as is; onFrame treats values above zero as a pending
					// revive.
					countDownTime[bossList.occ+""] = (long) bossList.reliveTm;
				}
				else
				{
					countDownTime.Add(bossList.occ + "", (long) bossList.reliveTm);
				}
				
				//野外boss
				if (dictBlood.ContainsKey(bossList.occ+""))
				{
					// Only wild rows have health widgets; the bar is hidden while the countdown
					// label is visible or hp is 0.
					if ((countDownLabels.ContainsKey(bossList.occ+"") && countDownLabels[bossList.occ+""].gameObject.activeSelf) || bossList.hp == 0)
					{
						dictBlood[bossList.occ+""].transform.parent.gameObject.SetActive(false);
					}
					else
					{				
						if(bossList.hp == bossList.maxHp)
						{
							dictBossState[bossList.occ+""].spriteName = "d_txt_2";
							dictBossState[bossList.occ+""].gameObject.SetActive (false);
							dictBossStateLab[bossList.occ+""].gameObject.SetActive (true);
						}
						else
						{
							dictBossState[bossList.occ+""].spriteName = "d_txt_1";
							dictBossState[bossList.occ+""].gameObject.SetActive(true);
							dictBossStateLab[bossList.occ+""].gameObject.SetActive (false);
						}
						
						if(bossList.hp != bossList.maxHp)
						{
							//添加进里列表
							if (!lsItweening.Contains (bossList.occ+""))
							{
								// The pulse loops pingPong toward scale 1.2 over 0.1 s; recording
								// the id first prevents stacking a second tween on later replies.
								lsItweening.Add (bossList.occ+"");
								//相应的动画
								iTween.ScaleTo(dictBossState[bossList.occ+""].gameObject,iTween.Hash("scale" , new Vector3(1.2f,1.2f,1.2f),"time",0.1f,"delay",0.01f,"loopType","pingPong"));
							}
						}
						else
						{
							// Back at full health the pulse is stopped and the scale reset to 1.
							iTween.Stop(dictBossState[bossList.occ+""].gameObject);
							if(lsItweening.Contains(bossList.occ+""))
							{
								lsItweening.Remove(bossList.occ+"");
							}
							dictBossState[bossList.occ+""].transform.localScale = Vector3.one;
						}
						
						dictBlood[bossList.occ+""].transform.parent.gameObject.SetActive(true);
						// A maxHp of 0 leaves the previous text and bar untouched; num is shown as
						// a percentage with two decimals (0.5 gives 50.00%) and scales the bar's
						// x.
						if (bossList.maxHp > 0)
						{
							//计算血量比
							double num = bossList.hp / bossList.maxHp;
							//血量文字
							dictBloodNum[bossList.occ+""].text = string.Format("{0:0.00%}", num);
							//血量条
							dictBlood[bossList.occ+""].transform.localScale = new Vector3((float) num, 1.0f, 1.0f); 
						}
					}
				}
			}
		}
	}

	//刷新每日限制次数
	private void refreshDayTimes(uint Times, uint Total)
	{
		string TimeText;
		// Zero remaining attempts is wrapped in the [ff1400] color tag closed by [-]; for 0 of 3
		// the first format argument becomes [ff1400]0[-].
		if (Times == 0)
			TimeText = "[ff1400]" + Times + "[-]";
		else
			TimeText = Times + "";
		dayTimes.text = string.Format(LanUtil.getValue(115013), TimeText, Total);
		
	}
}
