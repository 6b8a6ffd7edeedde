/*
 * Builds and drives a boss-selection panel from the config sections passed to Init. initUI creates
 * four tab buttons, one layer button per layerConfig entry, a scrolling boss grid, and the detail
 * containers. It then selects the first layer and asks for boss info at once and every five
 * seconds. ChangeLayer rebuilds the grid through refreshBossList, whose reposition callback runs
 * ChangeBoss, and ChangeBoss ends in refreshUI. Server data enters through refreshInfo into
 * refreshBossItem, which caches each boss by id and drives the blood bars; onFrame ticks the
 * revive countdowns. selectInfo, the config dictionary of the current boss, is the state nearly
 * every handler reads.
 */
using AssemblyCSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using msg;
public class demonHomeView : ObtainTreasureBasePanel
{
    private UIAtlas uiAtlas;
	/// <summary>
	/// Keys are layer ids, which ChangeLayer parses as integers into selectVip. Each value is a
	/// list of boss config dictionaries.
	/// </summary>
	private Dictionary<string, object> layerConfig;

	/// <summary>
	/// The boss config list of the active layer. Cell names are indices into this list, so it must
	/// not change between refreshBossList and ChangeBoss.
	/// </summary>
	private List<object> curLevelList;
	private	RuleData fieldDes;
	/// <summary>
	/// Keyed like layerConfig. Each value is a list: [0] is the minimum VIP level, [1] is the entry
	/// cost and [2] is the layer description text.
	/// </summary>
	private Dictionary<string, object> enterDes;


    /// <summary>
    /// Latest server record per boss, keyed by the boss occ as a string. Entries are only added or
    /// replaced, never removed, so they survive layer changes.
    /// </summary>
    private Dictionary<string, msg.BossItem> bossItem = new Dictionary<string, msg.BossItem>();  //下发的boss列表
	/// <summary>
	/// Config dictionary of the selected boss. It is reassigned while the list is being rebuilt and
	/// again in ChangeBoss.
	/// </summary>
	private	Dictionary<string, object> selectInfo;
    /// <summary>
    /// Robot table keyed by bossID. It supplies icons, stats and model ids when a config has no
    /// texture of its own.
    /// </summary>
    Dictionary<string, object> robot;
    Dictionary<string, object> selectRobot;
    /// <summary>
    /// Cell to highlight after the next grid reposition; null means nothing is chosen yet.
    /// </summary>
    GameObject selectItem;
    /// <summary>
    /// Set when the layer changes, so that the first reachable regular boss in the rebuilt list
    /// becomes the selection.
    /// </summary>
    bool reSetItem= true;
    /// <summary>
    /// Boss cells in creation order. The first one is treated specially by ChangeBoss.
    /// </summary>
    List<GameObject> bossListCell = new List<GameObject>();
    int m_indexBossId = 0;
    GameObject bossList;
    GameObject tit;
    UISprite select;
    int[] posX = new int[] { -150, -249, -349 };
	UIGrid grid;
	GameObject selectLayer;
	/// <summary>
	/// Name of the active tab. It must equal one of the switch cases in changeInfo.
	/// </summary>
	string selectTab = "d-zx";
	Dictionary<string, UISprite> layerBtn = new Dictionary<string, UISprite>();
	Dictionary<string, UILabel> layerLab = new Dictionary<string, UILabel>();
	UILabel layerDes;
	
    UISprite tabBtn;
    UISprite tabBtn1;
    UISprite tabBtn2;
    UISprite tabBtn3;


    UILabel dayTimes;
	int selectVip;
	GameObject zx;
	UILabel reachLabel;
	UICheckbox UIcheckBox;

	GameObject itemP;
	UIGrid ug;

	GameObject desP;
	GameObject xx;
	RotationModel monsterModel;
	GameObject xxLab;
    Image Modelbg1;
    Image Modelbg;
    UISprite bg2;
    UISprite bg3;
    UISprite bg;
    UISprite bg1;


	GameObject jlp;
	GameObject lagbP;


	/// <summary>
	/// Ring backgrounds of the four tab buttons, hidden together when the first boss cell is
	/// selected.
	/// </summary>
	List<UISprite> bglist;

    UILabel btnLab;
    UILabel btnLab1;
    UILabel btnLab2;
    UILabel btnLab3;

    //击杀王城
    GameObject mM;
    RotationModel bestmonsterModel;
    UILabel bestMonsterLab;
    /// <summary>
    /// The next five dictionaries are keyed by bossID and hold widgets of the current grid cells.
    /// refreshBossList clears them, so they only describe the visible layer.
    /// </summary>
    Dictionary<string, UILabel> countDownLabels = new Dictionary<string, UILabel>();
    /// <summary>
    /// Revive time of each boss from the server, in the same tick unit as TimeUtil.getNowTick. This
    /// dictionary is never cleared.
    /// </summary>
    Dictionary<string, long> countDownTime = new Dictionary<string, long>();
    Dictionary<string, UISprite> dictBlood = new Dictionary<string, UISprite>();
    Dictionary<string, UILabel> dictBloodNum = new Dictionary<string, UILabel>();
    Dictionary<string, UILabel> dictBossStateLab = new Dictionary<string, UILabel>();
    Dictionary<string, UISprite> dictBossState = new Dictionary<string, UISprite>();

    /// <summary>
    /// Bosses whose state icon already has a running pulse tween, so that repeated updates do not
    /// stack tweens.
    /// </summary>
    List<string> lsItweening = new List<string>();
    UILabel bestDesLab;

    UISprite title1;

    int lastPanelOffY;

    /// <summary>
    /// Throttle flag for ChangeBoss. It is cleared on each accepted call and restored half a second
    /// later by Gettime.
    /// </summary>
    bool iscanattack = true;
    /// <summary>
    /// False while the grid is being rebuilt. requestInfo sends nothing until the rebuild finishes.
    /// </summary>
    bool isBloodInit = false;


    /// <summary>
    /// Entry point; it must run before any other member. configT needs the demonEnterDes, demonHome
    /// and demonDes sections, and the robot table comes from ConfigManager. initUI is called last
    /// because it iterates layerConfig.
    /// </summary>
    public void Init(UIAtlas atlas, object configT)
	{
        this.uiAtlas = atlas;
		this.enterDes = JsonUtil.getMiniObject(configT, "demonEnterDes") as Dictionary<string, object>;
        this.layerConfig = JsonUtil.getMiniObject(configT, "demonHome") as Dictionary<string, object>;
		this.fieldDes = new RuleData();
		this.fieldDes.m_des = JsonUtil.getString(configT, "demonDes");
        this.robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
		this.initUI();
	}

     /// <summary>
     /// Builds every widget once. The tab buttons all share changeInfo, which tells them apart by
     /// their GameObject name. Ends by selecting the first layer and starting the periodic
     /// boss-info request.
     /// </summary>
     void initUI()
	{

        bglist = new List<UISprite>();

        tit = new GameObject();
        tit.transform.parent = this.gameObject.transform;
        tit.transform.localScale = Vector3.one;
        tit.transform.localPosition = new Vector3(-576.5f + 992f, 368f-662f);

        // The name assigned below, d-zx, matches the default selectTab and the first switch case
        // in changeInfo.
        tabBtn = UICreate.createUISprite(this.gameObject, "db_icon1_1", 0 + 802, 500 - 638, changeInfo, MyUISettings.atlas);
        tabBtn.depth = 1;
		tabBtn.name = "d-zx";
        tabBtn.SetDimensions(76, 74);
        
        btnLab = UICreate.createLabelType(tabBtn.gameObject, LanUtil.getValue(310424),  136, 0, -40, 1, 1, 20);
        

        bg = UICreate.createUISprite(tabBtn.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        bg.SetDimensions(86, 86);

        tabBtn1 = UICreate.createUISprite(this.gameObject, "db_icon2", 0 + 802, 402 - 638, changeInfo, MyUISettings.atlas);
        tabBtn1.depth = 1;
        tabBtn1.name = "d-mt";
        tabBtn1.SetDimensions(76, 74);

        btnLab1 = UICreate.createLabelType(tabBtn1.gameObject, LanUtil.getValue(310425), 136, 0, -40, 1, 1, 20);


        bg1 = UICreate.createUISprite(tabBtn1.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        bg1.SetDimensions(86, 86);

        Modelbg = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), 585, -383, 292, 73);
        Modelbg.setGray(false);
       
        Modelbg.enable = false;
        Modelbg.setDepth(-1);
        Modelbg.gameObject.SetActive(false);

        Modelbg1 = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/bgdb_4.png"), 585-3, -280, 436, 414);
        Modelbg1.setEnable(false);
        Modelbg1.setGray(false);
        Modelbg1.setDepth(-1);
        Modelbg1.gameObject.SetActive(false);

        tabBtn2 = UICreate.createUISprite(this.gameObject, "db_icon3", 0 + 802, 307 - 638, changeInfo, MyUISettings.atlas);
        tabBtn2.depth = 1;
        tabBtn2.name = "d-js";
        tabBtn2.SetDimensions(76, 74);

        btnLab2 = UICreate.createLabelType(tabBtn2.gameObject, LanUtil.getValue(310605), 136, 0, -40, 1, 1, 20);


        bg2 = UICreate.createUISprite(tabBtn2.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        bg2.SetDimensions(86, 86);

        tabBtn3 = UICreate.createUISprite(this.gameObject, "db_icon4", 0 + 802, 208 - 638, changeInfo, MyUISettings.atlas);
        tabBtn3.depth = 1;
        tabBtn3.name = "d-ls";
        tabBtn3.SetDimensions(76, 74);

        btnLab3 = UICreate.createLabelType(tabBtn3.gameObject, LanUtil.getValue(310606), 136, 0, -40, 1, 1, 20);


        bg3 = UICreate.createUISprite(tabBtn3.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        bg3.SetDimensions(86, 86);

        // Order matters only as a group; ChangeBoss toggles all four at once.
        bglist.Add(bg3);
        bglist.Add(bg2);
        bglist.Add(bg1);
        bglist.Add(bg);

          //boss列表
        title1 = UICreate.createUISprite(tit, "board2", 148, 155, null, MyUISettings.atlas4);
        title1.SetDimensions(185, 50);
        UILabel titleLabel = UICreate.createLabelType(title1.gameObject, LanUtil.getValue(104186), 107024, 137, 58, 1, 1, 20);
        titleLabel.depth = 1;
        titleLabel.pivot = UIWidget.Pivot.Center;
        titleLabel.transform.localPosition = Vector3.zero;
        

        // Besides returning the panel, initDragPanel sets the grid field that refreshBossList and
        // ChangeBoss depend on. It must therefore run before the first ChangeLayer.
        bossList = this.initDragPanel(this.gameObject.transform, "", 380, 368);
      
		int offX =  66;
		int nameLanID = 115024;
		// Creates one button per layer, 83 units apart starting at x 66, with consecutive label
		// ids starting at 115024. The third layer, for example, sits at x 232 with label 115026.
		foreach(KeyValuePair<string, object> go in layerConfig)
		{
			UISprite tBtn = UICreate.createUISprite(this.gameObject, "btn6", offX, -493, ChangeLayer,MyUISettings.atlas);
			tBtn.SetDimensions(80, 50);
			UILabel tLabel = UICreate.createLabelType(tBtn.gameObject, LanUtil.getValue(nameLanID), 107,0,0, 1, 1, 20);
			tLabel.depth = 1;
			this.layerBtn.Add(go.Key, tBtn);
			this.layerLab.Add(go.Key, tLabel);
			nameLanID++;
			offX+= 83;
		}
		
		layerDes = UICreate.createLabelType(this.gameObject, "", 116018, 0, 0, 1, 1, 20);
		layerDes.depth = 2;
		layerDes.pivot = UIWidget.Pivot.Left;
		layerDes.overflowMethod = UILabel.Overflow.ShrinkContent;
		layerDes.SetDimensions(430, 40);
		layerDes.transform.localPosition = new Vector3(132, -556);

      //解说题
		UISprite siteDes = UICreate.createUISprite(this.gameObject,"yiwen", 40, -552, showDesView, MyUISettings.atlas);

        UISprite bossJLDes = UICreate.createUISprite(this.gameObject,"iconb_jilu", 90, -552, showRecordView, MyUISettings.atlas);

		//前往
        Button gotoBtn = UICreate.createButton(this.gameObject, "[82460a]" + LanUtil.getValue(115004), 0, 0, 154, 56, 28);
        gotoBtn.styleName = "Button";
        gotoBtn.setLocation(775, 640 - 1193, -10);
		gotoBtn.onClick = onGotoBtn;
		gotoBtn.effectStyle(UILabel.Effect.None,Color.white);
        
		// Remaining-entries text next to the goto button, filled by refreshDayTimes.
		dayTimes = UICreate.createLabelType(gotoBtn.gameObject, LanUtil.getValue(115034), 107, -150, 0, 1, 1, 20);
		dayTimes.depth = 1;

        zx = new GameObject();
        zx.transform.parent = this.gameObject.transform;
        zx.transform.localScale = Vector3.one;
        zx.transform.localPosition = new Vector3(430, 385 - 690);

        itemP = new GameObject();
        itemP.transform.parent = zx.transform;
        itemP.transform.localScale = Vector3.one;
        itemP.transform.localPosition = new Vector3(-2, -25);

        // Reward grid: four icons per row in 90-unit cells, filled by refreshItem.
        ug = itemP.AddComponent<UIGrid>();
        ug.arrangement = UIGrid.Arrangement.Horizontal;
        ug.sorting = UIGrid.Sorting.Custom;
        ug.maxPerLine = 4;
        ug.cellWidth = 90;
        ug.cellHeight = 90;

        desP = new GameObject();
        desP.transform.parent = this.gameObject.transform;
        desP.transform.localScale = Vector3.one;
        desP.transform.localPosition = new Vector3(0, 0);


        reachLabel = UICreate.createLabelType(desP, "[3c646e]" + LanUtil.getValue(115011), 101, 580, -215, 1, 1, 20);
        UISprite bgXG = UICreate.createUISprite(desP, "CheckBox_defaultImage", 519, -488);
        bgXG.SetDimensions(40, 36);
        bgXG.depth = 1;
        UISprite selXG = UICreate.createUISprite(bgXG.gameObject, "CheckBox_selectedImage");
        selXG.depth = 2;

        UILabel xgLabel = UICreate.createLabelType(bgXG.gameObject, "[3c646e]" + LanUtil.getValue(115012), 101024, 55, 0, 1, 1, 20);

        // Checkbox for following the selected boss. Its click goes to FocusBoss, and refreshUI
        // sets its state from the server focus value.
        UIcheckBox = bgXG.gameObject.AddComponent<UICheckbox>();
        UIcheckBox.checkSprite = selXG;
        bgXG.gameObject.AddComponent<BoxCollider>().size = new Vector3(30,30);
        bgXG.gameObject.AddComponent<UIEventListener>().onClick = FocusBoss;

        xx = new GameObject();
        xx.transform.parent = this.gameObject.transform;
        xx.transform.localScale = Vector3.one;
        xx.transform.localPosition = Vector3.zero;
        xxLab = new GameObject();
        xxLab.transform.parent = xx.transform;
        xxLab.transform.localScale = Vector3.one;
        xxLab.transform.localPosition = Vector3.zero;



        jlp = new GameObject();
        jlp.transform.parent = this.gameObject.transform;
        jlp.transform.localScale = Vector3.one;
        jlp.transform.localPosition = new Vector3(420, 825 - 1120);


        UILabel lahbLabel = UICreate.createLabelType(jlp, LanUtil.getValue(115020), 124024, 145, 171, 1, 1, 20);
        lahbLabel.depth = 1;
        UILabel Texttips = UICreate.createLabelType(jlp, LanUtil.getValue(115021), 124, 145, 0, 1, 1, 20);
        // refreshKillrecord finds this placeholder label by the name zw and shows it only when
        // there are no kill records.
        Texttips.name = "zw";
        Texttips.depth = 1;

        lagbP = new GameObject();
        lagbP.transform.parent = jlp.transform;
        lagbP.transform.localScale = Vector3.one;
        lagbP.transform.localPosition = new Vector3(100, 640-536);

        mM = new GameObject();
        mM.transform.parent = this.gameObject.transform;
        mM.transform.localScale = Vector3.one;
        mM.transform.localPosition = Vector3.zero;

        bestMonsterLab = UICreate.createLabelType(mM, "", 101, 0, 0, 1, 1, 20);
        bestMonsterLab.depth = 2;
        bestMonsterLab.transform.localPosition = new Vector3(651-73, 640 - 774, -250);

        bestDesLab = UICreate.createLabelType(mM, LanUtil.getValue(115033), 107, 0, 0, 1, 1, 20);
        bestDesLab.depth = 2;
        bestDesLab.transform.localPosition = new Vector3(620, 640 - 1100, -250);

        // Selects the first layer, which builds the boss list. An empty layerConfig would make
        // First throw here.
        this.ChangeLayer(this.layerBtn.First().Value.gameObject);

        // One request goes out immediately. The repeat below also fires at time zero and then
        // every five seconds, but requestInfo filters those calls.
        AppFacade.getInstance().SendNotification("sGetBossInfo", 2);
        InvokeRepeating("requestInfo", 0f, 5f);

    }

    /// <summary>
    /// Stops the repeating request so that it does not outlive the panel.
    /// </summary>
    void OnDestroy() {
        CancelInvoke("requestInfo");
    }


    /// <summary>
    /// Sends the periodic boss-info request only when the list is fully built and the panel is
    /// active.
    /// </summary>
    void requestInfo() {
        if (isBloodInit && gameObject != null && gameObject.activeSelf)
        {
            AppFacade.getInstance().SendNotification("sGetBossInfo", 2);
        }
    }

    /// <summary>
    /// Accumulates frame time so that the countdown body runs once per whole second.
    /// </summary>
    float iCountDwonTime = 0;
    public override void onFrame()
    {
        base.onFrame();

        // For example, frames of 0.4 s give 0.4, 0.8 and then 1.2. The body runs at 1.2, and the
        // subtraction at the end keeps the remaining 0.2.
        iCountDwonTime += Time.deltaTime;
        if (iCountDwonTime < 1)
            return;

        foreach (KeyValuePair<string, long> kvp in countDownTime)
        {
            long nextTime = kvp.Value;
            string occ = kvp.Key;
            // A revive time of zero or less means no countdown is pending for that boss.
            if (nextTime > 0)
            {
                //获取现在时间与下次刷新的时间的毫秒差值
                long num = nextTime - TimeUtil.getNowTick();

                // With more than a second left, the label shows whole seconds: num 65400 becomes
                // 65 for MsToStr. The blood bar is hidden while the countdown runs.
                if (num > 1000)
                {
                    //刷新
                    if (countDownLabels != null)
                    {
                        if (countDownLabels.Count > 0)
                        {
                            if (countDownLabels.ContainsKey(occ))
                            {
                                // num is cast to int before the division, so the value passed is
                                // whole seconds.
                                countDownLabels[occ].text = DateUtil.MsToStr((int)num / 1000);
                                // dictBlood has an entry for every key in countDownLabels, because
                                // refreshBossList creates both for the same cells.
                                dictBlood[occ].transform.parent.gameObject.SetActive(false);
                            }
                        }
                    }
                }
                else if (num < 0 && num > -1000)
                {
                    AppFacade.getInstance().SendNotification("sGetBossInfo", 2);
                }
            }
        }
        iCountDwonTime -= 1;
    }
		/// <summary>
		///  关注BOSS逻辑
		/// </summary>
    void FocusBoss(GameObject go)
	    {
	
	        // Both branches send [2, flag, bossID], with 0 when the box is checked and 1 when it
	        // is not. Only the checked case also opens the follow-tips panel.
	        if (UIcheckBox.isChecked)
	        {
		    List<string> tdata = new List<string>();
		    tdata.Add(2.ToString());
		    tdata.Add("0");
		    tdata.Add(JsonUtil.getString(selectInfo,"bossID"));
	            AppFacade.getInstance().SendNotification("sFocusBoss",tdata);
	            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OTActtentionTips", 0, 0, null, null));
	        }
	        else
	        {
		    List<string> tdata = new List<string>();
		    tdata.Add(2.ToString());
		    tdata.Add("1");
		    tdata.Add(JsonUtil.getString(selectInfo,"bossID"));
		    AppFacade.getInstance().SendNotification("sFocusBoss",tdata);
	        }

	
	
	    }
	

	/// <summary>
	/// Rebuilds the grid for curLevelList and picks the cell to select. The actual selection
	/// happens later, when the grid's reposition callback calls ChangeBoss.
	/// </summary>
	void refreshBossList()
	{

        bossListCell.Clear();
        countDownLabels.Clear();
        dictBlood.Clear();
        dictBloodNum.Clear();
        dictBossState.Clear();
        dictBossStateLab.Clear();
        // The selection is cleared on every rebuild, so the rules in the loop decide it anew.
        this.selectItem = null;
        isBloodInit = false;
		// Destroy is deferred to the end of the frame, so the child count does not shrink during
		// this loop.
		for(int j= 0; j< grid.transform.childCount; j++)
		{
			GameObject del = grid.transform.GetChild(j).gameObject;
			UnityEngine.Object.Destroy(del);
		}
		for(int i = 0; i < curLevelList.Count; i++)
		{
            Dictionary<string, object> config = curLevelList[i] as Dictionary<string, object>;
            // selectInfo follows the loop, so after it ends it holds the last entry, skipped ones
            // included, until ChangeBoss sets the real choice.
            selectInfo = config;
            // Entries whose shwoLevel is above the player level get no cell at all, which leaves
            // gaps in the index numbering.
            if (JsonUtil.getInt(config, "shwoLevel") > PlayerData.getInstance().data.lvl)
            {
                continue;
            }
            // Entries with bossName get a plain cell with no countdown label, blood bar or follow
            // marker. The other entries get the full set below.
            if (config.ContainsKey("bossName"))
            {
                Image bg7 = UICreate.createImage(grid.gameObject, "", 0, 0, 50, 50);
                bg7.setDepth(1);
                bg7.gameObject.AddComponent<UIDragScrollView>().scrollView = bossList.GetComponent<UIScrollView>();
                bg7.onClick = ChangeBoss;
                if (config.ContainsKey("texture"))
                {
                    // A texture key in the config takes priority. Without it, the icon comes from
                    // the robot row of the bossID, and a bossID missing from robot would throw.
                    bg7.Url = UrlManager.ModuleAtlasPath("ObtainTreasure", config["texture"].ToString());
                }
                else
                {
                    string bossID = JsonUtil.getString(config, "bossID");
                    Dictionary<string, object> robotData = robot[bossID] as Dictionary<string, object>;
                    bg7.Url = UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robotData, "jid") + ".png");
                }
                bg7.setSize(362, 110);
              
                UISprite namebg = UICreate.createUISprite(bg7.gameObject, "yqs_jianbian", 60, 0 + 32, null, MyUISettings.atlas);
                namebg.depth = 2;
                // Sets this cell's name sprite to the list index.
                namebg.name = i.ToString();
                namebg.SetDimensions(182, 43);
                UILabel nameBossLabel = UICreate.createLabelType(bg7.gameObject, JsonUtil.getString(config, "name"), 132, 0, 0, 1, 1, 20);
                nameBossLabel.pivot = UIWidget.Pivot.Left;
                nameBossLabel.transform.localPosition = new Vector3(-28,  30);
                
                nameBossLabel.depth = 3;
                nameBossLabel.effectStyle = UILabel.Effect.None;
                // The selection frame and background are found by the names xz0 and btnImageBg in
                // ChangeBoss, which toggles them.
                UISprite bgOut = UICreate.createUISprite(bg7.gameObject, "frame_xuanzhong", -16, 0, null);
                bgOut.depth = 5;
                bgOut.SetDimensions(335, 120);
                bgOut.name = "xz0";
                bgOut.gameObject.SetActive(false);
                UISprite bg1 = UICreate.createUISprite(bg7.gameObject, "board4_1", -16-1, 0, null);
                bg1.SetDimensions(326, 110);
                bg1.depth = 1;
                bg1.name = "btnImageBg";


                // Two-digit names such as 07 make the grid's alphabetic order follow the config
                // order for indices below 100. ChangeBoss parses the name back into a curLevelList
                // index.
                bg7.name = i.ToString("D2");
                bossListCell.Add(bg7.gameObject);

                // The first bossName cell becomes the default selection only if nothing is
                // selected yet.
                if (selectItem == null)
                {
                    selectItem = bg7.gameObject;
                    m_indexBossId = i;
                }
            }
            else
            {
                Image bg7 = UICreate.createImage(grid.gameObject, "", 0, 0, 50, 50);
                bg7.setDepth(1);
                bg7.gameObject.AddComponent<UIDragScrollView>().scrollView = bossList.GetComponent<UIScrollView>();
                bg7.onClick = ChangeBoss;
                if (config.ContainsKey("texture"))
                {
                    bg7.Url = UrlManager.ModuleAtlasPath("ObtainTreasure", config["texture"].ToString());
                }
                else
                {
                    string bossID = JsonUtil.getString(config, "bossID");
                    Dictionary<string, object> robotData = robot[bossID] as Dictionary<string, object>;
                    bg7.Url = UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robotData, "jid") + ".png");

                }
                bg7.setSize(362, 110);

                UISprite namebg = UICreate.createUISprite(bg7.gameObject, "yqs_jianbian", 60, 0 + 32, null, MyUISettings.atlas);
                namebg.depth = 2;
                namebg.SetDimensions(182, 43);
                UILabel nameBossLabel = UICreate.createLabelType(bg7.gameObject, JsonUtil.getString(config, "name"), 132, 0, 0, 1, 1, 20);
                nameBossLabel.pivot = UIWidget.Pivot.Left;
                nameBossLabel.transform.localPosition = new Vector3(-12, 30);
                nameBossLabel.depth = 3;

                // Follow marker, hidden until ChangeBoss sees a nonzero focus value for this boss.
                UISprite ygzLabel = UICreate.createUISprite(bg7.gameObject, "ygz", 78.8f, -15, null, uiAtlas);
                ygzLabel.depth = 10;
                ygzLabel.gameObject.SetActive(false);

                UISprite bgOut = UICreate.createUISprite(bg7.gameObject, "frame_xuanzhong", -16, 0, null);
                bgOut.depth = 5;
                bgOut.SetDimensions(335, 120);
                bgOut.gameObject.SetActive(false);
                bgOut.name = "xz0";


                UISprite bg1 = UICreate.createUISprite(bg7.gameObject, "board4_1", -16-1, 0, null);
                bg1.SetDimensions(326, 110);
                bg1.depth = 1;
                bg1.name = "btnImageBg";

                UILabel LabelTime = UICreate.createLabelType(bg7.gameObject, "　　　",105, 27, 0, 1, 1, 20);
                // ChangeBoss finds this countdown label by the name time and shows it while the
                // boss state is 0.
                LabelTime.name = "time";
                LabelTime.depth = 2;
                LabelTime.gameObject.SetActive(false);

                // Countdown labels are registered only for regular bosses, so onFrame never
                // touches bossName cells.
                countDownLabels.Add(JsonUtil.getString(config, "bossID"), LabelTime);


                bg7.name = i.ToString("D2");
                bossListCell.Add(bg7.gameObject);

                string tbossID = JsonUtil.getString(config, "bossID");
                UISprite bloodBg = UICreate.createUISprite(bg7.gameObject, "jinducao", 0 + 56, 0 - 40, null, MyUISettings.atlas);
                bloodBg.depth = 2;
                bloodBg.SetDimensions(177, 24);
                // The fill sprite uses a left pivot at x -85, so scaling its x from 0 to 1 shrinks
                // the bar toward the left edge.
                dictBlood[tbossID] = UICreate.createUISprite(bloodBg.gameObject, "jindutiao2", 0, 0, null, MyUISettings.atlas);
                dictBlood[tbossID].pivot = UIWidget.Pivot.Left;
                dictBlood[tbossID].SetDimensions(171, 18);
                dictBlood[tbossID].depth = 3;
                dictBlood[tbossID].transform.localPosition = new Vector3(-85,  0, 0);
                dictBossState[tbossID] = UICreate.createUISprite(bloodBg.gameObject, "d_txt_1", -1, 29, null, uiAtlas);
                dictBossState[tbossID].depth = 2;
                // Text shown instead of the state sprite when the boss is at full health;
                // refreshBossItem switches between the two.
                dictBossStateLab[tbossID] = UICreate.createLabelType(bloodBg.gameObject, LanUtil.getValue(310607), 127, -1, 29, 1, 1, 20);
                dictBossStateLab[tbossID].depth = 2;

                dictBloodNum[tbossID] = UICreate.createLabelType(bloodBg.gameObject, "100%", 101016, 0, 0, 1, 1, 20);
                dictBloodNum[tbossID].depth = 4;
                dictBloodNum[tbossID].effectStyle = UILabel.Effect.Outline;
                dictBloodNum[tbossID].effectColor = new Color32(130, 70, 10, 255);
                dictBloodNum[tbossID].effectDistance = new Vector2(1, 1);
                // The bar starts hidden and stays hidden until refreshBossItem receives live
                // health for this boss.
                dictBlood[tbossID].transform.parent.gameObject.SetActive(false);
                // Just after a layer change, the first regular boss whose level the player has
                // reached replaces any default. The later regular bosses keep that choice.
                if (JsonUtil.getInt(config, "level") <= PlayerData.getInstance().data.lvl && reSetItem)
                {
                    selectItem = bg7.gameObject;
                    m_indexBossId = i;
                    reSetItem = false;
                }

                // Keeps selectItem and m_indexBossId pointing at the newly created object when the
                // chosen cell's name matches.
                if (selectItem != null && selectItem.name == bg7.name)
                {
                    m_indexBossId = i;
                    selectItem = bg7.gameObject;
                }
            }

		}
        // The list counts as built from here on, so requestInfo may send again.
        isBloodInit = true;
		grid.Reposition();
        grid.repositionNow = true;
        // ChangeBoss needs the final cell positions, so it runs from the reposition callback, not
        // straight after the loop.
        grid.onReposition = () =>
        {
            ChangeBoss(selectItem);
        };
	}
		
        /// <summary>
        /// bossPos is [sceneId, x, y]. In the same scene the player just walks there. Elsewhere the
        /// VIP level is checked against the layer's entry rules before teleporting.
        /// </summary>
        void onGotoBtn(GameObject go)
	{
		List<object> sit = selectInfo["bossPos"] as List<object>;
		if(MapConfig.currSceneId == int.Parse(sit[0].ToString()))
		{
                    navigateContinue();
		}
		else
		{
			List<object> enterInfo = enterDes[selectVip.ToString()] as List<object>;
			int preVip = int.Parse(enterInfo[0].ToString());
	 	      	int curVip = VipInfoVO.getInstance().vipLevel;
	 	      	// Below VIP 4 the player is only offered the VIP window.
	 	      	if (curVip < 4)//没达到直推VIP
	    	      	{
                    		MyAlert.cancelEnable = true;
				MyAlert.getInstance().showWindow(LanUtil.getValue(115035), openVipUI);
		  	}
		  	else if (curVip >= 4 && curVip < preVip)//达到直推VIP没达开放的最低VIP
		  	{
                    		MyAlert.cancelEnable = true;
				int cost = int.Parse(enterInfo[1].ToString());
				string content = string.Format(LanUtil.getValue(LanUtil.getValue(310608)), enterInfo[0], selectVip, cost);
	        	       	if (PlayerData.getInstance().data.moneyData.bind_gold < cost)
	        	      	{
	        			// For example, cost 50 with bind_gold 20 gives a shortfall of 30. With
	        			// gold 10 the total is -20, so the charge prompt asks for 20 and the
	        			// method returns without the alert.
	        			double pValue = cost - PlayerData.getInstance().data.moneyData.bind_gold;
					content = string.Format(LanUtil.getValue(LanUtil.getValue(310609)), enterInfo[0], selectVip, pValue);			
		         	   	double totalCurrVal = PlayerData.getInstance().data.moneyData.gold - pValue;
				      	    	if(totalCurrVal < 0)
					  	{
								ChargePromptWindow.getInstance().ShowWindow((int)Math.Abs(totalCurrVal));
								return;
					  	}				      	    
	      		    	}	
				MyAlert.getInstance().showWindow(content, enterScene);			
		  	}
		  	else//达到开放VIP可直接传送
		  	{
		        	enterScene();
		  	}

		}
	}

    /// <summary>
    /// Opens the purchase window when the VIP time is used up, and the privilege window otherwise.
    /// </summary>
    void openVipUI()
    {
        if(VipInfoVO.getInstance().remainTime <= 0)
            AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0, null, null));
        else
            AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0, null, null));
    }
		
	/// <summary>
	/// Requests the scene change with the bossPos list, then starts the route to the boss position.
	/// </summary>
	void enterScene()
	{
	    List<object> sit = selectInfo["bossPos"] as List<object>;
	        AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene", sit);
			navigateContinue();
	}
	
	/// <summary>
	/// Only asks for the drop list; the view is opened wherever that notification is handled.
	/// </summary>
	void showRecordView(GameObject go)
	{
            AppFacade.getInstance().SendNotification("sGetDropList");
	}
	
	
	/// <summary>
	/// Opens the description view with the demonDes text wrapped in fieldDes.
	/// </summary>
	void showDesView(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, fieldDes));
	}
	
	/// <summary>
	/// Rebuilds the stats and 3D model of the selected regular boss. The robot row of its bossID is
	/// stored in selectRobot for later use.
	/// </summary>
	void refreshModleUI()
	{
		for(int j= 0; j< xxLab.transform.childCount; j++)
		{
			GameObject del = xxLab.transform.GetChild(j).gameObject;
			UnityEngine.Object.Destroy(del);
		}
		
		// Looks up the bossID in robot; a bossID missing from robot would throw.
		selectRobot = robot[JsonUtil.getString(selectInfo,"bossID")] as Dictionary<string, object>;

        // Five stat labels fill two columns at x 385 and 582, in rows at y -440, -465 and -490.
        UILabel hp = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115014), JsonUtil.getString(selectRobot, "hp")), 101, 0, 0, 1, 1, 20);
        hp.pivot = UIWidget.Pivot.Left;
        hp.transform.localPosition = new Vector3(465-80, -440, -250);
        hp.depth = 3;
        UILabel attack = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115015), JsonUtil.getString(selectRobot, "attack")), 101, 0, 0, 1, 1, 20);
        attack.pivot = UIWidget.Pivot.Left;
        attack.transform.localPosition = new Vector3(582, -440, -250);
        attack.depth = 3;
        UILabel defense = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115016), JsonUtil.getString(selectRobot, "defense")),  101, 0, 0, 1, 1, 20);
        defense.pivot = UIWidget.Pivot.Left;
        defense.transform.localPosition = new Vector3(465-80, -465, -250);
        defense.depth = 3;
        UILabel hit = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115017), JsonUtil.getString(selectRobot, "hit")),  101, 0, 0, 1, 1, 20);
        hit.pivot = UIWidget.Pivot.Left;
        hit.transform.localPosition = new Vector3(582, -465, -250);
        hit.depth = 3; 
        UILabel avoid = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115018), JsonUtil.getString(selectRobot, "avoid")),  101, 0, 0, 1, 1, 20);
        avoid.pivot = UIWidget.Pivot.Left;
        avoid.transform.localPosition = new Vector3(465-80, -490, -250);
        avoid.depth = 3;

        // The previous model is destroyed before the new one is made, so that only one stays under
        // xx.
        if (monsterModel != null)
        {
            UnityEngine.GameObject.Destroy(monsterModel.gameObject);
            monsterModel = null;
        }
        string model = UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), "monster");
        monsterModel = UICreate.createRotationModel(xx, model);
        monsterModel.SetLocation(592, -359, -150);
       
        monsterModel.setColliderCenter(27, 130, 0);
        monsterModel.setColliderSize(360, 340, 0);
        // bossScale must be present and parseable as a float in every regular boss config.
        monsterModel.gameObject.transform.localScale = Vector3.one * float.Parse(selectInfo["bossScale"].ToString());
        // Passing null keeps selectTab and only reapplies the visibility of the current tab.
        this.changeInfo(null);
	}

    /// <summary>
    /// Replaces monsterModel with one loaded from the mounts path of selectRobot's jid. selectRobot
    /// must already be set by refreshModleUI or refreshUI.
    /// </summary>
    void loadMonster(LoadParam param)
    {
        float bossScale = float.Parse(selectInfo["bossScale"].ToString());

        if (monsterModel != null)
        {
            UnityEngine.GameObject.Destroy(monsterModel);
        }
        string monsterPath = UrlManager.ModelMountsPath(JsonUtil.getString(selectRobot, "jid"));
        monsterModel = UICreate.createRotationModel(xx, monsterPath);

    }
		
        /// <summary>
        /// itemID, flags and itemCount are parallel lists read by the same index i, so flags and
        /// itemCount must be at least as long as itemID. eff[1] is used for every icon.
        /// </summary>
        void refreshItem(List<object> itemID, List<object> flags, List<object> itemCount, List<object> eff)
	{
		// Children are removed from the back, while the new icons are added after this loop.
		for(int j = itemP.transform.childCount - 1; j >= 0 ; j--)
		{
			GameObject del = itemP.transform.GetChild(j).gameObject;
			UnityEngine.Object.Destroy(del);
		}
		for(int i = 0; i < itemID.Count; i++)
		{
            ToolImage tTool = UICreate.create<ToolImage>(itemP, 0, 0, 0);
            ToolVO tVO = MoreUtil.PackVo(itemID[i].ToString());
            tTool.Value = tVO;
            tTool.isCountLabelShow = false;
            tTool.cellType = PackConfig.cellClickType.DEFAULT;
            tTool.setPackImageDepth(2);
            // Three-digit names keep the icon order stable when the grid sorts by name.
            tTool.name = i.ToString("D3");
            UIEffect eftMonster3D = UICreate.createEffect(tTool.gameObject, UrlManager.ModelPath(eff[1].ToString(), "effects/mainUI"), 0, 0, -500, SetQueue, true);
			if(itemCount != null)
			{
				// A count of 0 shows a blank label; any other count is formatted by NumberUtil.
				if(itemCount[i].ToString() == "0")
					tTool.setCountByText(" ");
				else
					tTool.setCountByText(NumberUtil.FormatCount(long.Parse(itemCount[i].ToString())));
			}
			// Flag 0 means no corner tag. Flag 1 uses tab_bq1 with text 310610, and any other
			// value uses tab_bq3 with text 310611 and a slightly different label offset.
			if(flags != null && flags[i].ToString() != "0")//角标显示问题
			{
				UISprite flag = UICreate.createUISprite(tTool.gameObject, flags[i].ToString() == "1"? "tab_bq1" : "tab_bq3", -9, 9, null,MyUISettings.atlas);
                flag.depth = 5;
				flag.transform.localEulerAngles = new Vector3(0, 0, 90);
				flag.SetDimensions(64, 64);
				UILabel label = UICreate.createLabel(flag.gameObject, flags[i].ToString()=="1"?LanUtil.getValue(310610):LanUtil.getValue(310611), flags[i].ToString()=="1"?-10:-2, flags[i].ToString()=="1"?28:21, 100, 30, 20);
				label.effectStyle = UILabel.Effect.None;
				label.fontSize = 18;
				label.transform.localEulerAngles = new Vector3(0, 0, -45);
				label.depth = 12;
					
			}
		}
		ug.Reposition();
		ug.repositionNow = true;
	}

    /// <summary>
    /// Moves the reward effect to render queue 3450 so that it draws at a fixed order relative to
    /// the UI.
    /// </summary>
    void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue_Test(go.transform, 3450);
    }
		
    /// <summary>
    /// Activates the layer behind the clicked button, fills curLevelList and the description,
    /// rebuilds the boss list, and reapplies cached server data to the new widgets.
    /// </summary>
    void ChangeLayer(GameObject go)
	{



		// Clicking the already active layer keeps the selection flags; a different layer resets
		// them.
		if(go != selectLayer)
		{
			selectItem = null;
			reSetItem = true;
		}
		foreach(KeyValuePair<string, UISprite> tBtn in layerBtn)
		{
			if(tBtn.Value.gameObject == go)
			{
				this.layerLab[tBtn.Key].color= new Color32(130, 70, 10, 255);
				tBtn.Value.spriteName = "btn5";
                curLevelList = layerConfig[tBtn.Key] as List<object>;
                selectLayer = go;
                List<object> enterInfo = null;
                enterInfo = enterDes[tBtn.Key] as List<object>;
                layerDes.text = enterInfo[2].ToString();
                // Layer keys must be numeric strings, because they become selectVip and index
                // enterDes in onGotoBtn.
                selectVip = int.Parse(tBtn.Key);
			}
			else
			{
				this.layerLab[tBtn.Key].color= new Color32(60, 100, 110, 255);
				tBtn.Value.spriteName = "btn6";
			}
			
		}
		

		this.refreshBossList();


        // The rebuilt cells have empty bars and hidden markers, so the last server snapshot is
        // applied again right away.
        updateBossDaynamicInfo();
	}
		
        /// <summary>
        /// Selects a cell, updates the state of every cell, and redraws the details. Calls within
        /// half a second of an accepted one are ignored.
        /// </summary>
        void ChangeBoss(GameObject go)
	{
		
		if(!iscanattack)
		{
			return;
		}
		iscanattack= false;
		Invoke("Gettime", 0.5f);		
		
		// A null or unknown go leaves every cell unhighlighted and selectInfo unchanged.
		for(int i =0; i < bossListCell.Count; i++)
		{

			  Dictionary<string, object> config = curLevelList[int.Parse(bossListCell[i].name)] as Dictionary<string, object>;
			  string bossID = JsonUtil.getString(config,"bossID");
            if (go == bossListCell[i])
            {
                // The first cell in the list swaps the tab ring backgrounds for the two model
                // background images; any other cell restores them.
                if (i == 0)
                {
                    for (var it = 0; it < bglist.Count; it++)
                    {
                        bglist[it].gameObject.SetActive(false);
                    }
                    Modelbg.gameObject.SetActive(true);
                    Modelbg1.gameObject.SetActive(true);
                }
                else
                {
                    for (var it = 0; it < bglist.Count; it++)
                    {
                        bglist[it].gameObject.SetActive(true);
                    }
                    Modelbg.gameObject.SetActive(false);
                    Modelbg1.gameObject.SetActive(false);
                }
                	selectInfo = config;
				   bossListCell[i].transform.FindChild("xz0").gameObject.SetActive(true);
				   bossListCell[i].transform.FindChild("btnImageBg").gameObject.GetComponent<UISprite>().spriteName = "board4_2";

				   this.selectItem = bossListCell[i];
				   m_indexBossId = i;
				// Kill records are refreshed only when the server has sent data for this boss; an
				// empty list shows the placeholder.
				if(bossItem.ContainsKey(bossID))
				{
			        if(bossItem[bossID].kill.Count > 0)
			        {
				        refreshKillrecord(bossItem[bossID].kill);
			        }
			        else
			        {
				        refreshKillrecord(null);
			        }
				}
			}
			else
			{
		          
						bossListCell[i].transform.FindChild("xz0").gameObject.SetActive(false);
				bossListCell[i].transform.FindChild("btnImageBg").gameObject.GetComponent<UISprite>().spriteName = "board4_1";
			}
			// These state updates run for every cell with server data, whether it is selected or
			// not. Focus 0 hides the follow marker, and state 0 grays the icon and shows its
			// countdown.
			if(bossItem.ContainsKey(bossID))
			{
				if (bossItem[bossID].focus == 0)
                    bossListCell[i].transform.FindChild("ygz").gameObject.SetActive(false);
                else
                    bossListCell[i].transform.FindChild("ygz").gameObject.SetActive(true);
				if(bossItem[bossID].state == 0)
				{
                   
					bossListCell[i].GetComponent<Image>().setGray(true);
                    bossListCell[i].transform.FindChild("time").gameObject.SetActive(true);
				}
				else
				{
                   
                    bossListCell[i].GetComponent<Image>().setGray(false);
                    bossListCell[i].transform.FindChild("time").gameObject.SetActive(false);
				}
			}
		}
		// refreshUI always runs, even when no cell matched.
		refreshUI();
	}

	/// <summary>
	/// Clears the ChangeBoss throttle half a second after the last accepted call.
	/// </summary>
	void Gettime()
	{
		iscanattack =  true;
		CancelInvoke("Gettime");
	}
	void refreshKillrecord(List<KillItem> KillList)
	{
		// Destruction is deferred, so this forward loop visits every old line once.
		for(int j = 0; j< lagbP.transform.childCount; j++)
		{
			GameObject del = lagbP.transform.GetChild(j).gameObject;
			UnityEngine.Object.Destroy(del);
		}
		if(KillList != null && KillList.Count > 0)
		{

			
			jlp.transform.FindChild("zw").gameObject.SetActive(false);
			int offSetY = 0;

			for(int i = 0; i < KillList.Count; i++)
			{
				long t = 100000;
                // The record time goes through TimeUtil.getNow and is shown as HH:mm:ss next to
                // the killer's name.
                t = long.Parse(KillList[i].time.ToString());
				DateTime time =  TimeUtil.getNow(t);
                UILabel killLabel = UICreate.createLabelType(lagbP, string.Format(LanUtil.getValue(115023), time.ToString("HH:mm:ss"), KillList[i].name), 101, 0, 0, 1, 1, 20);
                killLabel.pivot = UIWidget.Pivot.Left;
                killLabel.transform.localPosition = new Vector3(-129, offSetY);
                killLabel.depth = 2;
				offSetY-=25;
			}
			
		}
		else
		{

            jlp.transform.FindChild("zw").gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Shows one of two layouts for selectInfo. Entries with bossName get the large model view
	/// under mM, and all others get rewards, follow state, stats and the model.
	/// </summary>
	void refreshUI()
	{
		if(selectInfo.ContainsKey("bossName"))
		{
			this.zx.gameObject.SetActive(false);
			this.desP.gameObject.SetActive(false);
			this.xx.gameObject.SetActive(false);
			this.tit.gameObject.SetActive(false);
			this.jlp.SetActive(false);
            tabBtn.gameObject.SetActive(false);
            tabBtn1.gameObject.SetActive(false);
            tabBtn2.gameObject.SetActive(false);
            tabBtn3.gameObject.SetActive(false);


            mM.SetActive(true);
			 // The large model is created only once and then reused through ChangeModel.
			 selectRobot = robot[JsonUtil.getString(selectInfo,"bossID")] as Dictionary<string, object>;
			string model = UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), "monster");
			if(bestmonsterModel != null)
			{
		        	bestmonsterModel.ChangeModel(model);
			}else
			{
		        	bestmonsterModel = UICreate.createRotationModel(mM, model);
		        	bestmonsterModel.SetLocation(585, 640 - 1015, -150);
		        	bestmonsterModel.setColliderCenter(27, 130, 0);
		        	bestmonsterModel.setColliderSize(360, 340, 0);
			}
			
			bestMonsterLab.text = "[3c646e]" + JsonUtil.getString(selectInfo,"bossName");
		   	// Both branches publish the bossID to ObtainTreasureManager, so bossID must be an
		   	// integer string.
		   	ObtainTreasureManager.getinstance().curSelectBossID = int.Parse(selectInfo["bossID"].ToString());
		}else
		{
            tabBtn.gameObject.SetActive(true);
            tabBtn1.gameObject.SetActive(true);
            tabBtn2.gameObject.SetActive(true);
            tabBtn3.gameObject.SetActive(true);
            mM.SetActive(false);
            // Shows the reach label when the player is more than 100 levels above the boss. For
            // example, level 250 against 140 gives 110, so it is shown.
            if (PlayerData.getInstance().data.lvl - JsonUtil.getInt(selectInfo, "level") > 100)
               reachLabel.gameObject.SetActive(true);
            else
                reachLabel.gameObject.SetActive(false);
            // The checkbox is left as it is when no server record exists for this boss.
            if (bossItem.ContainsKey(JsonUtil.getString(selectInfo, "bossID")))
            {
                if (bossItem[JsonUtil.getString(selectInfo, "bossID")].focus == 0)
                    UIcheckBox.isChecked = false;
                else
                    UIcheckBox.isChecked = true;
            }
            ObtainTreasureManager.getinstance().curSelectBossID = int.Parse(selectInfo["bossID"].ToString());
            // itemID, flag, itemCount and effect must all be present in a regular boss config.
            refreshItem(selectInfo["itemID"] as List<object>, selectInfo["flag"] as List<object>, selectInfo["itemCount"] as List<object>, selectInfo["effect"] as List<object>);
            // refreshModleUI ends in changeInfo(null), which sets the container visibility for the
            // current tab.
            refreshModleUI();

        }


	}
		
        /// <summary>
        /// Opens the same treasureBossHurt view that the d-ls tab opens.
        /// </summary>
        void onOpenHistory(GameObject go)
	{
		
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("treasureBossHurt", 0, 1, null, null));
    }
		
	/// <summary>
	/// go is a tab button whose name becomes selectTab. With null the current tab is only
	/// reapplied, and a name matching no case changes nothing.
	/// </summary>
	void changeInfo(GameObject go)
	{
		if(go != null)
		{
			selectTab = go.name;
		}
		switch(selectTab)
		{
			// Each case gives its own tab the sprite with the _1 suffix and label style 136, and
			// 123 to the others.
			case "d-zx":
                		tabBtn.spriteName = "db_icon1_1";
                		tabBtn1.spriteName = "db_icon2";
                		tabBtn2.spriteName = "db_icon3";
                		tabBtn3.spriteName = "db_icon4";
				UILabelUtil.setLabel(ref btnLab, 136, 20);
                	   	 UILabelUtil.setLabel(ref btnLab1, 123, 20);
                		UILabelUtil.setLabel(ref btnLab2, 123, 20);
                		UILabelUtil.setLabel(ref btnLab3, 123, 20);
                            this.title1.gameObject.SetActive(true);
                            Modelbg.gameObject.SetActive(false);
                            Modelbg1.gameObject.SetActive(false);

				// d-zx shows the reward and detail containers and the list title, and shows the
				// reach label under the same 100-level rule as refreshUI.
				this.zx.gameObject.SetActive(true);
				this.desP.gameObject.SetActive(true);
				this.xx.gameObject.SetActive(false);
				this.tit.gameObject.SetActive(true);
				if(PlayerData.getInstance().data.lvl - JsonUtil.getInt(this.selectInfo,"level") > 100)
				{
					this.reachLabel.gameObject.SetActive(true);
					
				}
				else
					this.reachLabel.gameObject.SetActive(false);
				this.jlp.SetActive(false);
				break;
			case "d-mt":
				UILabelUtil.setLabel(ref btnLab, 123, 20);
                		UILabelUtil.setLabel(ref btnLab1, 136, 20);
                		UILabelUtil.setLabel(ref btnLab2, 123, 20);
                		UILabelUtil.setLabel(ref btnLab3, 123, 20);
                		tabBtn.spriteName = "db_icon1";
                		tabBtn1.spriteName = "db_icon2_1";
                		tabBtn2.spriteName = "db_icon3";
                		tabBtn3.spriteName = "db_icon4";
                            this.title1.gameObject.SetActive(false);
                            Modelbg.gameObject.SetActive(true);
                            Modelbg1.gameObject.SetActive(true);
				// d-mt shows only the stats and model container over the two model background
				// images.
				this.zx.gameObject.SetActive(false);
				this.desP.gameObject.SetActive(false);
				this.xx.gameObject.SetActive(true);
				this.tit.gameObject.SetActive(false);
				this.jlp.SetActive(false);
				break;
			case "d-js":
                		UILabelUtil.setLabel(ref btnLab, 123, 20);
                		UILabelUtil.setLabel(ref btnLab1, 123, 20);
                		UILabelUtil.setLabel(ref btnLab2, 136, 20);
                		UILabelUtil.setLabel(ref btnLab3, 123, 20);
                		tabBtn.spriteName = "db_icon1";
                		tabBtn1.spriteName = "db_icon2";
                		tabBtn2.spriteName = "db_icon3_1";
                		tabBtn3.spriteName = "db_icon4";
				// d-js shows the detail container and the kill records and hides the reward area
				// and the list title.
				this.zx.gameObject.SetActive(false);
				this.desP.gameObject.SetActive(true);
				this.xx.gameObject.SetActive(false);
				this.tit.gameObject.SetActive(true);
                            this.title1.gameObject.SetActive(false);
				this.jlp.SetActive(true);
                            Modelbg.gameObject.SetActive(false);
                            Modelbg1.gameObject.SetActive(false);
                            this.reachLabel.gameObject.SetActive(false);
				break;
			case "d-ls":
                            UILabelUtil.setLabel(ref btnLab, 123, 20);
                            UILabelUtil.setLabel(ref btnLab1, 123, 20);
                            UILabelUtil.setLabel(ref btnLab2, 123, 20);
                            UILabelUtil.setLabel(ref btnLab3, 136, 20);
                            tabBtn.spriteName = "db_icon1";
                            tabBtn1.spriteName = "db_icon2";
                            tabBtn2.spriteName = "db_icon3";
                            // d-ls has the same layout as d-js but also opens the treasureBossHurt
                            // view each time it is applied.
                            tabBtn3.spriteName = "db_icon4_1"; this.zx.gameObject.SetActive(false);
                            this.desP.gameObject.SetActive(true);
                            this.xx.gameObject.SetActive(false);
                            this.tit.gameObject.SetActive(true);
                            this.title1.gameObject.SetActive(false);
                            this.jlp.SetActive(true);
                            Modelbg.gameObject.SetActive(false);
                            Modelbg1.gameObject.SetActive(false);
                            this.reachLabel.gameObject.SetActive(false);

                            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("treasureBossHurt", 0, 1, null, null));
                            break;
		}
	}

    /// <summary>
    /// Creates the vertical, soft-clipped scroll panel for the boss list and stores its UIGrid in
    /// the grid field. The position is fixed, and the name argument is not applied.
    /// </summary>
    public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
    {
        GameObject dragPanel = new GameObject();
        dragPanel.name = "DragPanel";
        dragPanel.transform.parent = parent;
        dragPanel.transform.localPosition = new Vector3(206f, 368f-523f, 0);
        dragPanel.transform.localScale = Vector3.one;

        UIScrollView mScrollView = dragPanel.AddComponent<UIScrollView>();
        // The panel is read right after adding the scroll view, because NGUI's UIScrollView
        // requires a UIPanel on the same object.
        UIPanel mPanel = dragPanel.GetComponent<UIPanel>();

        mScrollView.restrictWithinPanel = true;
        mScrollView.disableDragIfFits = true;

        mPanel.clipping = UIDrawCall.Clipping.SoftClip;
		mPanel.clipOffset = new Vector2(0, 0);
        mPanel.clipSoftness = new Vector2(4, 4);
        mPanel.clipRange = new Vector4(0, -95f, sizeX , sizeY);

        // One depth above this panel, so that the clipped list draws over the panel's own widgets.
        mPanel.depth = depth + 1;
        mPanel.baseClipRegion = new Vector4(-22 , -116, 342, 366);

        this.grid = dragPanel.AddComponent<UIGrid>();
        // One column of 115-unit rows sorted by name, which depends on the two-digit cell names
        // set in refreshBossList.
        grid.sorting = UIGrid.Sorting.Alphabetic;
        grid.maxPerLine = 1;
        grid.cellHeight = 115f;

        mScrollView.movement = UIScrollView.Movement.Vertical;
        mScrollView.contentPivot = UIWidget.Pivot.Bottom;

        return dragPanel;
    }

    /// <summary>
    /// Stores the snapshot so that ChangeLayer can reapply it after a rebuild, then applies it now.
    /// </summary>
    internal override void refreshInfo(msg.BossList bl)
    {
        curBossInfo = bl;

        updateBossDaynamicInfo();
    }

    msg.BossList curBossInfo;
    /// <summary>
    /// Does nothing until the first snapshot arrives; otherwise each boss in it is applied in turn.
    /// </summary>
    void updateBossDaynamicInfo()
    {
        if (curBossInfo != null)
        {
            for (int i = 0; i < curBossInfo.bossList.Count; i++)
            {
                refreshBossItem(curBossInfo.bossList[i]);
            }
        }
    }



    /// <summary>
    /// Finds every config entry, in any layer, whose bossID equals the occ. For each match it
    /// caches the record and revive time, then updates the blood bar if the boss has one in the
    /// current grid.
    /// </summary>
    private void refreshBossItem(msg.BossItem bossList)
    {
        foreach (KeyValuePair<string, object> go in layerConfig)
        {
            List<object> tBoss = go.Value as List<object>;
            for (int i = 0; i < tBoss.Count; i++)
            {
                Dictionary<string, object> t = tBoss[i] as Dictionary<string, object>;
                if (JsonUtil.getString(t, "bossID") == bossList.occ.ToString())
                {

                    if (bossItem.ContainsKey(bossList.occ.ToString()))
                    {
                        bossItem[bossList.occ.ToString()] = bossList;
                    }
                    else
                    {
                        bossItem.Add(bossList.occ.ToString(), bossList);
                    }

                    if (countDownTime.ContainsKey(bossList.occ.ToString()))
                    {
                        countDownTime[bossList.occ.ToString()] = (long)bossList.reliveTm;
                    }
                    else
                    {
                        countDownTime.Add(bossList.occ.ToString(),(long)bossList.reliveTm);
                    }

                 

                    // Only regular bosses in the visible list have bars; the rest of the
                    // processing is skipped for others.
                    if (dictBlood.ContainsKey(bossList.occ.ToString()))
                    {
                        if (countDownLabels.ContainsKey(bossList.occ.ToString()))
                        {
                            // A visible countdown means the boss is waiting to revive, so the bar
                            // stays hidden. The continue statements move on to the next config
                            // entry.
                            if (countDownLabels[bossList.occ.ToString()].gameObject.activeSelf)
                            {
                                dictBlood[bossList.occ.ToString()].transform.parent.gameObject.SetActive(false);
                                continue;
                            }
                            if (string.IsNullOrEmpty(countDownLabels[bossList.occ.ToString()].text))
                            {
                                dictBlood[bossList.occ.ToString()].transform.parent.gameObject.SetActive(false);
                                continue;
                            }
                        }
                        else
                        {
                            dictBlood[bossList.occ.ToString()].transform.parent.gameObject.SetActive(false);
                            continue;
                        }
             
                        //血量为0代表已死亡 不刷新外观显示活着
                        if (bossList.hp == 0)
                        {
                            dictBlood[bossList.occ.ToString()].transform.parent.gameObject.SetActive(false);
                            continue;
                        }

                        // At full health the plain text label is shown; otherwise the d_txt_1
                        // sprite is shown instead.
                        if (bossList.hp == bossList.maxHp)
                        {
                            dictBossState[bossList.occ.ToString()].spriteName = "d_txt_2";
                            dictBossState[bossList.occ.ToString()].gameObject.SetActive(false);
                            dictBossStateLab[bossList.occ.ToString()].gameObject.SetActive(true);
                        }
                        else
                        {
                            dictBossState[bossList.occ.ToString()].spriteName = "d_txt_1";
                            dictBossState[bossList.occ.ToString()].gameObject.SetActive(true);
                            dictBossStateLab[bossList.occ.ToString()].gameObject.SetActive(false);
                        }

                        if (bossList.hp != bossList.maxHp)
                        {
                            // The pulse is a ping-pong scale to 1.2 over 0.1 s, started once per
                            // boss and tracked in lsItweening.
                            if (!lsItweening.Contains(bossList.occ.ToString()))
                            {
                                lsItweening.Add(bossList.occ.ToString());
                                iTween.ScaleTo(dictBossState[bossList.occ.ToString()].gameObject, iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1.2f), "time", 0.1f, "delay", 0.01f, "loopType", "pingPong"));
                            }
                        }
                        else
                        {
                            // Stops any pulse and restores scale 1, so that a later hit can start
                            // a fresh tween.
                            iTween.Stop(dictBossState[bossList.occ.ToString()].gameObject);
                            if (lsItweening.Contains(bossList.occ.ToString()))
                            {
                                lsItweening.Remove(bossList.occ.ToString());
                            }
                            dictBossState[bossList.occ.ToString()].transform.localScale = Vector3.one;
                        }

                        dictBlood[bossList.occ.ToString()].transform.parent.gameObject.SetActive(true);
                        // The ratio drives both the text and the bar width. For example, 0.5
                        // prints as 50.00% and scales the bar to half its width.
                        double a = bossList.hp / bossList.maxHp;
                        dictBloodNum[bossList.occ.ToString()].text = string.Format("{0:0.00%}", a);
                        dictBlood[bossList.occ.ToString()].transform.localScale = new Vector3((float)a, 1f);
                    }
                }
            }
        }
	}

    /// <summary>
    /// Shows the remaining entries out of Total; a remaining count of 0 is wrapped in color markup.
    /// </summary>
    void refreshDayTimes(uint Times,uint Total)
    {
        string remainTimes;
        if (Times == 0)
        {
            remainTimes =   "[ff1400]"+Times+"[-]";
        }
        else
        {
            remainTimes = Times+"";
        }
            dayTimes.text = string.Format(LanUtil.getValue(115013), remainTimes, Total);
    }

    /// <summary>
    /// Sends a menuOpen for ObtainTreasure, then routes the player with the HOOK action to bossPos,
    /// where sit[0] is the scene and sit[1], sit[2] are the coordinates. All windows are closed
    /// afterwards.
    /// </summary>
    internal void navigateContinue()
    {

        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", -1, 0, null, null));
        List<object> sit = selectInfo["bossPos"] as List<object>;

        WorldMapUtil.endPoint = new AutoRouteVO()
        {
            sceneId = int.Parse(sit[0].ToString()),
            absolute = new Vector2(int.Parse(sit[1].ToString()), int.Parse(sit[2].ToString())),
            action = RolePlayer.HOOK
        };

        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
        PopupUtil.closeAllWin();
    }
}
