/*
 * Builds and runs a boss-selection window for one treasure mode. After the module atlas loads,
 * init lays out layer buttons, a scrollable list of boss entries, four right-hand tabs and the
 * bottom controls. ChangeLayer swaps listMonster and rebuilds the list, and onTabChange sets
 * selectInfo, which every update method reads. A once-per-second loop refreshes respawn countdowns
 * and, on every fifth tick, sends a request. refreshInfo takes the returned msg.BossList, keeps
 * only bosses of the selected layer's entry id, and updates their timers, focus marks, grey state
 * and HP bars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SpanObtanLSTreasureWindow : Window
{
    private  UIAtlas atlas;
    private  List<object> listMonster;
    private GameObject objItemList;
    private UIPanel dragPanel;
    /// <summary>
    /// One Image per entry of listMonster, in the same order, so index i here always matches
    /// listMonster[i]; setImageGray and onTabChange rely on that.
    /// </summary>
    List<Image> lsImageBtns;

    /// <summary>
    /// Keys are bossID strings, the same keys createImageBtn adds to dictTimeRefresh; onCountDown
    /// looks up dictTimeRefresh with every key of this dictionary, so the two must be filled
    /// together.
    /// </summary>
    private Dictionary<string, UILabel> dictLblTime;       //将UILabel添加到字典方便之后赋值  
    private Dictionary<string, object> selectRobot;
    private int lastPanelOffY = 0;
    /// <summary>
    /// Index into listMonster and lsImageBtns. ChangeLayer does not reset it, so switching layer
    /// reselects the same position in the new list.
    /// </summary>
    private int curSelectIndex;
    private UISprite spTabSelect;
    Dictionary<string, object> selectInfo;
    Dictionary<string, object> robot;

    private GameObject objDrops;
    private GameObject objMonster;
    private GameObject objKillLog;

    private RotationModel modelMonster;
    /// <summary>
    /// Only its length of 3 is used: onChangeInfo treats tab indices 0 to 2 as content tabs and any
    /// higher index as a request to open another menu.
    /// </summary>
    private int[] rightTabSelPos = new int[] { -150, -249, -349 };
    private Image imgTitle;
    private UILabel lblTip;
    private UILabel lblLeft;
    private UILabel lblCrystalNum;
    private GameObject objItems;
    private GameObject objKillLogList;
    private UILabel lblNoKillLog;

    private UICheckbox UIcheckBox;
    private UISprite checkbox;
    /// <summary>
    /// Selects the pane in updateBoss: 0 shows drops, 1 the model, 2 the kill log.
    /// </summary>
    int rightTabIndex = 0;
    /// <summary>
    /// Flag sprites placed on drop icons; updateItems destroys and clears them before building a
    /// new set.
    /// </summary>
    List<UISprite> lsSpFlag = new List<UISprite>();
    /// <summary>
    /// Holds entries only for bosses of type 3, keyed by bossID; refreshInfo indexes it directly,
    /// so a listed boss of the layer without an entry here throws.
    /// </summary>
    Dictionary<string, UISprite> dictFocus = new Dictionary<string, UISprite>();

    private msg.BossList bossDataList;
    private List<UISprite> lsTabRight = new List<UISprite>();
    /// <summary>
    /// Respawn time per bossID, compared with TimeUtil.getNowTick in onCountDown; 0 (the value set
    /// on creation) means no countdown, so the label stays blank.
    /// </summary>
    private Dictionary<string, long> dictTimeRefresh = new Dictionary<string, long>();
    /// <summary>
    /// dictBlood, dictBloodNum and dictBossState are filled only for type 3 entries, so ContainsKey
    /// on dictBlood doubles as a type 3 test.
    /// </summary>
    private Dictionary<string, UISprite> dictBlood = new Dictionary<string, UISprite>();
    private Dictionary<string, UILabel> dictBloodNum = new Dictionary<string, UILabel>();
    private Dictionary<string, UISprite> dictBossState = new Dictionary<string, UISprite>();
    private List<UILabel> lsLblMonsterAttr;
    private GameObject spAttr;
    private UISprite spDaBao;

    /// <summary>
    /// bossIDs whose state sprite already has a looping scale tween, so refreshInfo starts at most
    /// one tween per boss and can stop it when HP is back at max.
    /// </summary>
    private List<string> lsItweening = new List<string>();
    private SpanObtanLSTreasureMediator mediator;
    private LuaButtonList buttonList;

    /// <summary>
    /// Maps each layer key to its list of boss entries; the keys also become button names, are used
    /// in the config path read in refreshInfo, and init needs a key "1".
    /// </summary>
    private Dictionary<string, object> layerConfig;
    private Dictionary<string, UISprite> layerBtn = new Dictionary<string, UISprite>();
    private Dictionary<string, UILabel> layerLab = new Dictionary<string, UILabel>();
    private GameObject selectLayer;
    private List<UISprite> lsTabRight1 = new List<UISprite>();
    private List<UILabel> lsTabRight1lab = new List<UILabel>();
    /// <summary>
    /// Filled by updateNumLeft; refreshInfo reads it right after calling updateNumLeft.
    /// </summary>
    private msg.LingShouExtra mLingShouExtra;

    /// <summary>
    /// rightTabSpname gives the starting sprites, with tab 0 already in the selected look;
    /// rightTabSpname1 holds the unselected sprites and rightTabSpname2 the selected ones.
    /// </summary>
    private string[] rightTabSpname = new string[] { "db_icon1_1", "db_icon2", "db_icon3", "db_icon4" };
    private string[] rightTabSpname1 = new string[] { "db_icon1", "db_icon2", "db_icon3", "db_icon4" };
    private string[] rightTabSpname2 = new string[] { "db_icon1_1", "db_icon2_1", "db_icon3_1", "db_icon4_1" };
    private string[] rightTabSp = new string[] { "d-zx", "d-mt", "d-js", "d-ls" };
    /// <summary>
    /// Tab y positions; init adds 17, so tab 0 sits at -138 and tab 3 at -434.
    /// </summary>
    private int[] rightTabPos = new int[] { -155, -254, -351, -451 };
    private string[] rightTabPoslab = new string[] { LanUtil.getValue(310619), LanUtil.getValue(310425), LanUtil.getValue(310605), LanUtil.getValue(310606) };
    /// <summary>
    /// Registers the mediator and reads the layer config before starting the atlas load, because
    /// the load callback runs init, which enumerates layerConfig.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        mediator = new SpanObtanLSTreasureMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        this.setSize(869, 521);

        layerConfig = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("ObtainTreasure"), "Spanlingshou") as Dictionary<string, object>;
        // loadAtlas is the completion callback, so no UI exists until the load finishes.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("obtainTreasure", "").Replace("?", ""), loadAtlas, null, null, null, 2);
    }

    /// <summary>
    /// Removes the mediator by the name it was registered under and releases the module resource
    /// before the base teardown.
    /// </summary>
    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.UnloadUnusedAssets();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("obtainTreasure", "uiatlas"));
        base.destroy();
    }

    /// <summary>
    /// The stored atlas is used later for the focus and state sprites in createImageBtn, so it must
    /// be set before init runs.
    /// </summary>
    void loadAtlas(LoadParam param)
    {
        this.atlas = param.uiatlas;
        init();
    }

    /// <summary>
    /// Builds the whole UI once. The layer buttons, lsImageBtns and dictLblTime must exist before
    /// the closing ChangeLayer call, which rebuilds the boss list and selects an entry.
    /// </summary>
    public void init()
    {
        this.gameObject.name = "SpanObtanLSTreasureWindow";

        GameObject objButtonList = new GameObject();
        this.buttonList = objButtonList.AddComponent<LuaButtonList>();
        objButtonList.name = "ButtonList";
        objButtonList.layer = this.content.layer;
        objButtonList.transform.parent = this.content.transform;
        this.buttonList.setType(30, "SpanObtanLSTreasureWindow", "ButtonSwitch");
        UISprite mData = UICreate.createUISprite(this.gameObject, "window_board", 434, -303);
        mData.SetDimensions(833, 437);

        UISprite jiange = UICreate.createUISprite(this.gameObject, "window_jiange", 370, -303);
        jiange.SetDimensions(30, 437);
        jiange.transform.localEulerAngles = new Vector3(0, 0, 180);

        // Buttons are 80 wide and step by 84, so the third button sits at 66 + 2 × 84 = 234;
        // labels use consecutive text ids, 115024 for the first key, 115025 for the second, in
        // dictionary order.
        int posX = 66;
        int contentID = 115024;
        foreach (KeyValuePair<string, object> item in layerConfig)
        {
            UISprite btn = UICreate.createUISprite(gameObject, "btn6", posX, -493, ChangeLayer, MyUISettings.atlas);
            btn.SetDimensions(80, 40);
            UILabel label = UICreate.createLabelType(btn.gameObject, LanUtil.getValue(contentID), 116, 0, 0, 1, 1);
            label.depth = 1;
            btn.name = item.Key;
            layerBtn.Add(item.Key, btn);
            layerLab.Add(item.Key, label);
            contentID++;
            posX += 84;
        }

        robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
        // Scrollable container for the boss entries; refreshBossList clears its children and
        // createImageBtn fills it.
        objItemList = GameCopyUtil.initDragPanel(this.gameObject.transform, "", 390, 368, getParentDepth()+1);
        this.objItemList.transform.localPosition = new Vector3(214, -136);
        this.dragPanel = objItemList.GetComponent<UIPanel>();
        this.dragPanel.baseClipRegion = new Vector4(0f, -138, 390, 380);
        var scollView = objItemList.GetComponent<UIScrollView>();
        scollView.restrictWithinPanel = true;
        // Each tab is named by its index as a string, which onChangeInfo parses back with
        // int.Parse.
        for (int i = 0; i < 4; i++)
        {
            UISprite tabRight = UICreate.createUISprite(this.gameObject, rightTabSpname[i], 802, rightTabPos[i] + 17, onChangeInfo,MyUISettings.atlas);
            UISprite bg = UICreate.createUISprite(tabRight.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
            bg.SetDimensions(86, 86);
            UILabel label = UICreate.createLabelType(tabRight.gameObject, rightTabPoslab[i], 107020, 0, -40, 1, 1);
            tabRight.depth = 1;
            tabRight.name = i.ToString();
            tabRight.SetDimensions(76, 74);
            lsTabRight.Add(tabRight);
            lsTabRight1.Add(mData);
            lsTabRight1lab.Add(label);
        }
        // Gives tab 0's label the selected style at start, matching its selected sprite from
        // rightTabSpname.
        UILabel tabLabel = lsTabRight1lab[0];
        UILabelUtil.setLabel(ref tabLabel, 136, 20);

        lsImageBtns = new List<Image>();
        // Created here before ChangeLayer runs, because refreshBossList clears these collections
        // and does not create them.
        dictLblTime = new Dictionary<string, UILabel>();

        objDrops = createObj("objDrops", new Vector3(418, -294), this.gameObject.transform);
        UISprite tabTitle  = UICreate.createUISprite(objDrops, "board2", 146, 155,null,MyUISettings.atlas4);
        tabTitle.SetDimensions(185, 50);
        UICreate.createLabelType(tabTitle.gameObject, LanUtil.getValue(104186), 107, 0, 0, 1, 1);
        this.objItems = createObj("objItems", new Vector3(12,-15), objDrops.transform);
        checkbox = UICreate.createUISprite(objDrops, "CheckBox_defaultImage", 93, -176, null, null);
        checkbox.SetDimensions(36, 32);
        checkbox.depth = 3;
        UISprite checkbg = UICreate.createUISprite(checkbox.gameObject, "CheckBox_selectedImage",0,0,null,null);
        checkbg.depth = 4;
        var lbl = UICreate.createLabelType(checkbox.gameObject, LanUtil.getValue(115012), 124, 60, 0, 1, 1);
        lbl.depth = 1;
        // The click handler FocusBoss reads isChecked to pick which focus request to send.
        UIcheckBox = checkbox.gameObject.AddComponent<UICheckbox>();
        UIcheckBox.checkSprite = checkbg;
        checkbox.gameObject.AddComponent<BoxCollider>().size = new Vector3(30, 30, 0);
        checkbox.gameObject.AddComponent<UIEventListener>().onClick = FocusBoss;

        UIcheckBox.isChecked = false;

        // item1
        objMonster = createObj("objMonster", new Vector3(380, -305), this.gameObject.transform);
        Image mImageMonsterTitle = UICreate.createImage(objMonster, UrlManager.GetImagesPath("bg/bgdb_3.png"), 215, -100, 292, 73);
        mImageMonsterTitle.setGray(false);
        mImageMonsterTitle.enable = false;
        mImageMonsterTitle.setDepth(-1);
        Image mImageMonsterBg = UICreate.createImage(objMonster, UrlManager.GetImagesPath("bg/bgdb_4.png"), 215, 22, 436, 414);
        mImageMonsterBg.setEnable(false);
        mImageMonsterBg.setGray(false);
        mImageMonsterBg.setDepth(-1);
        spDaBao = UICreate.createUISprite(objMonster, "db", 188, -(128 + 42));
        spAttr = UICreate.createGameObject(objMonster, 582, -468, 0);
        spAttr.transform.localPosition = new Vector3(192, -(40 + 124));
        lsLblMonsterAttr = new List<UILabel>();
        // Five attribute labels in two columns: x = (i % 2 − 1) × 175 gives −175 for even i and 0
        // for odd i; y = 22 − (i / 2) × 25 puts labels 0 and 1 at 22, labels 2 and 3 at −3 and
        // label 4 at −28.
        for (int i = 0; i < 5; i++)
        {
            lsLblMonsterAttr.Add(UICreate.createLabelType(spAttr.gameObject, "", 101, 0, 0, 1, 1));
            lsLblMonsterAttr[i].pivot = UIWidget.Pivot.Left;
            lsLblMonsterAttr[i].transform.localPosition = new Vector3((i % 2 - 1) * 175, 22 - Mathf.FloorToInt(i / 2) * 25, -400);
            lsLblMonsterAttr[i].depth = 3;
        }
        modelMonster = UICreate.createRotationModel(objMonster, "", 0);
        modelMonster.SetLocation(128, -170, -150);
        modelMonster.setColliderCenter(27, 130, 0);
        modelMonster.setColliderSize(360, 340, 0);

        objKillLog = createObj("objKillLog", new Vector3(420, -295), this.gameObject.transform);
        UISprite tabKillLogTitle = UICreate.createUISprite(objKillLog, "title", 148, 171);
        tabKillLogTitle.SetDimensions(378, 44);
        UISprite tabKillLog = UICreate.createUISprite(objKillLog, "board2", 146, 155,null,MyUISettings.atlas4);
        tabKillLog.SetDimensions(185, 50);
        var kill = UICreate.createLabelType(tabKillLog.gameObject, LanUtil.getValue(115020), 124, 0, 0, 1, 1);
        kill.depth = 1;
        lblNoKillLog = UICreate.createLabelType(objKillLog, LanUtil.getValue(115021), 124, 145, 0, 1, 1);
        lblNoKillLog.name = "zw";
        lblNoKillLog.depth = 1;
        this.objKillLogList = createObj("objKillLogList", new Vector3(147, 104), this.objKillLog.transform);
        // Passing null shows the "no kill log" label until boss data arrives.
        updateKillLogList(null);



        imgTitle = UICreate.create<Image>(objMonster.gameObject, 0, 0, 0);
        imgTitle.setDepth(4);
        imgTitle.setEnable(false, false);
        imgTitle.Url = UrlManager.GetImagesPath("ObtainTreasure/smls.png");
        imgTitle.transform.localPosition = new Vector3(186, 186, -300);

        lblTip = UICreate.createLabelType(objMonster.gameObject, "", 101, 0, 0, 1, 1);
        lblTip.pivot = UIWidget.Pivot.Top;
        lblTip.transform.localPosition = new Vector3(190, 160, -300);
        lblTip.overflowMethod = UILabel.Overflow.ResizeFreely;

        // The starting value 3 is shown until updateNumLeft writes real counts.
        lblLeft = UICreate.createLabelType(objMonster.gameObject, string.Format(LanUtil.getValue(115100), 3), 101, 0, 0, 1, 1);
        lblLeft.depth = 2;
        lblLeft.transform.localPosition = new Vector3(190, -192, -300);

        UISprite btnReward = UICreate.createUISprite(this.gameObject, "yiwen", 40, -552, showDesView,MyUISettings.atlas);
        UISprite btnRecord = UICreate.createUISprite(this.gameObject, "iconb_jilu", 90, -552, showRecordView,MyUISettings.atlas);

        Button CMbtn2 = UICreate.createButton(gameObject, LanUtil.getValue(115104), 775, -553, 154, 56, 28);
        CMbtn2.name = "btnStart";
        CMbtn2.styleName = "ButtonOrange";
        CMbtn2.onClick = onButton;
        lblCrystalNum = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(115101), 3, 3), 124, 0, 0, 1, 1);
        lblCrystalNum.depth = 2;
        lblCrystalNum.pivot = UIWidget.Pivot.Left;
        lblCrystalNum.transform.localPosition = new Vector3(430, -555, -300);

        // Selects layer "1" at index 0, which builds the list and fills selectInfo, then starts
        // the one-second loop with no delay.
        curSelectIndex = 0;
        ChangeLayer(layerBtn["1"].gameObject);

        InvokeRepeating("onSecondLoop", 0, 1);
    }

    /// <summary>
    /// Tick counter for onSecondLoop: the request goes out when it is 0, 5, 10 and so on, which is
    /// every fifth call.
    /// </summary>
    private int counter = 0;
    /// <summary>
    /// refreshBossList also calls this, so a layer change both updates countdowns at once and
    /// advances the request counter.
    /// </summary>
    private void onSecondLoop()
    {
        onCountDown();
        counter = counter % 5;
        if (counter == 0)
            requestInfo();
        counter++;
    }

    /// <summary>
    /// Highlights the button whose GameObject is go, loads that layer's boss list and remembers it
    /// as selectLayer; if no button matches, listMonster keeps its old value but the list is still
    /// rebuilt.
    /// </summary>
    private void ChangeLayer(GameObject go)
    {
        foreach (KeyValuePair<string, UISprite> item in layerBtn)
        {
            if (item.Value.gameObject == go)
            {
                layerLab[item.Key].color = new Color32(130, 70, 10, 255);
                item.Value.spriteName = "btn5";
                listMonster = layerConfig[item.Key] as List<object>;
                selectLayer = go;
            }
            else
            {
                layerLab[item.Key].color = new Color32(60, 100, 110, 255);
                item.Value.spriteName = "btn6";
            }
        }
        refreshBossList();
    }

    /// <summary>
    /// Rebuilds the boss list for the current listMonster and reselects the entry at
    /// curSelectIndex.
    /// </summary>
    void refreshBossList()
    {
        // The selection frame is parented under an entry that is about to be destroyed; setting
        // the field to null makes onTabChange create a new one.
        if (spTabSelect != null)
        {
            GameObject.Destroy(spTabSelect.gameObject);
            spTabSelect = null;
        }
        lsImageBtns.Clear();
        dictTimeRefresh.Clear();
        dictLblTime.Clear();
        dictFocus.Clear();
        // GameObject.Destroy takes effect at the end of the frame, so childCount and the indices
        // stay stable during this loop.
        for (int i = 0; i < objItemList.transform.childCount; i++)
        {
            GameObject child = objItemList.transform.GetChild(i).gameObject;
            GameObject.Destroy(child);
        }
        for (int i = 0; i < listMonster.Count; i++)
        {
            createImageBtn(listMonster[i] as Dictionary<string, object>, i);
        }
        // Needs the new layer to have more than curSelectIndex entries; selecting also runs
        // updateInfo for the chosen entry.
        onTabChange(lsImageBtns[curSelectIndex].gameObject);
        onSecondLoop();
    }

    void requestInfo()
    {
        // The value 6 is the same type that refreshInfo accepts.
        AppFacade.getInstance().SendNotification("sGetBossInfo", 6);
    }

    /// <summary>
    /// Stops the repeating loop so it does not run after the object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke("onSecondLoop");
    }

    /// <summary>
    /// Sends a three-part focus message: "6", then "0" when the box is checked or "1" when it is
    /// not, then the selected bossID; only the checked case also opens the attention tips menu.
    /// </summary>
    private void FocusBoss(GameObject go)
    {
        if (UIcheckBox.isChecked)
        {
            List<string> focusMsg = new List<string>();
            focusMsg.Add(6.ToString());
            focusMsg.Add("0");
            focusMsg.Add(JsonUtil.getString(selectInfo, "bossID"));
            AppFacade.getInstance().SendNotification("sFocusBoss", focusMsg);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OTActtentionTips", 0, 0, null, null));
        }
        else
        {
            List<string> focusMsg = new List<string>();
            focusMsg.Add(6.ToString());
            focusMsg.Add("1");
            focusMsg.Add(JsonUtil.getString(selectInfo, "bossID"));
            AppFacade.getInstance().SendNotification("sFocusBoss", focusMsg);
        }
    }

    /// <summary>
    /// The tab index comes from the sprite name set in init. For tabs 0 to 2 every tab is reset to
    /// the unselected sprite and style before the chosen one is highlighted, then the panes are
    /// refreshed; for tab 3 the highlight stays as it was and another menu opens instead.
    /// </summary>
    private void onChangeInfo(GameObject go)
    {
        rightTabIndex = int.Parse(go.name);
        if (rightTabIndex < rightTabSelPos.Length)
        {
            for (int i = 0; i < lsTabRight.Count; i++)
            {
                lsTabRight[i].spriteName = rightTabSpname1[i];
                lsTabRight1lab[i].color = new Color32(60, 100, 110, 255);
                var lab = lsTabRight1lab[i];
                UILabelUtil.setLabel(ref lab, 123, 20);
            }
            lsTabRight[rightTabIndex].spriteName = rightTabSpname2[rightTabIndex];
            var labSec = lsTabRight1lab[rightTabIndex];
            UILabelUtil.setLabel(ref labSec, 136, 20);

            updateInfo();
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("treasureBossHurt", 0, 1, null, null));
        }
    }

    /// <summary>
    /// bossPos holds scene id, x and y. Type 3 always routes to the boss, sending the scene-enter
    /// request first when the player is in another scene; other types only show a floating text if
    /// the player is already in that scene, else they enter, route and show the same text through a
    /// timer.
    /// </summary>
    private void onButton(GameObject go)
    {
        int type = JsonUtil.getInt(selectInfo, "type");
        List<object> lsPos = selectInfo["bossPos"] as List<object>;
        if (type == 3) //护送
        {
            if (MapConfig.currSceneId != int.Parse(lsPos[0].ToString()))
            {
                AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene", (selectInfo["bossPos"] as List<object>));
            }
            navigateContinue(RolePlayer.HOOK);
        }
        else
        {
            if (MapConfig.currSceneId == int.Parse(lsPos[0].ToString()))
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(type == 1 ? 115108 : 115109));
            }
            else
            {
                AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene", (selectInfo["bossPos"] as List<object>));
                navigateContinue(RolePlayer.NONE);
                FrameTimerManager.getTimer("default").add(3, 1, delegate() { FloatTextControl.addCenterMulti(LanUtil.getValue(type == 1 ? 115108 : 115109));}, null);
            }
        }

        // Same menuOpen notification with −1 that navigateContinue also sends.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SpanObtanLSTreasureWindow", -1, 0, null, null));
    }

    /// <summary>
    /// Builds the route target from bossPos: for example [1001, 35, 60] gives scene 1001 and point
    /// (35, 60) with the given action. It stores the target in WorldMapUtil.endPoint before moving
    /// there, then closes all popups.
    /// </summary>
    internal void navigateContinue(int act)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SpanObtanLSTreasureWindow", -1, 0, null, null));
        var lsPos = selectInfo["bossPos"] as List<object>;
        WorldMapUtil.endPoint = new AutoRouteVO() { sceneId = int.Parse(lsPos[0].ToString()), absolute = new UnityEngine.Vector2(int.Parse(lsPos[1].ToString()), int.Parse(lsPos[2].ToString())), action = act,  };
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
        PopupUtil.closeAllWin();
    }

    private void showDesView(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, new RuleData() { m_des = LanUtil.getValue(115103)}));

    }

    private void showRecordView(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sSpanGetDropList", 6);
    }

    /// <summary>
    /// Creates an empty child with unit scale at the given local position.
    /// </summary>
    private GameObject createObj(string objName, Vector3 loc, Transform parent)
    {
        GameObject obj = new GameObject();
        obj.name = objName;
        obj.transform.parent = parent;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = loc;
        return obj;
    }

    /// <summary>
    /// Builds one list entry for boss index i at y = −8 − 115 × i (index 2 lands at −238). robot
    /// must contain the bossID, and a repeated bossID within a layer throws on dictTimeRefresh.Add.
    /// </summary>
    private void createImageBtn(Dictionary<string, object> info, int i)
    {
        string key = JsonUtil.getString(info, "bossID");
        Image image = UICreate.createImage(objItemList.gameObject, UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robot[key], "jid") + ".png"), 0, -8 - 115 * i, 50, 50);
        image.setDepth(2);
        image.onClick = onTabChange;
        image.gameObject.AddComponent<UIDragScrollView>().scrollView = objItemList.GetComponent<UIScrollView>();
        image.setSize(382, 110);
        lsImageBtns.Add(image);
        dictTimeRefresh.Add(key, 0);

        UISprite flag = UICreate.createUISprite(image.gameObject, "yqs_jianbian", 50, 32);
        flag.SetDimensions(175, 34);
        flag.depth = 3;
        // The flag is named by the entry index; onTabChange parses the name of the first UISprite
        // found under the clicked image to get curSelectIndex.
        flag.name = "" + i;

        UISprite tabTitle = UICreate.createUISprite(image.gameObject, "board4_1", -25, 0);
        tabTitle.SetDimensions(326, 110);
        tabTitle.depth = 1;
        // onTabChange finds this sprite by the name "btnImageBg" to swap between board4_1 and
        // board4_2.
        tabTitle.name = "btnImageBg";

        UILabel label = UICreate.createLabelType(flag.gameObject, JsonUtil.getString(info, "name"), 132, 0, 0, 1, 1);
        label.pivot = UIWidget.Pivot.Left;
        label.transform.localPosition = new Vector3(-78, -3);
        label.effectStyle = UILabel.Effect.None;
        label = UICreate.createLabelType(image.gameObject, "", 124, 0, 0, 1, 1);
        label.pivot = UIWidget.Pivot.Left;
        label.transform.localPosition = new Vector3(-29, -4);
        dictLblTime.Add(key, label);

        // Only type 3 bosses get a focus mark, HP bar, state sprite and percent label; other types
        // have no entries in those dictionaries.
        if (JsonUtil.getInt(info, "type") == 3)
        {
            UISprite spFocus = UICreate.createUISprite(image.gameObject, "ygz", 78.8f, -15, null, atlas);
            spFocus.depth = 12;
            spFocus.gameObject.SetActive(false);
            dictFocus.Add(JsonUtil.getString(info, "bossID"), spFocus);

            UISprite spBloodBar = UICreate.createUISprite(image.gameObject, "jinducao", 45, -35, null, MyUISettings.atlas);
            spBloodBar.depth = 5;
            spBloodBar.SetDimensions(177, 26);

            // Left pivot at x = −85 makes changes to the x scale shrink the 171-wide fill toward
            // the left edge of the 177-wide bar.
            dictBlood[key] = UICreate.createUISprite(spBloodBar.gameObject, "jindutiao2", 0, 0, null, MyUISettings.atlas);
            dictBlood[key].pivot = UIWidget.Pivot.Left;
            dictBlood[key].SetDimensions(171, 18);
            dictBlood[key].depth = 6;
            dictBlood[key].transform.localPosition = new Vector3(-85, 0, 0);

            dictBossState[key] = UICreate.createUISprite(spBloodBar.gameObject, "d_txt_1", -1, 29, null, atlas);
            dictBossState[key].depth = 5;
            dictBloodNum[key] = UICreate.createLabelType(spBloodBar.gameObject, "100%", 101016, 0, 0, 1, 1);
            dictBloodNum[key].depth = 7;
            dictBloodNum[key].effectStyle = UILabel.Effect.Outline;
            dictBloodNum[key].effectColor = new Color32(130, 70, 10, 255);
            dictBloodNum[key].effectDistance = new Vector2(1, 1);
        }
    }

    /// <summary>
    /// For each listed boss, computes (respawn time − now) / 1000; a respawn time 90000 ticks ahead
    /// gives 90. A result of 0 or less clears the label, anything else is formatted by
    /// DateUtil.MsToStr.
    /// </summary>
    private void onCountDown()
    {
        //获取字典值  
        IDictionaryEnumerator dArray = dictLblTime.GetEnumerator();
        //枚举字典值  
        while (dArray.MoveNext())
        {
            //取字典值(倒计时剩余时间)  
            long need = (dictTimeRefresh[dArray.Key.ToString()] - TimeUtil.getNowTick()) / 1000;
            //判断是否倒计时结束  
            if (need <= 0)
            {
                (dArray.Value as UILabel).text = "";
            }
            else
            {
                // The first two entries of listMonster get an extra text prefix, so this needs at
                // least two entries in the layer.
                if (dArray.Key.ToString() == JsonUtil.getString(listMonster[0] as Dictionary<string, object>, "bossID") || dArray.Key.ToString() == JsonUtil.getString(listMonster[1] as Dictionary<string, object>, "bossID"))
                {
                    (dArray.Value as UILabel).text = LanUtil.getValue(115102) + DateUtil.MsToStr((int)need, false);
                }
                else
                    (dArray.Value as UILabel).text = DateUtil.MsToStr((int)need, false);
                // While a countdown runs, the HP bar of a type 3 boss is hidden.
                if (dictBlood.ContainsKey(dArray.Key.ToString()))
                {
                    dictBlood[dArray.Key.ToString()].transform.parent.gameObject.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Matches by bossID and greys every list entry with that id.
    /// </summary>
    private void setImageGray(long id, bool isGray)
    {
        for (int i = 0; i < listMonster.Count; i++)
        {
            if (JsonUtil.getInt64(listMonster[i], "bossID") == id)
            {
                lsImageBtns[i].setGray(isGray);
            }
        }
    }
    /// <summary>
    /// Handles only lists of type 6. It keeps the bosses whose entry equals the selected layer's
    /// entryid and, for each one, stores its respawn time, shows or hides its focus mark, greys it
    /// when hp ≤ 0 and updates its HP bar and state sprite.
    /// </summary>
    public void refreshInfo(msg.BossList bl)
    {
        bossDataList = bl;
        if (6 == bl.type)
        {
            string bossId = "";
            // The path uses selectLayer.name, which init set to the layer key.
            int entryID = JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("ObtainTreasure"), "SpanlingshoulLayer." + selectLayer.name + ".entryid");
            List<msg.BossItem> BossItemlst = new List<msg.BossItem>();
            for (int i = 0; i < bl.bossList.Count; i++)
            {
                if (bl.bossList[i].entry == entryID)
                {
                    BossItemlst.Add(bl.bossList[i]);
                }
            }
            #region 属性
            for (int i = 0; i < BossItemlst.Count; i++)
            {
                bossId = BossItemlst[i].occ.ToString();
                //boss复活时间
                dictTimeRefresh[bossId] = (long)BossItemlst[i].reliveTm;

                dictFocus[bossId].gameObject.SetActive(BossItemlst[i].focus != 0);
                setImageGray((long)BossItemlst[i].occ, BossItemlst[i].hp <= 0);

                if (dictBlood.ContainsKey(bossId))
                {
                    //boss已放倒
                    if ((dictLblTime.ContainsKey(bossId) && !string.IsNullOrEmpty(dictLblTime[bossId].text)) || BossItemlst[i].hp == 0)
                    {
                        dictBlood[bossId].transform.parent.gameObject.SetActive(false);
                    }
                    else
                    {
                        // Full HP shows d_txt_2; any other HP shows d_txt_1 with a pulsing scale
                        // tween between 1 and 1.2.
                        dictBossState[bossId].spriteName = (BossItemlst[i].hp == BossItemlst[i].maxHp) ? "d_txt_2" : "d_txt_1";

                        if (BossItemlst[i].hp != BossItemlst[i].maxHp)
                        {
                            if (!lsItweening.Contains(bossId))
                            {
                                lsItweening.Add(bossId);
                                iTween.ScaleTo(dictBossState[bossId].gameObject, iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1.2f), "time", 0.1f, "delay", 0.01f, "loopType", "pingPong"));
                            }
                        }
                        else
                        {
                            // HP back at max: the tween is stopped, the boss is removed from
                            // lsItweening and the scale is reset so the sprite does not stay
                            // enlarged.
                            iTween.Stop(dictBossState[bossId].gameObject);
                            if (lsItweening.Contains(bossId))
                            {
                                lsItweening.Remove(bossId);
                            }
                            dictBossState[bossId].transform.localScale = Vector3.one;
                        }

                        dictBlood[bossId].transform.parent.gameObject.SetActive(true);
                        // The maxHp > 0 check avoids dividing by zero; the format "{0:0.00%}"
                        // turns a ratio of 0.5 into "50.00%".
                        if (BossItemlst[i].maxHp > 0)
                        {
                            double currentValue = BossItemlst[i].hp / BossItemlst[i].maxHp;
                            dictBloodNum[bossId].text = string.Format("{0:0.00%}", currentValue);
                            dictBlood[bossId].transform.localScale = new Vector3((float)currentValue, 1, 1);
                        }
                    }
                }
            }
            #endregion
            // updateNumLeft sets mLingShouExtra for the selected boss's scene, which the next two
            // lines need.
            updateNumLeft();
            ObtainTreasureManager.getinstance().setObtainLingShouTimes((int)bossDataList.bossTimes);
            // The first two entries of the layer take their respawn times from bigTm and eliteTm,
            // replacing any value written in the loop above.
            dictTimeRefresh[JsonUtil.getString(listMonster[0] as Dictionary<string, object>, "bossID")] = (long)this.mLingShouExtra.bigTm;
            dictTimeRefresh[JsonUtil.getString(listMonster[1] as Dictionary<string, object>, "bossID")] = (long)this.mLingShouExtra.eliteTm;

        }
        
    }

    /// <summary>
    /// Does nothing until the first boss list has arrived. Type 1 shows bigNum plus bigTimes of
    /// bigTotal, type 2 shows eliteNum and clears the count line, and other types hide lblLeft and
    /// show bossTimes of bossTotal; a zero count is wrapped in color markup.
    /// </summary>
    public void updateNumLeft()
    {
        if (bossDataList != null)
        {
            List<object> lsPos = selectInfo["bossPos"] as List<object>;
            mLingShouExtra = GetLingShouExtrabyid(int.Parse(lsPos[0].ToString()));
            if (JsonUtil.getInt(selectInfo, "type") == 1)
            {
                this.lblLeft.gameObject.SetActive(true);
                lblLeft.text = string.Format(LanUtil.getValue(115100), this.mLingShouExtra.bigNum);
                lblCrystalNum.text = string.Format(LanUtil.getValue(115101), bossDataList.lingShou.bigTimes > 0 ? bossDataList.lingShou.bigTimes.ToString() : "[ff1400]0[-]", bossDataList.lingShou.bigTotal);
            }
            else if (JsonUtil.getInt(selectInfo, "type") == 2)
            {
                this.lblLeft.gameObject.SetActive(true);
                lblLeft.text = string.Format(LanUtil.getValue(115110), this.mLingShouExtra.eliteNum);
                lblCrystalNum.text = "";
            }
            else
            {
                this.lblLeft.gameObject.SetActive(false);
                lblCrystalNum.text = string.Format(LanUtil.getValue(115106), bossDataList.bossTimes > 0 ? bossDataList.bossTimes.ToString() : "[ff1400]0[-]", bossDataList.bossTotal);
            }
        }
    }

    /// <summary>
    /// Converts the map id to an entry id and returns the first matching record; with no match it
    /// returns a new empty msg.LingShouExtra, never null.
    /// </summary>
    private msg.LingShouExtra GetLingShouExtrabyid(int mapid)
    {
        uint entryid = (uint)MapUtil.getEntryId(mapid);
        msg.LingShouExtra mLingShouExtra = new msg.LingShouExtra();
        for (int i = 0; i < bossDataList.lingShou.lingshou.Count; i++)
        {
            if (bossDataList.lingShou.lingshou[i].entry == entryid)
            {
                mLingShouExtra = bossDataList.lingShou.lingshou[i];
                break;
            }
        }
        return mLingShouExtra;
    }
    /// <summary>
    /// Takes the index from the clicked entry's child sprite name, marks that entry's background as
    /// selected and the rest as unselected, then updates selectInfo and the panes.
    /// </summary>
    void onTabChange(GameObject go)
    {
        UISprite image = go.GetComponentInChildren<UISprite>();
        if (image != null)
        {
            curSelectIndex = int.Parse(image.name);
            for (int i = 0; i < lsImageBtns.Count; i++)
            {
                if (i == curSelectIndex)
                {
                    lsImageBtns[i].transform.Find("btnImageBg").GetComponent<UISprite>().spriteName = "board4_2";
                }
                else
                {
                    lsImageBtns[i].transform.Find("btnImageBg").GetComponent<UISprite>().spriteName = "board4_1";
                }
            }
            setSelectInfo(curSelectIndex);

            // One selection frame is reused: it is created once and then moved under the selected
            // entry each time.
            if (spTabSelect == null)
            {
                spTabSelect = UICreate.createUISprite(this.gameObject, "frame_xuanzhong", -25, 0);
                spTabSelect.depth = getParentDepth() + 4;
            }

            spTabSelect.SetDimensions(336, 115);
            spTabSelect.transform.parent = lsImageBtns[curSelectIndex].transform;
            spTabSelect.transform.localPosition = new Vector3(-25, 0);
            spTabSelect.transform.localScale = Vector3.one;

            updateInfo();
        }
    }

    /// <summary>
    /// Also publishes the selected bossID to ObtainTreasureManager as an int.
    /// </summary>
    private void setSelectInfo(int index)
    {
        selectInfo = listMonster[index] as Dictionary<string, object>;
        ObtainTreasureManager.getinstance().curSelectBossID = int.Parse(selectInfo["bossID"].ToString());
    }

    /// <summary>
    /// Type 3 gets the full tab view; every other type gets only the model view. Both then refresh
    /// the count labels.
    /// </summary>
    private void updateInfo()
    {
        if (JsonUtil.getInt(selectInfo, "type") == 3)
        {
            updateBoss();
        }
        else
        {//精英怪
            updateGuard();
        }
        updateNumLeft();
    }

    /// <summary>
    /// Hides the right tabs, the drop and kill-log panes, the DaBao sprite and the attribute
    /// labels, leaving only the model pane.
    /// </summary>
    private void updateGuard()
    {
        setTabRight(false);
        objDrops.gameObject.SetActive(false);
        objMonster.gameObject.SetActive(true);
        objKillLog.gameObject.SetActive(false);
        spDaBao.gameObject.SetActive(false);
        spAttr.gameObject.SetActive(false);
        updateBossModel();
    }

    /// <summary>
    /// Shows the tabs and exactly one pane chosen by rightTabIndex, then fills only that pane.
    /// </summary>
    private void updateBoss()
    {
        setTabRight(true);
        objDrops.gameObject.SetActive(rightTabIndex == 0);
        objMonster.gameObject.SetActive(rightTabIndex == 1);
        objKillLog.gameObject.SetActive(rightTabIndex == 2);
        spDaBao.gameObject.SetActive(true);
        spAttr.gameObject.SetActive(true);
        if (rightTabIndex == 0)
        {
            updateItems();
            // The checkbox mirrors the focus flag from the latest boss data.
            this.UIcheckBox.isChecked = isFocus(JsonUtil.getInt64(selectInfo, "bossID"));
        }
        else if (rightTabIndex == 1)
        {
            updateBossModel();
        }
        else if (rightTabIndex == 2)
        {
            msg.BossItem boss = GetSinglebossdata(JsonUtil.getInt64(selectInfo, "bossID"));
            if (boss != null)
            {
                // When the boss is missing from the data, the kill log keeps its previous rows.
                updateKillLogList(boss.kill);
            }
        }
    }

    /// <summary>
    /// Returns false before any data arrives or when the boss is not in the list.
    /// </summary>
    private bool isFocus(long key)
    {
        if (bossDataList != null)
        {
            for (int i = 0; i < bossDataList.bossList.Count; i++)
            {
                if (bossDataList.bossList[i].occ == key)
                {
                    return bossDataList.bossList[i].focus != 0;
                }
            }
        }
        return false;
    }

    private msg.BossItem GetSinglebossdata(long key)
    {
        if (bossDataList != null)
        {
            for (int i = 0; i < bossDataList.bossList.Count; i++)
            {
                if (bossDataList.bossList[i].occ == key)
                {
                    return bossDataList.bossList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Loads the model for the selected boss from robot, using the "npc" folder for type 1 and
    /// "monster" otherwise, and places and scales it from posUIShow [x, y, z] and bossScale.
    /// </summary>
    private void updateBossModel()
    {
        selectRobot = robot[JsonUtil.getString(selectInfo, "bossID")] as Dictionary<string, object>;

        this.modelMonster.ChangeModel(UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), JsonUtil.getInt(selectInfo, "type") == 1 ? "npc" : "monster"), false);
        
        var lsPos = selectInfo["posUIShow"] as List<object>;
        this.modelMonster.SetLocation(int.Parse(lsPos[0].ToString()), int.Parse(lsPos[1].ToString()), int.Parse(lsPos[2].ToString()));
        this.modelMonster.transform.localScale = Vector3.one * JsonUtil.getFloat(selectInfo, "bossScale");
        // titleImage is optional; without it the title image is hidden.
        if (selectInfo.ContainsKey("titleImage"))
        {
            this.imgTitle.Url = UrlManager.GetImagesPath("ObtainTreasure/" + JsonUtil.getString(selectInfo, "titleImage") + ".png");
            this.imgTitle.gameObject.SetActive(true);
        }
        else
        {
            this.imgTitle.gameObject.SetActive(false);
        }

        // Fills the five labels from two parallel GameCopyConst arrays, so both need at least five
        // items.
        for (int i = 0; i < lsLblMonsterAttr.Count; i++)
        {
            lsLblMonsterAttr[i].text = string.Format(LanUtil.getValue(GameCopyConst.FAYIN_TOWER_MONSTER_ATTR_STR[i]), JsonUtil.getString(selectRobot, GameCopyConst.FAYIN_TOWER_MONSTER_ATTR[i]));
        }
        this.lblTip.text = "[ffe600]" + JsonUtil.getString(selectInfo, "tipText");
    }

    private void setTabRight(bool b)
    {
        for (int i = 0; i < lsTabRight.Count; i++)
        {
            lsTabRight[i].gameObject.SetActive(b);
        }
    }

    /// <summary>
    /// Clears old rows and writes one line per kill, 25 units apart, with the time formatted as
    /// HH:mm:ss; a null or empty list shows the "no kill log" label.
    /// </summary>
    private void updateKillLogList(List<msg.KillItem> lsKill)
    {
        for (int i = 0; i < objKillLogList.transform.childCount; i++)
        {
            GameObject child = objKillLogList.transform.GetChild(i).gameObject;
            GameObject.Destroy(child);
        }
        if (lsKill != null && lsKill.Count > 0)
        {
            lblNoKillLog.gameObject.SetActive(false);
            for (int i = 0; i < lsKill.Count; i++)
            {
                UILabel lblKill = UICreate.createLabelType(objKillLogList, string.Format(LanUtil.getValue(115023), TimeUtil.getNow(long.Parse(lsKill[i].time.ToString())).ToString("HH:mm:ss"), lsKill[i].name), 101, 0, 0, 1, 1);
                lblKill.pivot = UIWidget.Pivot.Left;
                lblKill.transform.localPosition = new Vector3(-129, -(25 * i));
                lblKill.depth = 2;
            }
        }
        else
        {
            lblNoKillLog.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// itemID, flag and itemCount are parallel lists from the selected entry, and flag may be
    /// missing. A count of "0" becomes a blank space, and ids above 100000000 get a ToolImage while
    /// smaller ones get a BeastItemIcon.
    /// </summary>
    private void updateItems()
    {
        var lsItems = selectInfo["itemID"] as List<object>;
        var lsFlag = selectInfo["flag"] as List<object>;
        var lsCount = selectInfo["itemCount"] as List<object>;

        //移除之前的标签 
        for (int e = 0; e < lsSpFlag.Count; e++)
        {
            UnityEngine.Object.DestroyObject(lsSpFlag[e].gameObject);          
        }
        lsSpFlag.Clear();
        string strCount = "";
        for (int i = 0; i < objItems.transform.childCount; i++)
        {
            GameObject.Destroy(objItems.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < lsItems.Count; i++)
        {
            if (lsCount[i].ToString() != "0")
                strCount = NumberUtil.FormatCount(long.Parse(lsCount[i].ToString()));
            else
                strCount = " ";
            if (long.Parse(lsItems[i].ToString()) > 100000000)
            {
                ToolImage tImage = UICreate.create<ToolImage>(objItems, 0, 0, 0);
                tImage.Value = MoreUtil.PackVo(lsItems[i].ToString());
                tImage.isCountLabelShow = false;
                tImage.cellType = PackConfig.cellClickType.DEFAULT;
                tImage.setPackImageDepth(2);
                tImage.name = "item" + i;
                // Grid of four columns 90 apart: item 5 sits at x = 90, y = 8 − 90 = −82.
                tImage.setLocation(i % 4 * 90, 8 - Mathf.FloorToInt((float)i / 4) * 90);
                tImage.setCountByText(strCount);
                if (lsFlag !=null && lsFlag[i].ToString() != "0")
                {
                    string flagText = "";
                    string picText = "";
                    // Flag "1" uses tab_bq1 with text 310622; any other nonzero value uses tab_bq3
                    // with text 310611.
                    if (lsFlag[i].ToString() == "1")
                    {
                        picText = "tab_bq1";
                        flagText = LanUtil.getValue(310622);
                    }
                    else
                    {
                        picText = "tab_bq3";
                        flagText = LanUtil.getValue(310611);
                    }
                    UISprite flag = UICreate.createUISprite(tImage.gameObject, picText, -15, 15, null, null);
                    flag.transform.localEulerAngles = new Vector3(0, 0, 90);
                    flag.SetDimensions(72, 70);
                    UILabel label = UICreate.createLabel(flag.gameObject, LanUtil.getValue(flagText), 0, 0, 100, 30);
                    label.effectStyle = UILabel.Effect.None;
                    label.effectDistance.Set(0.05f, 0.05f);
                    label.transform.eulerAngles = new Vector3(0, 0, 45);
                    label.transform.localPosition = new Vector2(-2, 25);
                    label.depth = flag.depth + 1;
                    label.fontSize = 22;
                    lsSpFlag.Add(flag);
                    lsSpFlag[lsSpFlag.Count - 1].depth = 5;
                }
            }
            else
            {
                BeastItemIcon Item = UICreate.create<BeastItemIcon>(objItems, (i % 4) * 90, 8 - Mathf.FloorToInt((float)i / 4) * 90, 0);
                Item.Init(lsItems[i].ToString(), 8, 84, 84, 0, 0, 1, -1, -1, "");
            }
        }
    }
}
