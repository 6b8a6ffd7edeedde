/*
 * Builds and drives a boss-selection panel. Init reads the boss list, the rule text, the entry
 * rules and the monster table. initUI then creates a scrolling list of boss cells plus tabs for
 * rewards, the monster model and kill records. Server data arrives through refreshInfo, which
 * stores each BossItem by boss ID, updates health bars and relive times, and reselects the current
 * cell through ChangeBoss. ChangeBoss calls refreshUI to rebuild the reward icons, stat labels and
 * model. A five-second poll and the countdown in onFrame both request fresh boss info. OnGotoBtn
 * uses VIP tier, remaining entries and ticket count to decide whether to enter, pay gold or prompt
 * before navigateContinue routes the player to the boss position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;

public class ForbiddenView:ObtainTreasureBasePanel
{
    /// <summary>
    /// Both IDs are passed together to PackListUtil.getDragInfoVO in OnGotoBtn, so the ticket count
    /// checked there comes from a single lookup over this array.
    /// </summary>
    String[] itemsID = new String[]{"4150010010002",//Obtain treasure bosses to ticket
          "4150010000002"//Boss Pass
    };
    /// <summary>
    /// Latest server BossItem per boss ID, keyed by the occ value as a string. Only refreshBossItem
    /// writes it; other methods read focus, state and kill lists from it. A boss with no entry is
    /// treated as focused and not in state 0.
    /// </summary>
    private Dictionary<string, msg.BossItem> bossItem = new Dictionary<string, msg.BossItem>();
    private UIAtlas uiAtlas;
    /// <summary>
    /// Entries of the "Forbidden" list. Each cell's two-digit name is the index of its entry in
    /// this list.
    /// </summary>
    private List<object> config;
    private Dictionary<string, object> ForbiddenRule;
    /// <summary>
    /// VIP tier table keyed by tier number as a string. OnGotoBtn reads element 0 as the tier's
    /// entry total, from which the remaining entries are subtracted, and formats element 1 into the
    /// upgrade prompt.
    /// </summary>
    private Dictionary<string, object> vip;
    /// <summary>
    /// Ticket costs indexed by how many entries the player has already used; see OnGotoBtn for the
    /// index.
    /// </summary>
    private List<object> Consumables;
    private RuleData fieldDes;
    /// <summary>
    /// After initUI's loop this holds the last config entry, hidden or not, until ChangeBoss
    /// assigns the entry of a clicked or reselected cell.
    /// </summary>
    private Dictionary<string, object> selectInfo;//Boss information currently selected

    private Dictionary<string, object> robot;//Monster data
    /// <summary>
    /// Monster row of the selected boss, looked up in robot by bossID inside refreshModle.
    /// </summary>
    private Dictionary<string, object> selectRobot;

    /// <summary>
    /// Cell reselected whenever server data arrives, because refreshInfo passes it to ChangeBoss.
    /// </summary>
    private GameObject selectItem;
    /// <summary>
    /// The four dict* maps are keyed by bossID and filled for each visible cell in initUI.
    /// dictBlood holds the fill sprite, whose parent is the whole bar background that gets shown or
    /// hidden.
    /// </summary>
    Dictionary<string, UISprite> dictBlood = new Dictionary<string, UISprite>();
    Dictionary<string, UILabel> dictBloodNum = new Dictionary<string, UILabel>();
    Dictionary<string, UILabel> dictBossStateLab = new Dictionary<string, UILabel>();
    Dictionary<string, UISprite> dictBossState = new Dictionary<string, UISprite>();
    /// <summary>
    /// Boss IDs whose state sprite already runs a ping-pong scale tween, so repeated refreshes do
    /// not start a second tween on the same sprite.
    /// </summary>
    List<string> lsItweening = new List<string>();
    /// <summary>
    /// Visible cells in creation order; each cell's name is its config index formatted "D2".
    /// </summary>
    List<GameObject> bossListCell = new List<GameObject>();
    private int m_indexBossId;           //Which boss is currently selected
    private int lastPanelOffY;
    /// <summary>
    /// Name of the active tab sprite; onChangeInfo(null) re-applies it.
    /// </summary>
    string selectTab = "d-zx";
    /// <summary>
    /// Seconds accumulated between countdown passes in onFrame.
    /// </summary>
    private float iCountDwonTime = 0f;
    #region UI
    /// <summary>
    /// Forbidden area boss list
    /// </summary>
    private GameObject bossList;

    private GameObject tit;
    private UISprite select;
    private UIGrid grid;

    private UISprite tabBtn;
    private UISprite tabBtn1;
    private UISprite tabBtn2;
    private UISprite tabBtn3;
    private UILabel dayTimes;//Today enter the number of remaining boss zones
    private UILabel enterTimes;//Enter the number of remaining boss zones
    /// <summary>
    /// Countdown label per bossID; ChangeBoss shows it only for bosses in state 0.
    /// </summary>
    private Dictionary<string, UILabel> countDownLabels = new Dictionary<string, UILabel>();
    /// <summary>
    /// Relive time per bossID exactly as received; onFrame subtracts TimeUtil.getNowTick from it
    /// directly.
    /// </summary>
    private Dictionary<string, long> countDownTime = new Dictionary<string, long>();

    private GameObject zx;
    private UILabel zbTips;
    private UICheckbox UIcheckBox;//Pay attention to
    private GameObject itemP;
    private UIGrid ug;//grid

    private GameObject desP;
    private GameObject xx;
    private RotationModel monsterModel;
    private GameObject xxLab;
    private GameObject jlp;
    private GameObject lagbP;

    int[] posX = new int[] { -150, -249, -349 };
    /// <summary>
    /// Stays false until initUI has sent its first info request, which keeps requestInfo idle
    /// before then.
    /// </summary>
    private bool isBloodInit = false;
    /// <summary>
    /// Click gate for ChangeBoss. Gettime sets it back to true half a second after each accepted
    /// call.
    /// </summary>
    private bool iscanattack = true;

    private UISprite title1;
    private UILabel btnLab;
    private UILabel btnLab1;
    private UILabel btnLab2;
    private UILabel btnLab3;
    Image Modelbg1;
    Image Modelbg;
    private UISprite bg2;
    private UILabel spSelect1;
    private UILabel curHaveCount;
    private UILabel IntoNeedCount;

    #endregion
    /// <summary>
    /// First, ask for the boss information required, income boss list
    /// </summary>
    public void Init(UIAtlas atlas, System.Object configT)
    {
        // Must run before anything else here, since every later method reads config, ForbiddenRule
        // or robot. initUI ends by requesting boss info.
        uiAtlas = atlas;
        config = JsonUtil.getMiniObject(configT, "Forbidden") as List<object>;
        fieldDes = new RuleData();
        // Wrapped in RuleData so showDesView can hand it to the rule window as a parameter.
        fieldDes.m_des = JsonUtil.getString(configT, "ForbiddenDes");
        ForbiddenRule = JsonUtil.getMiniObject(configT, "ForbiddenRule") as Dictionary<string, object>;
        robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
        initUI();
    }

    private void initUI()//Initialize UI
    {
        #region Boss List of Boss Files
        tit = new GameObject();
        tit.transform.parent = gameObject.transform;
        tit.transform.localScale = Vector3.one;
        tit.transform.localPosition = new Vector3(415.5f, -294);
        // Each tab's GameObject name is the key onChangeInfo switches on. The first three tabs
        // route to onChangeInfo and the fourth to onOpenHistory.
        tabBtn = UICreate.createUISprite(gameObject, "db_icon1_1", 802f, -138f, onChangeInfo, MyUISettings.atlas);
        tabBtn.depth = 1;
        tabBtn.name = "d-zx";
        tabBtn.SetDimensions(76, 74);
        btnLab = UICreate.createLabelType(tabBtn.gameObject, LanUtil.getValue(LanUtil.getValue(310424)),136, 0, -40, 1, 1, 20);
        UISprite tabBg = UICreate.createUISprite(tabBtn.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        tabBg.SetDimensions(86, 86);
        tabBtn1 = UICreate.createUISprite(gameObject, "db_icon2", 802f, -236f, onChangeInfo, MyUISettings.atlas);
        tabBtn1.depth = 1;
        tabBtn1.name = "d-mt";
        tabBtn1.SetDimensions(76, 74);
        btnLab1 = UICreate.createLabelType(tabBtn1.gameObject, LanUtil.getValue(310425), 123, 0, -40, 1, 1, 20);
        UISprite tabBg1 = UICreate.createUISprite(tabBtn1.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        tabBg1.SetDimensions(86, 86);
        tabBtn2 = UICreate.createUISprite(gameObject, "db_icon3", 802f, -331f, onChangeInfo, MyUISettings.atlas);
        tabBtn2.depth = 1;
        tabBtn2.name = "d-js";
        tabBtn2.SetDimensions(76, 74);
        btnLab2 = UICreate.createLabelType(tabBtn2.gameObject, LanUtil.getValue(310605),123, 0, -40, 1, 1, 20);
        bg2 = UICreate.createUISprite(tabBtn2.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        bg2.SetDimensions(86, 86);
        tabBtn3 = UICreate.createUISprite(gameObject, "db_icon4", 802f, -430f, onOpenHistory, MyUISettings.atlas);
        tabBtn3.depth = 1;
        tabBtn3.name = "d-ls";
        tabBtn3.SetDimensions(76, 74);
        btnLab3 = UICreate.createLabelType(tabBtn3.gameObject, LanUtil.getValue(310606),123, 0, -40, 1, 1, 20);
        UISprite tabBg2 = UICreate.createUISprite(tabBtn3.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
        tabBg2.SetDimensions(86, 86);
        // Backgrounds for the model tab. They start hidden, and only the "d-mt" case of
        // onChangeInfo shows them.
        Modelbg= UICreate.createImage(gameObject,UrlManager.GetImagesPath("bg/bgdb_3.png"),585,-383,292,73);
        Modelbg.setGray(false);
        Modelbg.enable = false;
        Modelbg.setDepth(-1);
        Modelbg.gameObject.SetActive(false);
        Modelbg1 = UICreate.createImage(gameObject,UrlManager.GetImagesPath("bg/bgdb_4.png"), 582, -280,436, 414);
        Modelbg1.setEnable(false);
        Modelbg1.setGray(false);
        Modelbg1.setDepth(-1);
        Modelbg1.gameObject.SetActive(false);
        title1 = UICreate.createUISprite(tit, "board2", 148f, 155f, null, MyUISettings.atlas4);
        title1.SetDimensions(185, 50);
        var title = UICreate.createLabelType(title1.gameObject, LanUtil.getValue(104186),107024, 0, 0, 1, 1, 20);
        title.depth = 1;
        title.pivot = UIWidget.Pivot.Center;
        title.transform.localPosition = Vector3.zero;
        // initDragPanel also assigns grid, so it has to run before the cell loop below parents
        // cells to grid.gameObject.
        bossList = initDragPanel(gameObject.transform, "", 380f, 404f);
        IntoNeedCount =  UICreate.createLabelType(tit.gameObject, LanUtil.getValue(310612), 124023, 150, 94, 1, 1, 20);
        curHaveCount =  UICreate.createLabelType(tit.gameObject, LanUtil.getValue(310613), 124023, 150, 60, 1, 1, 20);
        // The per-boss widget maps are emptied before rebuilding. isBloodInit stays false, so
        // requestInfo sends nothing until the first request at the end of this method.
        dictBlood.Clear();
        dictBloodNum.Clear();
        dictBossState.Clear();
        dictBossStateLab.Clear();
        isBloodInit = false;
        // Creates one cell per config entry the player's level can see. j stays the config index,
        // so hidden entries leave gaps in cell names and positions.
        for (int j = 0; j < config.Count; j++)
        {
            Dictionary<string, object> _dic = config[j] as Dictionary<string, object>;
            // Assigned for every entry, including skipped ones, so after the loop selectInfo is
            // the last config entry.
            selectInfo = _dic;
            // Entries whose "shwoLevel" exceeds the player level get no cell, bar or countdown
            // label. Later lookups for that boss ID in the dict* maps therefore find nothing.
            if (JsonUtil.getInt(_dic, "shwoLevel") > PlayerData.getInstance().data.lvl)
            {
                continue;
            }
            Image Bossbg = UICreate.createImage(grid.gameObject, "", 0, 0, 50, 50);
            Bossbg.setDepth(1);
            Bossbg.gameObject.AddComponent<UIDragScrollView>().scrollView =
                bossList.GetComponent<UIScrollView>();
            Bossbg.onClick = ChangeBoss;
            // A "texture" value picks a module image. Without one, the image comes from the
            // monster's "jid" in robot, which must then contain this bossID or the indexer throws.
            if (_dic.ContainsKey("texture"))
            {
                Bossbg.Url=UrlManager.ModuleAtlasPath("ObtainTreasure", _dic["texture"].ToString());
            }
            else
            {
                string s = JsonUtil.getString(_dic, "bossID");
                Dictionary<string, object> robotdic = robot[s] as Dictionary<string, object>;
                Bossbg.Url=UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robotdic, "jid") + ".png");
            }

            Bossbg.setSize(362, 110);
            // Example: the third config entry (j = 2) starts at y = -230, matching the grid's
            // 115-unit cell height.
            Bossbg.setLocation(0, 0f - 115 * j, 0);
            var state = UICreate.createUISprite(Bossbg.gameObject, "yqs_jianbian", 60f, 32f, null, MyUISettings.atlas);
            state.name = j.ToString();
            state.SetDimensions(175, 34);
            state.depth = 2;
            var nameLabel = UICreate.createLabelType(Bossbg.gameObject,JsonUtil.getString(_dic, "name"),132);
         
            nameLabel.pivot = UIWidget.Pivot.Left;
            nameLabel.transform.localPosition = new Vector3(-12f, 30f);
            nameLabel.depth = 3;
            var star = UICreate.createUISprite(Bossbg.gameObject, "ygz", 78.8f, -15f, null, uiAtlas);
            star.depth = 10;
            star.gameObject.SetActive(false);
            var xz0 = UICreate.createUISprite(Bossbg.gameObject, "frame_xuanzhong", -16f, 0f, null, null);
            xz0.depth = 5;
            xz0.SetDimensions(335, 120);
            xz0.gameObject.SetActive(false);
            xz0.name = "xz0";
            var btnimagebg = UICreate.createUISprite(Bossbg.gameObject, "board4_1", -17f, 0f, null, null);
            btnimagebg.SetDimensions(326, 110);
            btnimagebg.depth = 1;
            btnimagebg.name = "btnImageBg";
            var time = UICreate.createLabelType(Bossbg.gameObject,"",105, 27, 0, 1, 1, 20);
            time.name = "time";
            time.depth = 2;
            time.gameObject.SetActive(false);
            // Dictionary.Add throws on a repeated key, so visible entries must have distinct
            // bossIDs.
            countDownLabels.Add( JsonUtil.getString(_dic, "bossID"), time);
            // Two-digit zero padding makes the grid's alphabetic sort follow config order: "09"
            // sorts before "10", whereas "9" would sort after it. ChangeBoss parses this name back
            // into the config index.
            Bossbg.name = j.ToString("D2");
            bossListCell.Add(Bossbg.gameObject);
            string key = JsonUtil.getString(_dic, "bossID");
            var bloodBg = UICreate.createUISprite(Bossbg.gameObject, "jinducao", 56f, -40f, null, MyUISettings.atlas);
            bloodBg.depth = 2;
            bloodBg.SetDimensions(177, 26);
            // The left pivot at x = -85 pins the fill's left edge, so scaling x in refreshBossItem
            // shrinks the bar from the right.
            dictBlood[key] = UICreate.createUISprite(bloodBg.gameObject, "jindutiao2", 0f, 0f, null, MyUISettings.atlas);
            dictBlood[key].pivot = UIWidget.Pivot.Left;
            dictBlood[key].SetDimensions(171, 18);
            dictBlood[key].depth = 3;
            dictBlood[key].transform.localPosition = new Vector3(-85f, 0f, 0);
            dictBossState[key] = UICreate.createUISprite(bloodBg.gameObject, "d_txt_1", -1, 29, null, uiAtlas);
            dictBossState[key].depth = 2;

            dictBossStateLab[key] = UICreate.createLabelType(bloodBg.gameObject, LanUtil.getValue(310607), 127, -1, 29, 1, 1, 20);
             dictBossStateLab[key].depth = 2;
            dictBloodNum[key] = UICreate.createLabelType(bloodBg.gameObject, "100%",101016);
           
         dictBloodNum[key].depth = 4;
         dictBloodNum[key].effectStyle=UILabel.Effect.Outline;
         dictBloodNum[key].effectColor=new Color32(130,70,10,255);
             dictBloodNum[key].effectDistance=new Vector2(1,1);
            // The whole bar starts hidden; refreshBossItem shows it once health data arrives for a
            // living boss.
            dictBlood[key].transform.parent.gameObject.SetActive(false);


            // The default selection is the last visible entry whose "level" the player meets. If
            // none qualifies, selectItem keeps its previous value, possibly null.
            if (JsonUtil.getInt(_dic, "level") <= PlayerData.getInstance().data.lvl)
            {
                selectItem = Bossbg.gameObject;
                m_indexBossId = j;
             
            }
            // When selectItem already carries this cell's name, the index and reference move to
            // the freshly built cell.
            if (selectItem != null && selectItem.name == Bossbg.name)//After re login
            {
                m_indexBossId = j;
                selectItem = Bossbg.gameObject;
            }
        }
        #endregion
 
        // The help icon opens the rule text, and the record icon asks for the drop list.
        var desView = UICreate.createUISprite(gameObject, "yiwen", 40, -552, showDesView, MyUISettings.atlas);

        var scoreView = UICreate.createUISprite(gameObject, "iconb_jilu", 90f, -552, showRecordView, MyUISettings.atlas);

        var startBtn = UICreate.createButton(gameObject,"[82460a]"+LanUtil.getValue(115004),0,0 ,154,56, 28);
        startBtn.styleName = "Button";
        startBtn.setLocation(775, -553, -10);
        startBtn.onClick = OnGotoBtn;
        startBtn.effectStyle(UILabel.Effect.None, Color.white);

        // dayTimes and enterTimes are children of the start button, so their offsets are relative
        // to it. refreshDayTimes rewrites enterTimes on every server update.
        dayTimes = UICreate.createLabelType(startBtn.gameObject, LanUtil.getValue(115034),107020,  -157, 0, 1, 1, 20);
        dayTimes.effectStyle = UILabel.Effect.None;
        enterTimes = UICreate.createLabelType(startBtn.gameObject, "",124020, -617, 0, 1, 1,  20);
        enterTimes.effectStyle = UILabel.Effect.None;
        enterTimes.pivot = UIWidget.Pivot.Left;
        enterTimes.transform.localPosition = new Vector3(-638, 0, 0);

        zx = new GameObject();
        zx.transform.parent = gameObject.transform;
        zx.transform.localScale = Vector3.one;
        zx.transform.localPosition = new Vector3(430, -305);

        itemP = new GameObject();
        itemP.transform.parent = zx.transform;
        itemP.transform.localScale = Vector3.one;
        itemP.transform.localPosition = new Vector3(-2, -25);

        // Reward grid that places up to four icons per row in 90-unit cells.
        ug = itemP.AddComponent<UIGrid>();
        ug.arrangement = UIGrid.Arrangement.Horizontal;
        ug.sorting = UIGrid.Sorting.Custom;
        ug.maxPerLine = 4;
        ug.cellWidth = 90f;
        ug.cellHeight = 90f;

        desP = new GameObject();
        desP.transform.parent = gameObject.transform;
        desP.transform.localScale = Vector3.one;
        desP.transform.localPosition = new Vector3(0,0);
         var UIcheckBoxbg = UICreate.createUISprite(desP, "CheckBox_defaultImage", 519f, -488, null,null);
       UIcheckBoxbg.SetDimensions(40,36);
        UIcheckBoxbg.depth = 1;
        var UIcheckboxbg2 = UICreate.createUISprite(UIcheckBoxbg.gameObject, "CheckBox_selectedImage", 0, 0, null,
            null);
        UIcheckboxbg2.depth = 2;
        var checkBoxShouCang=   UICreate.createLabelType(UIcheckBoxbg.gameObject, LanUtil.getValue(115012),107024, 55, 0, 1, 1,   20);
        checkBoxShouCang.depth = 1;
        // The check sprite is a child of the background sprite. FocusBoss reads isChecked to
        // decide which focus request to send.
        UIcheckBox = UIcheckBoxbg.gameObject.AddComponent<UICheckbox>();
        UIcheckBox.checkSprite = UIcheckboxbg2;
        UIcheckBoxbg.gameObject.AddComponent<BoxCollider>().size = new Vector3(40,36, 0);
        UIcheckBoxbg.gameObject.AddComponent<UIEventListener>().onClick = FocusBoss;

        xx = new GameObject();
        xx.transform.parent = gameObject.transform;
        xx.transform.localScale = Vector3.one;
        xx.transform.localPosition = new Vector3(0, 0);

        xxLab = new GameObject();
        xxLab.transform.parent = xx.transform;
        xxLab.transform.localScale = Vector3.one;
        xxLab.transform.localPosition =  new Vector3(0, 0);

        jlp = new GameObject();
        jlp.transform.parent = gameObject.transform;
        jlp.transform.localScale = Vector3.one;
        jlp.transform.localPosition = new Vector3(420, -295);

        UISprite jlPt = UICreate.createUISprite(jlp, "board2",145, 171, null, MyUISettings.atlas4);
        jlPt.SetDimensions(185, 50);

        var jlPtLabel = UICreate.createLabelType(jlPt.gameObject, LanUtil.getValue(115020), 107024, 0, 0, 1, 1,
            20);
        jlPtLabel.depth = 1;
        UILabel zwLabel = UICreate.createLabelType(jlp,LanUtil.getValue(115021),124, 145, 0, 1, 1,  20);
        zwLabel.name = "zw";
        zwLabel.depth = 1;
        lagbP = new GameObject();
        lagbP.transform.parent = jlp.transform;
        lagbP.transform.localScale = Vector3.one;
        lagbP.transform.localPosition = new Vector3(147f, 104f);
        // The indexer throws when a key is missing, so the rule config must carry both "vip" and
        // "Consumables".
        vip = ForbiddenRule["vip"] as Dictionary<string, object>;
        Consumables = ForbiddenRule["Consumables"] as List<object>;
        // The first boss info request; replies reach refreshInfo. The repeating poll below also
        // fires almost at once, so two requests go out when the panel opens.
        AppFacade.getInstance().SendNotification(NotificationName.sGetBossInfo,
            3);
        isBloodInit = true;
        InvokeRepeating("requestInfo", 0f, 5f);
    }

    /// <summary>
    /// Ends the half-second click lock that ChangeBoss starts.
    /// </summary>
    void Gettime()
    {
        iscanattack = true;
        CancelInvoke("Gettime");
    }

    /// <summary>
    /// Stops the polling started in initUI when the panel object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke("requestInfo");
    }
    /// <summary>
    /// Poll target. It sends only after initUI has finished and while the panel is active, so a
    /// hidden panel stops requesting without cancelling the repeat.
    /// </summary>
    private void requestInfo()
    {
        if (isBloodInit)
        {
            if (gameObject != null && gameObject.activeSelf)
            {
                AppFacade.getInstance().SendNotification(NotificationName.sGetBossInfo,
                    3);
            }
        }
    }

    /// <summary>
    /// Called every frame, but does the countdown work only once per accumulated second.
    /// </summary>
    public override void onFrame()
    {
        base.onFrame();
        iCountDwonTime += Time.deltaTime;
        if (iCountDwonTime < 1f) return;
        // For each boss with a positive relive time, t = relive − now. Above 1000, the label shows
        // the remaining whole seconds and the health bar is hidden. Between -1000 and 0, fresh
        // boss info is requested. Values from 0 to 1000, and older times, do nothing. Example: a
        // relive time 5000 ahead shows 5 seconds.
        foreach (KeyValuePair<string, long> pair in countDownTime)
        {
            long time = pair.Value;
            string str = pair.Key;
            if (time > 0 && countDownLabels.ContainsKey(str))
            {
                long t = time - TimeUtil.getNowTick();
                if (t > 1000)
                {
                    countDownLabels[str].text = DateUtil.MsToStr((int)t / 1000);
                    dictBlood[str].transform.parent.gameObject.SetActive(false);
                  
                }
                else if(t <0 && t>-1000)
                {
                    AppFacade.getInstance().SendNotification(NotificationName.sGetBossInfo,
                        3);

                }
               
            }
        }
        // Subtracting one keeps any fraction past the second, so a late frame does not delay the
        // next pass. Example: 1.3 becomes 0.3.
        iCountDwonTime--;
    }

    /// <summary>
    /// Sends sFocusBoss with the list ["3", flag, bossID] for the selected boss. The flag is "0"
    /// when the box is checked, which also opens the attention tips window, and "1" when it is
    /// unchecked.
    /// </summary>
    private void FocusBoss(GameObject go)
    {

        if (UIcheckBox.isChecked == true)
        {
            List<string> strlist1 = new List<string>();
            strlist1.Add(3.ToString());
            strlist1.Add("0");
            strlist1.Add(JsonUtil.getString(selectInfo,
                "bossID"));
            AppFacade.getInstance().SendNotification(NotificationName.sFocusBoss, strlist1);
            AppFacade.getInstance()
                .SendNotification("menuOpen", new ModuleParam("OTActtentionTips", 0, 0));
        }
        else
        {
            List<string> strlist = new List<string>();
            strlist.Add(3.ToString());
            strlist.Add("1");
            strlist.Add(JsonUtil.getString(selectInfo,
                "bossID"));
            AppFacade.getInstance().SendNotification(NotificationName.sFocusBoss, strlist);
        }
    }


    /// <summary>
    /// Gold cost computed in OnGotoBtn and read again by onGoldEnter when the confirm callback
    /// runs; the two methods share this value.
    /// </summary>
    int price;
    /// <summary>
    /// Decides how to enter the selected boss's area. If the player is already in the boss's scene,
    /// the route starts at once with no cost. With no entries left, the player is sent toward VIP
    /// or shown a notice. Otherwise the ticket cost of the next entry is compared with the tickets
    /// owned, leading to a ticket confirm or a gold confirm.
    /// </summary>
    private void OnGotoBtn(GameObject go)
    {
        List<object> bossPos = selectInfo["bossPos"] as List<object>;
        int vipLevel;
        // An expired VIP counts as tier 0, so vip must contain the key "0".
        if (VipInfoVO.getInstance().remainTime > 0)
        {
            vipLevel = VipInfoVO.getInstance().vipLevel;
        }
        else
        {
            vipLevel = 0;
        }
        List<object> nowVip = vip[vipLevel.ToString()] as List<object>;
        long MengPiaoCount = PackListUtil.getInstance().getDragInfoVO(itemsID).counts;
        int TimesCount = ObtainTreasureManager.getinstance().getOTForbiddenTimes();
        // bossPos holds scene ID, x and y in that order; navigateContinue reads the same three
        // values.
        if (MapConfig.currSceneId == int.Parse(bossPos[0].ToString()))
        {
            navigateContinue();
        }
        else
        {
            if (TimesCount <= 0)
            {
                // The key of vip.Last() is taken as the top tier. A player below it is pointed to
                // the VIP window.
                if (vipLevel < int.Parse(vip.Last().Key))
                {
                    MyAlert.cancelEnable = true;
                    MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(115044), nowVip[1]),
                        openVipUI, "",
                        null, 0, false, 24, 450, 250, 480);
                }
                else
                {
                    MyAlert.cancelEnable = true;
                    MyAlert.getInstance().showWindow(LanUtil.getValue(115045),
                        TimesOver, "", null, 0, false, 24,
                        450, 250, 480);
                }
            }
            else
            {
                // noTime is the number of entries already used at this tier. Example: nowVip[0] of
                // 5 with 3 remaining gives index 2, so Consumables[2] is this entry's ticket cost.
                // If that cost is 2 and only 1 ticket is owned, price becomes 2 × 50 = 100.
                int noTime = int.Parse(nowVip[0].ToString()) - TimesCount;
                MyAlert.cancelEnable = true;
                if (int.Parse(Consumables[noTime].ToString()) <= MengPiaoCount)
                {
                    // Confirming runs enterScene, which sends the enter request before routing.
                    MyAlert.getInstance().showWindow(
                        string.Format(LanUtil.getValue(115047),
                            Consumables[int.Parse(nowVip[0].ToString()) - TimesCount]),
                        enterScene, "",
                        null, 0, false, 24, 450, 250, 480);
                }
                else
                {
                    price = (int.Parse(Consumables[noTime].ToString())) * 50;
                    string str = string.Format( LanUtil.getValue( LanUtil.getValue(310614)),price);
                    if (PlayerData.getInstance().data.moneyData.bind_gold < price)
                    {
                        str= string.Format(LanUtil.getValue( LanUtil.getValue(310615)),price-PlayerData.getInstance().data.moneyData.bind_gold);
                       
                    }
                     // The gold confirm goes through onGoldEnter, which reads price again when the
                     // player clicks.
                     MyAlert.getInstance().showWindow(
                        string.Format(LanUtil.getValue(115046),price), onGoldEnter, "",
                        null, 0, false, 24, 450, 250, 480);
                }
            }
        }
    }

    /// <summary>
    /// Enters if the player's gold covers price; otherwise opens the charge prompt for that amount.
    /// </summary>
    private void onGoldEnter()
    {
        if (MoneyConfig.isEnoughGold(price))
        {
            enterScene();
        }
        else
        {
            ChargePromptWindow.getInstance().ShowWindow(price,
                (int) ChargePromptWindow.chargeType.GOLD, null);
        }
    }

    /// <summary>
    /// Unlike the same-scene path in OnGotoBtn, this first sends the enter request with bossPos and
    /// then routes the player.
    /// </summary>
    private void enterScene()
    {
        List<object> bossPos = selectInfo["bossPos"] as List<object>;
        AppFacade.getInstance().SendNotification(NotificationName.sEnter_Obtain_Treasure_Scene,
            bossPos);
        navigateContinue();
    }

    /// <summary>
    /// Opens the VIP purchase window when VIP is not active, and the privileges window when it is.
    /// </summary>
    private void openVipUI()
    {
        if (VipInfoVO.getInstance().remainTime <= 0)
        {
            AppFacade.getInstance().SendNotification("menuOpen",
                LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen",
                LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0));
        }
    }
    /// <summary>
    /// Callback for the top-tier notice; closing the alert needs no further action.
    /// </summary>
    private void TimesOver()
    {
    }

    /// <summary>
    /// Only sends sGetDropList; nothing in this class waits for a reply.
    /// </summary>
    private void showRecordView(GameObject go)
    {
        AppFacade.getInstance().SendNotification(NotificationName.sGetDropList);
    }

    /// <summary>
    /// Turn on the rule directions
    /// </summary>
    private void showDesView(GameObject go)
    {
        // Passes the RuleData built in Init to the window as its parameter.
        AppFacade.getInstance().SendNotification("menuOpen",
            new ModuleParam("fieldDesView", 0, 0, null, fieldDes));
    }

    /// <summary>
    /// Refresh the model
    /// </summary>
    private void refreshModle()
    {
        // Unity's Destroy is deferred to the end of the frame, so childCount stays constant and
        // this index loop reaches every old stat label.
        int k=0;
        for (; k < xxLab.transform.childCount; k++)
        {
            GameObject go = xxLab.transform.GetChild(k).gameObject;
            Destroy(go);
        }
        // selectInfo's bossID must exist in robot, because the indexer throws otherwise.
        selectRobot = robot[JsonUtil.getString(selectInfo, "bossID")] as Dictionary<string, object>;

        // Five stat labels (hp, attack, defense, hit, avoid) in two columns at x 407 and 582, with
        // rows 25 units apart.
        UILabel lev = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115014), JsonUtil.getString(selectRobot, "hp")),101, 0, 0, 1, 1, 20);
        lev.pivot = UIWidget.Pivot.Left;
        lev.transform.localPosition=new Vector3(407f, -440, -250);
        lev.depth = 3;
        UILabel fire = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115015), JsonUtil.getString(selectRobot, "attack")), 101, 0, 0, 1, 1, 20);
        fire.pivot = UIWidget.Pivot.Left;
        fire.transform.localPosition=new Vector3(582f, -440, -250);
        fire.depth = 3;
        UILabel mapP = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115016), JsonUtil.getString(selectRobot, "defense")), 101, 0, 0, 1, 1, 20);
        mapP.pivot = UIWidget.Pivot.Left;
        mapP.transform.localPosition=new Vector3(407f, -465, -250);
        mapP.depth = 3;
        UILabel enemy = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115017),JsonUtil.getString(selectRobot, "hit")), 101, 0, 0, 1, 1, 20);
        enemy.pivot = UIWidget.Pivot.Left;
        enemy.transform.localPosition=new Vector3(582f, -465, -250);
        enemy.depth = 3;
        UILabel toughen = UICreate.createLabelType(xxLab, string.Format(LanUtil.getValue(115018), JsonUtil.getString(selectRobot, "avoid")),101, 0, 0, 1, 1, 20);
        toughen.pivot = UIWidget.Pivot.Left;
        toughen.transform.localPosition=new Vector3(407f, -490, -250);
        toughen.depth = 3;
        float scale = float.Parse(selectInfo["bossScale"].ToString());
        // The previous model is destroyed before a new one is built under xx, so old and new
        // models do not stack.
        if (monsterModel != null)
        {
            UnityEngine.GameObject.Destroy(monsterModel.gameObject);
        }
        string mUrl = UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), "monster");
        monsterModel = UICreate.createRotationModel(xx, mUrl);
        monsterModel.SetLocation(592f, -359f, -150f);
        monsterModel.setColliderCenter(27, 130f, 0);
        monsterModel.setColliderSize(360f, 340f, 0);
        // bossScale from the config entry scales the whole model uniformly.
        monsterModel.transform.localScale = UnityEngine.Vector3.one * float.Parse(selectInfo["bossScale"].ToString());
        // Passing null re-applies the current tab, so changing boss does not switch the user to
        // another tab.
        onChangeInfo(null);
    }

    /// <summary>
    /// Replaces monsterModel with a model from the mounts path for selectRobot's jid, so
    /// selectRobot must already be set by refreshModle.
    /// </summary>
    private void loadMonster(LoadParam param)
    {
        float scale = float.Parse(selectInfo["bossScale"].ToString());
        if (monsterModel != null)
        {
            UnityEngine.GameObject.Destroy(monsterModel);
        }
        string mUrl = UrlManager.ModelMountsPath(JsonUtil.getString(selectRobot, "jid"));
        monsterModel = UICreate.createRotationModel(xx,  mUrl);
    }
    /// <summary>
    /// Refresh reward items
    /// </summary>
    private void refreshItem(List<object> itemID, List<object> flags, List<object> itemCount, List<object> eff)
    {
     // Clears old icons with the same deferred Destroy pattern used in refreshModle before
     // building new ones.
     int k=0;
        for (; k < itemP.transform.childCount; k++)
        {
            GameObject go = itemP.transform.GetChild(k).gameObject;
            Destroy(go);
        }
        k=0;
        // itemID sets the number of icons. itemCount, flags and eff are indexed alongside it, so
        // each non-null list needs at least as many elements as itemID, and eff needs at least two
        // elements.
        while (k < itemID.Count)
        {
            ToolImage toolImage = UICreate.create<ToolImage>(itemP, 0, 0);
            ToolVO vo = MoreUtil.PackVo( itemID[k].ToString());
            toolImage.Value = vo;
            toolImage.isCountLabelShow = false;
            toolImage.cellType = PackConfig.cellClickType.DEFAULT;
            toolImage.setPackImageDepth(2);
            // The three-digit name records each icon's position in the reward list.
            toolImage.name = k.ToString("D3");

            if (itemCount != null)
            {
                // A count of "0" shows a blank instead of a number; other counts are parsed as
                // long and formatted through NumberUtil.FormatCount.
                if (itemCount[k].ToString() == "0")
                {
                    toolImage.setCountByText(" ");
                }
                else
                {
                    toolImage.setCountByText(NumberUtil.FormatCount(long.Parse(itemCount[k].ToString())));
                }
            }

            // Every icon uses eff[1] as its effect. SetQueue then sets the effect's render queue
            // once it is created.
            var eft = UICreate.createEffect(toolImage.gameObject, UrlManager.ModelPath(eff[1].ToString(), "effects/mainUI"), 0, 0, -500, SetQueue, true);
            if (flags != null)
            {
                // Flag "0" means no badge. Flag "1" uses tab_bq1 with text 310610 at (-10, 28),
                // and any other value uses tab_bq3 with text 310611 at (-2, 21). The badge sprite
                // is rotated 90 degrees and its label -45.
                if (flags[k].ToString() != "0")
                {
                    UISprite up = UICreate.createUISprite(toolImage.gameObject, flags[k].ToString() == "1" ? "tab_bq1" : "tab_bq3", -9f, 9f, null, MyUISettings.atlas);
                    up.depth = 5;
                    up.transform.localEulerAngles = new Vector3(0, 0, 90);
                    up.SetDimensions(64, 64);
                    UILabel label1 = UICreate.createLabel(up.gameObject, flags[k].ToString() == "1" ? LanUtil.getValue(310610) : LanUtil.getValue(310611),
                        flags[k].ToString() == "1" ? -10 : -2, flags[k].ToString() == "1" ? 28 : 21, 100, 30, 20);
                    label1.effectStyle = UILabel.Effect.None;
                    label1.fontSize = 18;
                    label1.transform.localEulerAngles = new Vector3(0, 0, -45);
                    label1.depth = 12;
                }
            }
k++;
        }

        // Repositions right away and again on the grid's next update, after the new children
        // exist.
        ug.Reposition();
        ug.repositionNow = true;
    }

    private void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue_Test(go.transform,3450);
    }
    /// <summary>
    /// Switch the Boss in the current forbidden zone
    /// </summary>
    private void ChangeBoss(GameObject go)
    {
        // Accepts at most one call per half second. A call inside that window, including one from
        // refreshInfo, returns without updating anything.
        if (!iscanattack)
        {
            return;
        }
        iscanattack = false;
        Invoke("Gettime", 0.5f);
        for (int j = 0; j < bossListCell.Count; j++)
        {
            // The cell name is its config index ("D2"), so parsing it recovers the matching config
            // entry even when hidden entries leave gaps.
            Dictionary<string, object> _dic = config[int.Parse(bossListCell[j].name)] as Dictionary<string, object>;
            string bossId = JsonUtil.getString(_dic, "bossID");
            // Only the matched cell gets the highlight frame and the board4_2 background; all
            // others revert to board4_1. A go that matches no cell, such as null, leaves
            // selectInfo unchanged and every cell unhighlighted.
            if (go == bossListCell[j])
            {
                selectInfo = _dic;
                bossListCell[j].transform.FindChild("xz0").gameObject.SetActive(true);

                bossListCell[j].transform.FindChild("btnImageBg").gameObject.GetComponent<UISprite>().spriteName =
                    "board4_2";
                selectItem = bossListCell[j];

                m_indexBossId = j;

                // The kill list comes from the last stored BossItem. With no entry or an empty
                // list, refreshKillrecord shows the placeholder instead.
                if (bossItem.ContainsKey(bossId) && bossItem[bossId].kill.Count > 0)
                {
                    refreshKillrecord(bossItem[bossId].kill);
                }
                else
                {
                    refreshKillrecord(null);
                }
            }
            else
            {
                bossListCell[j].transform.FindChild("xz0").gameObject.SetActive(false);
                bossListCell[j].transform.FindChild("btnImageBg").gameObject.GetComponent<UISprite>().spriteName =
                    "board4_1";
            }

            // The star stays visible unless a stored BossItem has focus 0.
            if ((bossItem.ContainsKey(bossId)) && bossItem[bossId].focus == 0)
                bossListCell[j].transform.FindChild("ygz").gameObject.SetActive(false);
            else bossListCell[j].transform.FindChild("ygz").gameObject.SetActive(true);
            // State 0 greys the cell and shows its countdown label. refreshBossItem later checks
            // whether that label is active to decide whether to hide the health bar.
            if (bossItem.ContainsKey(bossId) && bossItem[bossId].state == 0)
            {
                bossListCell[j].GetComponent<Image>().setGray(true);
                bossListCell[j].transform.FindChild("time").gameObject.SetActive(true);
            }
            else
            {
                bossListCell[j].GetComponent<Image>().setGray(false);
                bossListCell[j].transform.FindChild("time").gameObject.SetActive(false);
            }


        }

        // Redraws the detail area for whatever selectInfo now holds.
        refreshUI();
    }

    private void refreshKillrecord(List<msg.KillItem> KillList)
    {

        // Clears old rows with the deferred Destroy pattern used elsewhere in this class.
        int i=0 ;
        for (; i < lagbP.transform.childCount; i++)
        {
            GameObject go = lagbP.transform.GetChild(i).gameObject;
            Destroy(go);
        }

     
        // Writes one row per kill, moving 25 units down each time. The "zw" label created in
        // initUI is shown only when there are no kills.
        if (KillList != null && KillList.Count > 0)
        {
            jlp.transform.FindChild("zw").gameObject.SetActive(false);
            int m = 0;
            i=0;
            while (i < KillList.Count)
            {
                // Converts the kill time through TimeUtil.getNow and prints it as a 24-hour
                // HH:mm:ss time.
                long tickLong = long.Parse(KillList[i].time.ToString());
                DateTime t = TimeUtil.getNow(tickLong);
                UILabel labRole = UICreate.createLabelType(lagbP, string.Format(LanUtil.getValue(115023), t.ToString("HH:mm:ss"), KillList[i].name), 101, 0, 0, 1, 1, 20);
                labRole.pivot = UIWidget.Pivot.Left;
                labRole.transform.localPosition = new Vector3(-129f, m, 0);
                labRole.depth = 2;
                m -= 25;
             i++;
            }
        }
        else
        {
            jlp.transform.FindChild("zw").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// UI refreshes, lets the bosses display
    /// </summary>
    private void refreshUI()
    {

        // The checkbox mirrors the stored focus flag; a boss with no stored data shows as checked.
        if (bossItem.ContainsKey(JsonUtil.getString(selectInfo, "bossID")) &&
        bossItem[JsonUtil.getString(selectInfo, "bossID")].focus == 0) UIcheckBox.isChecked = false;
        else UIcheckBox.isChecked = true;

        // Publishes the selection to ObtainTreasureManager; the bossID value must parse as an int.
        ObtainTreasureManager.getinstance().curSelectBossID = int.Parse(selectInfo["bossID"].ToString());
        // Reward lists come from the config entry; "itemID" and "effect" must be present and
        // non-null.
        refreshItem(selectInfo["itemID"] as List<object>, selectInfo["flag"] as List<object>,
            selectInfo["itemCount"] as List<object>, selectInfo["effect"] as List<object>); //刷新reward item
        // refreshModle ends by re-applying the current tab.
        refreshModle();
    }


    /// <summary>
    /// Highlights the fourth tab, shows the kill-record layout and opens another module. selectTab
    /// is left unchanged, so the next onChangeInfo(null) returns to the previous tab.
    /// </summary>
    private void onOpenHistory(GameObject go)
    {


        UILabelUtil.setLabel(ref btnLab,123,20);
        UILabelUtil.setLabel(ref btnLab1,123,20);
        UILabelUtil.setLabel(ref btnLab2,123,20);
        UILabelUtil.setLabel(ref btnLab3,136,20);
        tabBtn.spriteName = "db_icon1";
        tabBtn1.spriteName = "db_icon2";
        tabBtn2.spriteName = "db_icon3";
        tabBtn3.spriteName = "db_icon4_1";
        zx.gameObject.SetActive(false);
        desP.gameObject.SetActive(true);
        xx.gameObject.SetActive(false);
        tit.gameObject.SetActive(true);
        title1.gameObject.SetActive(false);
        IntoNeedCount.gameObject.SetActive(false);
        curHaveCount.gameObject.SetActive(false);
        jlp.SetActive(true);
        Modelbg.gameObject.SetActive(false);
        Modelbg1.gameObject.SetActive(false);
        AppFacade.getInstance().SendNotification("menuOpen",
            new ModuleParam("treasureBossHurt", 0, 1));
    }

    private void onChangeInfo(GameObject go)
    {
        // go is null when refreshModle re-applies the tab; only a real tab click changes
        // selectTab.
        if (go != null)
        {
            selectTab = go.name;
        }

        // "d-zx" shows rewards and the focus checkbox, "d-mt" shows the model, stats and their
        // backgrounds, and "d-js" shows the kill list. Label style 136 and the "_1" sprite mark
        // the active tab. A name matching no case changes nothing.
        switch (selectTab)
        {
            case "d-zx":
                tabBtn.spriteName = "db_icon1_1";
                tabBtn1.spriteName = "db_icon2";
                tabBtn2.spriteName = "db_icon3";
                tabBtn3.spriteName = "db_icon4";
                UILabelUtil.setLabel(ref btnLab, 136,20);
                UILabelUtil.setLabel(ref btnLab1, 123,20);
                UILabelUtil.setLabel(ref btnLab2, 123,20);
                UILabelUtil.setLabel(ref btnLab3, 123,20);
                zx.gameObject.SetActive(true);
                desP.gameObject.SetActive(true);
                xx.gameObject.SetActive(false);
                tit.gameObject.SetActive(true);
                jlp.SetActive(false);
                title1.gameObject.SetActive(true);
                IntoNeedCount.gameObject.SetActive(true);
                curHaveCount.gameObject.SetActive(true);
                Modelbg.gameObject.SetActive(false);
                Modelbg1.gameObject.SetActive(false);
                break;
            case "d-mt":
                UILabelUtil.setLabel(ref btnLab, 123,20);
                UILabelUtil.setLabel(ref btnLab1, 136,20);
                UILabelUtil.setLabel(ref btnLab2, 123,20);
                UILabelUtil.setLabel(ref btnLab3, 123,20);
                tabBtn.spriteName = "db_icon1";
                tabBtn1.spriteName = "db_icon2_1";
                tabBtn2.spriteName = "db_icon3";
                tabBtn3.spriteName = "db_icon4";
                title1.gameObject.SetActive(false);
                IntoNeedCount.gameObject.SetActive(false);
                curHaveCount.gameObject.SetActive(false);
                Modelbg.gameObject.SetActive(true);
                Modelbg1.gameObject.SetActive(true);
                zx.gameObject.SetActive(false);
                desP.gameObject.SetActive(false);
                xx.gameObject.SetActive(true);
                tit.gameObject.SetActive(false);
                jlp.SetActive(false);
                break;
            case "d-js":
                UILabelUtil.setLabel(ref btnLab, 123,20);
                UILabelUtil.setLabel(ref btnLab1, 123,20);
                UILabelUtil.setLabel(ref btnLab2, 136,20);
                UILabelUtil.setLabel(ref btnLab3, 123,20);
                tabBtn.spriteName = "db_icon1";
                tabBtn1.spriteName = "db_icon2";
                tabBtn2.spriteName = "db_icon3_1";
                tabBtn3.spriteName = "db_icon4";
                zx.gameObject.SetActive(false);
                desP.gameObject.SetActive(true);
                xx.gameObject.SetActive(false);
                tit.gameObject.SetActive(true);
                title1.gameObject.SetActive(false);
                IntoNeedCount.gameObject.SetActive(false);
                curHaveCount.gameObject.SetActive(false);
                zx.gameObject.SetActive(false);
                desP.gameObject.SetActive(true);
                xx.gameObject.SetActive(false);
                tit.gameObject.SetActive(true);
                jlp.SetActive(true);
                Modelbg.gameObject.SetActive(false);
                Modelbg1.gameObject.SetActive(false);
                break;
        }
    }

    public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
    {
        GameObject tempGO = new GameObject();
        // The name parameter is not applied; the object is always called DragPanel.
        tempGO.name = "DragPanel";
        tempGO.transform.parent = parent;
        tempGO.transform.localPosition = new Vector3(206, -155, 0);
        tempGO.transform.localScale = Vector3.one;
        UIScrollView _Scroll = tempGO.AddComponent<UIScrollView>();
        // GetComponent expects the UIPanel that accompanies the UIScrollView just added.
        UIPanel _UIPanel = tempGO.GetComponent<UIPanel>();
        _Scroll.restrictWithinPanel = true;
        _Scroll.disableDragIfFits = true;
        _UIPanel.clipping = UIDrawCall.Clipping.SoftClip;
        _UIPanel.clipOffset = new Vector2(0, 0);
        _UIPanel.clipSoftness = new Vector2(4, 4);
        _UIPanel.clipRange = new Vector4(0, -137f, sizeX, sizeY);
        _UIPanel.baseClipRegion = new Vector4(-22, -149, 342, 432);
        // The list panel's depth is one above this panel's depth value.
        _UIPanel.depth = depth + 1;
        // The grid sits on the scroll panel itself and is stored in the grid field that initUI
        // parents cells to: one column, 115 units per row, sorted by name.
        grid = tempGO.AddComponent<UIGrid>();
        grid.sorting = UIGrid.Sorting.Alphabetic;
        grid.maxPerLine = 1;
        grid.cellHeight = 115;
        _Scroll.movement = UIScrollView.Movement.Vertical;
        _Scroll.contentPivot = UIWidget.Pivot.Bottom;
        return tempGO;
    }

    /// <summary>
    /// Handles a server BossList. It updates the remaining-entries label and the ticket labels,
    /// stores evilTimes for OnGotoBtn's check, and merges each BossItem. It then reselects
    /// selectItem so the detail area shows the new data.
    /// </summary>
    internal override void refreshInfo(msg.BossList bl)
    {
        refreshDayTimes(bl.evilTimes);
        updataCurMengPiao(bl.tickets);
        ObtainTreasureManager.getinstance().setOTForbiddenTimes((int) bl.evilTimes);
        for (int i = 0; i < bl.bossList.Count; i++)
        {
            refreshBossItem(bl.bossList[i]);
        }
        ChangeBoss(selectItem);
    }

    /// <summary>
    /// Matches the BossItem to config by comparing bossID with occ as strings, and ignores bosses
    /// that are not in config. The loop continues after a match, so repeated bossIDs in config each
    /// get the update.
    /// </summary>
    private void refreshBossItem(msg.BossItem bossList)
    {
        for (int i = 0; i < config.Count; i++)
        {
            Dictionary<string, object> _dic = config[i] as Dictionary<string, object>;

            if (JsonUtil.getString(_dic, "bossID") == bossList.occ.ToString())
            {
                // Stores the latest item and relive time for occ, replacing any older values.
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
                    countDownTime[bossList.occ.ToString()] = (long) bossList.reliveTm;
                }
                else
                {
                    countDownTime.Add(bossList.occ.ToString(), (long) bossList.reliveTm);
                }

                // Health display applies only to bosses that got a cell in initUI.
                if (dictBlood.ContainsKey(bossList.occ.ToString()))
                {
                    // Hides the bar for a boss at zero hp or one whose countdown label ChangeBoss
                    // made visible. ChangeBoss runs after this loop in refreshInfo, so the label
                    // check reflects the previous refresh.
                    if ((countDownLabels.ContainsKey(bossList.occ.ToString()) &&
                         countDownLabels[bossList.occ.ToString()].gameObject.activeSelf) || bossList.hp == 0)
                    {
                        dictBlood[bossList.occ.ToString()].transform.parent.gameObject.SetActive(false);
                        continue;
                    }
                    // At full health the text label shows; otherwise the state sprite shows.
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
                    // A damaged boss gets one ping-pong scale tween between 1 and 1.2. Returning
                    // to full health stops the tween and resets the scale.
                    if (bossList.hp != bossList.maxHp)
                    {
                        if (!lsItweening.Contains(bossList.occ.ToString()))
                        {
                            lsItweening.Add(bossList.occ.ToString());
                            iTween.ScaleTo(dictBossState[bossList.occ.ToString()].gameObject,
                                iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1.2f), "time", 0.1f, "delay", 0.01f,
                                    "loopType", "pingPong"));
                        }    
                    }
                    else
                    {
                        iTween.Stop(dictBossState[bossList.occ.ToString()].gameObject);
                        if (lsItweening.Contains(bossList.occ.ToString())) 
                        {
                            lsItweening.Remove(bossList.occ.ToString());
                        }
                            
                        dictBossState[bossList.occ.ToString()].transform.localScale = Vector3.one;
                    }
                    dictBlood[bossList.occ.ToString()].transform.parent.gameObject.SetActive(true);
                    
                    double h = bossList.hp/bossList.maxHp;
                    // Writes the ratio as a percentage with two decimals (0.5 gives "50.00%") and
                    // scales the fill's x by the same ratio.
                    dictBloodNum[bossList.occ.ToString()].text = string.Format("{0:0.00%}", h);
                    dictBlood[bossList.occ.ToString()].transform.localScale = new Vector3((float) h, 1);
                }
            }
        }
    }

    /// <summary>
    /// Shows the remaining entries; a zero is wrapped in an NGUI colour tag so it stands out.
    /// </summary>
    private void refreshDayTimes(uint Times)
    {
        string times;
        if (Times == 0)
            times = "[ff1400]" + Times.ToString() + "[-]";
        else
            times = Times.ToString();

        enterTimes.text = string.Format(LanUtil.getValue(115043), times);
    }

    /// <summary>
    /// The owned count comes from the pack for a single ticket ID, and needCount is the server's
    /// tickets value. Both are appended to localized prefixes.
    /// </summary>
    private void updataCurMengPiao(int needCount)
    {
        long MengPiaoCount = PackListUtil.getInstance().getDragInfoVO("4150010000002",true).counts;
        curHaveCount.text =
            LanUtil.getValue( 310616) + MengPiaoCount;
        IntoNeedCount.text =
            LanUtil.getValue(310617) + needCount;
    }

    /// <summary>
    /// Opens the ObtainTreasure module and sets the route target to bossPos (scene, x, y) with the
    /// HOOK action. It then starts moving and closes all windows. selectInfo must hold a bossPos of
    /// three numeric strings.
    /// </summary>
    internal void navigateContinue()
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", -1, 0));
        List<object> bossPos = selectInfo["bossPos"] as List<object>;
        WorldMapUtil.endPoint = new AutoRouteVO
        {
            sceneId = int.Parse(bossPos[0].ToString()),
            absolute = new Vector2(int.Parse(bossPos[1].ToString()), int.Parse(bossPos[2].ToString())),
            action = RolePlayer.HOOK
        };
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
        PopupUtil.closeAllWin();
    }
}
