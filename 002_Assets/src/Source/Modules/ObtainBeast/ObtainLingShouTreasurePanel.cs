/*
 * Builds and runs a selection panel for bosses that are grouped into layers, which are read from
 * the "lingshou" section of the ObtainTreasure config. init creates every widget once, selects
 * layer "1" and starts a one-second loop. That loop runs the countdowns and sends a boss-info
 * request on every fifth tick. The server reply comes back through refreshInfo, which fills the
 * respawn times, focus marks, grey states and health bars that the rest of the panel reads.
 * Picking a layer rebuilds the boss list. Picking a boss sets selectInfo, which every update
 * method reads to choose between the guard view (types 1 and 2) and the boss view (type 3) with
 * its right-hand tabs. onButton sends the player to the selected boss's position.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class ObtainLingShouTreasurePanel : ObtainTreasureBasePanel
{
    /// <summary>
    /// Only the length of this array is read, in onChangeInfo: right tabs 0 to 2 switch content in
    /// place, and any tab at index 3 or beyond opens the treasureBossHurt module instead.
    /// </summary>
    int[] rightTabSelPos = new int[] { -150, -249, -349 };
    UISprite spTabSelect;
    /// <summary>
    /// Starting sprites for the four right tabs. Tab 0 starts with its selected sprite because
    /// rightTabIndex starts at 0.
    /// </summary>
    string[] rightTabSpname = new string[] { "db_icon1_1", "db_icon2", "db_icon3", "db_icon4" };
    /// <summary>
    /// Unselected sprite for each right tab, indexed the same way as lsTabRight.
    /// </summary>
    string[] rightTabSpname1 = new string[] { "db_icon1", "db_icon2", "db_icon3", "db_icon4" };
    /// <summary>
    /// Selected sprite for each right tab. onChangeInfo applies it only to the clicked tab after
    /// resetting all tabs to rightTabSpname1.
    /// </summary>
    string[] rightTabSpname2 = new string[] { "db_icon1_1", "db_icon2_1", "db_icon3_1", "db_icon4_1" };
    string[] rightTabSp = new string[] { "d-zx", "d-mt", "d-js", "d-ls" };
    /// <summary>
    /// Vertical positions of the four right tabs. init adds 17 to each value, so the first tab sits
    /// at -138.
    /// </summary>
    int[] rightTabPos = new int[] { -155, -254, -351, -451 };
    /// <summary>
    /// Resolved once, when the field is initialised, so these tab captions are fixed for the
    /// panel's lifetime.
    /// </summary>
    string[] rightTabPoslab = new string[] { LanUtil.getValue(310619), LanUtil.getValue(310425), LanUtil.getValue(310605), LanUtil.getValue(310606) };
    /// <summary>
    /// Tag sprites made by updateItems for flagged rewards, kept so the next updateItems call can
    /// destroy them.
    /// </summary>
    List<UISprite> lsSpFlag = new List<UISprite>();
    /// <summary>
    /// Config entry of the currently selected boss, set only by setSelectInfo. Most update methods
    /// dereference it, so a boss must be selected before they run.
    /// </summary>
    Dictionary<string, object> selectInfo;
    /// <summary>
    /// Whole robot config, keyed by bossID. Both the list icons and the model use its "jid" field.
    /// </summary>
    Dictionary<string, object> robot;
    GameObject objDrops;
    GameObject objMonster;
    GameObject objKillLog;
    RotationModel modelMonster;
    UISprite imgTitle;
    UILabel shenMi;
    UILabel lblTip;
    UILabel lblLeft;
    UILabel lblCrystalNum;
    UISprite spRightSelect;
    GameObject objItems;
    GameObject objKillLogList;
    UILabel lblNoKillLog;
    UICheckbox UIcheckBox;
    UISprite checkbox;
    
    /// <summary>
    /// Latest server reply stored by refreshInfo. It stays null until the first reply arrives, and
    /// updateNumLeft, isFocus and GetSinglebossdata check for that.
    /// </summary>
    msg.BossList bossDataList;
    
    List<UILabel> lsLblMonsterAttr;
    Dictionary<string, object> selectRobot;
    int rightTabIndex = 0;
    GameObject spAttr;
    /// <summary>
    /// Focus marks keyed by bossID. createImageBtn fills it only for type 3 entries, and
    /// refreshBossList clears it on every rebuild.
    /// </summary>
    Dictionary<string, UISprite> dictFocus = new Dictionary<string, UISprite>();
    List<UISprite> lsTabRight = new List<UISprite>();
    UISprite spDaBao;
    GameObject objItemList;
    List<object> listMonster;
    /// <summary>
    /// Boss buttons in the same order as listMonster, so an index into one is valid for the other.
    /// </summary>
    List<Image> lsImageBtns;
    /// <summary>
    /// Respawn tick for each bossID. It starts at 0, which onCountDown shows as an empty label, and
    /// refreshInfo fills it from server data.
    /// </summary>
    Dictionary<string, long> dictTimeRefresh;
    Dictionary<string, UILabel> dictLblTime;
    Dictionary<string, UISprite> dictBlood = new Dictionary<string, UISprite>();
    Dictionary<string, UILabel> dictBloodNum = new Dictionary<string, UILabel>();
    Dictionary<string, UISprite> dictBossState = new Dictionary<string, UISprite>();
    /// <summary>
    /// bossIDs whose state sprite currently has a looping scale tween, so refreshInfo starts one
    /// tween per boss instead of one per reply.
    /// </summary>
    List<string> lsItweening = new List<string>();
    int lastPanelOffY;
    /// <summary>
    /// Index into listMonster and lsImageBtns of the selected boss. It is kept when the layer
    /// changes, so the new layer must have at least curSelectIndex + 1 entries.
    /// </summary>
    int curSelectIndex;
    /// <summary>
    /// Throttle flag for onTabChange. It is cleared on each accepted selection and set back by
    /// Gettime 0.5 seconds later.
    /// </summary>
    bool iscanattack = true;
    LuaButtonList buttonList;
    UIAtlas atlas;
    /// <summary>
    /// Declared with new, so inside this class layerConfig means this field and not the base class
    /// member. It maps each layer key to its list of boss entries.
    /// </summary>
    new Dictionary<string, object> layerConfig;
    /// <summary>
    /// Layer buttons keyed by layer key. The same keys index layerLab and layerConfig.
    /// </summary>
    Dictionary<string, UISprite> layerBtn = new Dictionary<string, UISprite>();
    List<UISprite> lsTabRight1 = new List<UISprite>();
    List<UILabel> lsTabRight1lab = new List<UILabel>();
    UISprite title1;
    UIPanel dragPanel;
    Image Modelbg;
    Image Modelbg1;
    Dictionary<string, UILabel> layerLab = new Dictionary<string, UILabel>();
    /// <summary>
    /// Button of the active layer. Its name is the layer key, and refreshInfo uses that name to
    /// build the config path for the layer's entry id.
    /// </summary>
    GameObject selectLayer;
    /// <summary>
    /// Extra data for the selected boss's map entry. updateNumLeft sets it and refreshInfo then
    /// reads it, so that order must hold.
    /// </summary>
    msg.LingShouExtra mLingShouExtra;

    /// <summary>
    /// Builds the entire widget tree once, then selects layer "1" and starts the loop. The config
    /// must contain a layer with key "1", or the layerBtn lookup at the end throws.
    /// </summary>
    public void init(UIAtlas atlas)
    {
        this.atlas = atlas;
        layerConfig = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("ObtainTreasure"), "lingshou") as Dictionary<string, object>;
        robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
        
        int x = 66;
        int langi = 115024;
        
        // One button per layer key, laid out 84 units apart with consecutive text ids. For
        // example, the third key gets x = 66 + 2*84 = 234 and text 115026.
        foreach (KeyValuePair<string, object> kw in layerConfig)
        {
            // The button's name is set to the layer key below, and ChangeLayer relies on that to
            // find the button by its GameObject.
            UISprite btn6 = UICreate.createUISprite(this.gameObject, "btn6", x, -493, (e) =>
            {
                ChangeLayer(e);
            }, MyUISettings.atlas);
            btn6.SetDimensions(80, 40);
            UILabel lblatk = UICreate.createLabelType(btn6.gameObject, LanUtil.getValue(langi), 116, 0, 0, 1, 1, 20);
            lblatk.depth = 1; 
            btn6.name = kw.Key;

            layerBtn.Add(kw.Key, btn6);
            layerLab.Add(kw.Key, lblatk);
            langi++;
            x += 84;
        }


        // Scrollable list that holds the boss buttons. refreshBossList empties and refills it for
        // each layer.
        objItemList = GameCopyUtil.initDragPanel(this.gameObject.transform, "", 390, 368, depth + 1, false, null);
        objItemList.transform.localPosition = new Vector3(214, -110);
        dragPanel = objItemList.GetComponent<UIPanel>();
        dragPanel.baseClipRegion = new Vector4(-10, -165, 370, 378);
        
        UIScrollView scro = objItemList.GetComponent<UIScrollView>();
        scro.restrictWithinPanel = true;
        // Four right tabs, each named by its index so that onChangeInfo can parse the clicked tab
        // back into rightTabIndex.
        for (int i = 0; i < rightTabSpname.Length; i++)
        {
            UISprite spItem = UICreate.createUISprite(this.gameObject, rightTabSpname[i], 802, rightTabPos[i] + 17, (e) =>
            {
               onChangeInfo(e);
            }, MyUISettings.atlas);
            UISprite spItemIcon = UICreate.createUISprite(spItem.gameObject, "toolBG_Q_icon", -1, -12, null, MyUISettings.atlas);
            spItemIcon.SetDimensions(86, 86);
            UILabel lblItem = UICreate.createLabelType(spItem.gameObject, rightTabPoslab[i], 107020, 0, -40, 1, 1, 20);
            spItem.depth = 1;
            spItem.name = i.ToString();
            spItem.SetDimensions(76, 74);
            lsTabRight1.Add(spItemIcon);
            lsTabRight.Add(spItem);
            lsTabRight1lab.Add(lblItem);
        }
        // Gives tab 0 the selected label style (136) to match its starting sprite. onChangeInfo
        // otherwise uses style 123 for unselected tabs.
        UILabel firstTabLabel = lsTabRight1lab[0];
        UILabelUtil.setLabel(ref firstTabLabel, 136);
        
        lsImageBtns = new List<Image>();
        dictTimeRefresh = new Dictionary<string, long>();
        dictLblTime = new Dictionary<string, UILabel>();

        
        objDrops = createObj("objDrops", new Vector3(418, -294), this.gameObject.transform);
        title1 = UICreate.createUISprite(this.gameObject, "board2", 564, -139, null, MyUISettings.atlas4);
        title1.SetDimensions(185, 50);
        UICreate.createLabelType(title1.gameObject, LanUtil.getValue(104186), 107024, 0, 0, 1, 1, 20);
        objItems = createObj("objItems", new Vector3(12, -45), objDrops.transform);
        // Focus checkbox in the rewards group. Clicking it calls FocusBoss, and updateBoss syncs
        // its state from the server data through isFocus.
        checkbox = UICreate.createUISprite(objDrops, "CheckBox_defaultImage", 93, -189, null, null);
        
        checkbox.SetDimensions(40, 36);
        checkbox.depth = 3;
        UISprite UISPright2 = UICreate.createUISprite(checkbox.gameObject, "CheckBox_selectedImage", 0, 0, null, null);
        UISPright2.depth = 4;
        UILabel UILBLright1 = UICreate.createLabelType(checkbox.gameObject, LanUtil.getValue(115012), 107024, 55, 0, 1, 1, 20);
        UILBLright1.depth = 1;
        UIcheckBox = checkbox.gameObject.AddComponent<UICheckbox>();
        UIcheckBox.checkSprite = UISPright2;
        checkbox.gameObject.AddComponent<BoxCollider>().size = new Vector3(40, 36);
        checkbox.gameObject.AddComponent<UIEventListener>().onClick = FocusBoss;
        UIcheckBox.isChecked = false;

        objMonster = createObj("objMonster", new Vector3(380, -305), this.gameObject.transform);
        // Two background images behind the model. Both start disabled and are not switched on
        // anywhere in this class.
        Modelbg = UICreate.createImage(objMonster, UrlManager.GetImagesPath("bg/bgdb_3.png"), 215, -100, 292, 73);
        Modelbg.setGray(false);
        Modelbg.enable = false;
        Modelbg.setDepth(-1);
        Modelbg1 = UICreate.createImage(objMonster, UrlManager.GetImagesPath("bg/bgdb_4.png"), 215, 22, 436, 414);
        Modelbg1.setEnable(false);
        Modelbg1.setGray(false);
        Modelbg1.setDepth(-1);

        spAttr = UICreate.createGameObject(objMonster, 192, -170, 0);

        lsLblMonsterAttr = new List<UILabel>();
        // Five attribute labels in a two-column grid: x alternates between -175 and 0, and each
        // pair moves down 25. For example, i = 4 lands at (-175, -28).
        for (int i = 0; i < 5; i++)
        {
            lsLblMonsterAttr.Add(UICreate.createLabelType(spAttr, "", 101, 0, 0, 1, 1, 20));
            lsLblMonsterAttr[i].pivot = UIWidget.Pivot.Left;
            lsLblMonsterAttr[i].transform.localPosition = new Vector3(175 * ((i % 2) - 1), 22 - Mathf.FloorToInt(i / 2) * 25, -400);
            lsLblMonsterAttr[i].depth = 3; 
        }
        // Rotating model for the selected boss or guard. updateBossModel replaces its model,
        // position and scale on each selection.
        modelMonster = UICreate.createRotationModel(objMonster, "");
        modelMonster.SetLocation(128, -170, -150);
        modelMonster.setColliderCenter(27, 130, 0);
        modelMonster.setColliderSize(360, 340, 0);
        
        objKillLog = createObj("objKillLog", new Vector3(420, -295), this.gameObject.transform);
        UISprite UISPleft3 = UICreate.createUISprite(objKillLog, "board2", 144, 156, null, MyUISettings.atlas4);
        UISPleft3.SetDimensions(185, 50);
        UILabel UILBLleft2 = UICreate.createLabelType(UISPleft3.gameObject, LanUtil.getValue(115020), 107024, 0, 0, 1, 1, 20);
        UILBLleft2.depth = 1;
        lblNoKillLog = UICreate.createLabelType(objKillLog, LanUtil.getValue(115021), 124, 145, 0, 1, 1, 20);
        lblNoKillLog.name = "zw";
        lblNoKillLog.depth = 1;
        objKillLogList = createObj("objKillLogList", new Vector3(147, 104), objKillLog.transform);

        // A null list shows the "no record" label until a kill list is loaded.
        updateKillLogList(null);
        


        imgTitle = UICreate.createUISprite(objMonster.gameObject, "board2", 183, 166, null, MyUISettings.atlas4);
        imgTitle.SetDimensions(185, 50);
        imgTitle.depth = 4;
        
        shenMi = UICreate.createLabelType(imgTitle.gameObject, LanUtil.getValue(310620), 107024, 0, 0, 1, 1, 20);
        shenMi.depth = 1;
        lblTip = UICreate.createLabelType(objMonster.gameObject, "", 107, 0, 0, 1, 1, 20);
        lblTip.pivot = UIWidget.Pivot.Top;
        lblTip.transform.localPosition = new Vector3(190, 135, -300);
        lblTip.overflowMethod = UILabel.Overflow.ResizeFreely;

        // Placeholder count of 3. updateNumLeft overwrites it once server data exists.
        lblLeft = UICreate.createLabelType(objMonster.gameObject, string.Format(LanUtil.getValue(115100), 3), 101, 0, 0, 1, 1, 20);
        lblLeft.depth = 2;
        lblLeft.transform.localPosition = new Vector3(190, -192, -300);
            
        UISprite btnYiwen = UICreate.createUISprite(this.gameObject, "yiwen", 40, -552, (e) =>
        {
            showDesView(e);
        }, MyUISettings.atlas);

        UISprite btnRecord = UICreate.createUISprite(this.gameObject, "iconb_jilu", 90, -552, (e) =>
        {
            showRecordView(e);
        }, MyUISettings.atlas);
            

        
        // Main action button. onButton routes the player to the selected boss.
        Button btnstart = UICreate.createButton(this.gameObject, "[82460a]" + LanUtil.getValue(115104), 775, -553, 154, 56, 28);
        btnstart.name = "btnStart";
        btnstart.styleName = "Button";
        btnstart.onClick = (e) =>
        {
            onButton(e);
        };
        btnstart.effectStyle(UILabel.Effect.None, Color.white);

        lblCrystalNum = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(115101), 3, 3), 107024, 0, 0, 1, 1, 20);
        lblCrystalNum.depth = 2;
        lblCrystalNum.pivot = UIWidget.Pivot.Left;
        lblCrystalNum.transform.localPosition = new Vector3(390, -554, -300);
        lblCrystalNum.effectStyle = UILabel.Effect.None;

        // Starts on the first boss. The ChangeLayer call below passes this index to onTabChange
        // through refreshBossList.
        curSelectIndex = 0;
        ChangeLayer(layerBtn["1"].gameObject);
        // The first call runs at once, so counter is 0 and a boss-info request goes out right
        // away.
        InvokeRepeating("onSecondLoop", 0, 1);
    }
    /// <summary>
    /// Invoked 0.5 seconds after each accepted onTabChange to allow the next selection.
    /// </summary>
    void Gettime()
    {
        iscanattack = true;
        CancelInvoke("Gettime");
    }
    /// <summary>
    /// Highlights the clicked layer button, resets every other one, and loads that layer's boss
    /// list into listMonster. If go matches no button, listMonster keeps its old list but the
    /// buttons are still reset and the list is rebuilt.
    /// </summary>
    void ChangeLayer(GameObject go)
    {
        foreach (KeyValuePair<string, UISprite> ks in layerBtn)
        {
            if (ks.Value.gameObject == go)
            {
                layerLab[ks.Key].color = new Color32(130, 70, 10, 255);
                ks.Value.spriteName = "btn5";
                listMonster =  layerConfig[ks.Key] as List<object>;
                selectLayer = go;
            }
            else
            {
                layerLab[ks.Key].color = new Color32(60, 100, 110, 255);
                ks.Value.spriteName = "btn6";
            }
                
            
        }
        // Rebuilds the boss buttons for the new layer and reselects the boss at curSelectIndex.
        refreshBossList();
            
        
        
    }

    void refreshBossList()
    {
         // The selection frame is parented under a boss button that is about to be destroyed.
         // Destroying it here and nulling the reference lets onTabChange create a fresh one.
         if (spTabSelect != null)
        {
            GameObject.Destroy(spTabSelect.gameObject);
            spTabSelect = null;
        }
        
        lsImageBtns.Clear();
        dictTimeRefresh.Clear();
        dictLblTime.Clear();
        dictFocus.Clear();
        // Destroy is deferred until the end of the frame, so childCount does not change while this
        // loop runs and every old button is removed.
        for (int i = 0; i < objItemList.transform.childCount; i++)
        {
            GameObject go = objItemList.transform.GetChild(i).gameObject;
            GameObject.Destroy(go);
        }
        
        for (int i = 0; i < listMonster.Count; i++)
        {
            createImageBtn(listMonster[i] as Dictionary<string, object>, i);
        }
        
        // The new buttons are selected in the same frame. If onTabChange ran less than 0.5 seconds
        // earlier, the throttle skips this call and selectInfo still points at the previous
        // selection.
        onTabChange(lsImageBtns[curSelectIndex].gameObject);
        // Refreshes the countdown labels at once instead of waiting up to a second. This extra
        // call also advances counter, so it can trigger or delay the next request.
        onSecondLoop();
    }

    int counter = 0;
    /// <summary>
    /// Runs once per second. It updates the countdowns and sends a request whenever counter is a
    /// multiple of 5. Trace: counter 0 sends a request and becomes 1, calls with 1 to 4 send
    /// nothing, and at 5 the modulo wraps it back to 0.
    /// </summary>
    void onSecondLoop()
    {
        onCountDown();
        counter %= 5;
        if (counter == 0)
        {
            requestInfo();
        }
        counter += 1;
    }

    void requestInfo()
    {
          // Asks for the boss list with type 5, the same type refreshInfo checks before using a
          // reply.
          AppFacade.getInstance().SendNotification("sGetBossInfo", 5);  
    }
    
    void OnDestroy()
    {
        CancelInvoke("onSecondLoop");
    }

    /// <summary>
    /// Sends the focus choice for the selected boss as ["5", flag, bossID], with flag "0" when the
    /// checkbox reads checked and "1" otherwise. Only the checked case also opens the
    /// OTActtentionTips module.
    /// </summary>
    void FocusBoss(GameObject go)
    {
        
        if (UIcheckBox.isChecked)
        {
            List<string> lsStr1 = new List<string>();
            lsStr1.Add(5.ToString());
            lsStr1.Add("0");
            lsStr1.Add(JsonUtil.getString(selectInfo, "bossID"));
            AppFacade.getInstance().SendNotification("sFocusBoss", lsStr1);
          
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OTActtentionTips", 0, 0, null, null));
        }
        else
        {
            List<string> lsStr1 = new List<string>();
            lsStr1.Add(5.ToString());
            lsStr1.Add("1");
            lsStr1.Add(JsonUtil.getString(selectInfo, "bossID"));
            AppFacade.getInstance().SendNotification("sFocusBoss", lsStr1);
        }
    }

    /// <summary>
    /// Handles a click on a right tab. The tab's name gives its index, which is stored in
    /// rightTabIndex before the range check.
    /// </summary>
    void onChangeInfo(GameObject go)
    {
        
        rightTabIndex = int.Parse(go.name);
        if (rightTabIndex < rightTabSelPos.Length)
        {
            // Resets every tab to its unselected sprite, colour and label style before marking the
            // clicked tab, so exactly one tab looks selected.
            for (int i = 0; i < lsTabRight.Count; i++)
            {
                lsTabRight[i].spriteName = rightTabSpname1[i];
                lsTabRight1lab[i].color = new Color32(60, 100, 110, 255);
                UILabel tabLabel = lsTabRight1lab[i];
                UILabelUtil.setLabel(ref tabLabel, 123);
            }
            lsTabRight[rightTabIndex].spriteName = rightTabSpname2[rightTabIndex];
            UILabel selectedLabel = lsTabRight1lab[rightTabIndex];
            UILabelUtil.setLabel(ref selectedLabel, 136);
            updateInfo();
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("treasureBossHurt", 0, 1, null, null));
        }
    }
    
    /// <summary>
    /// Sends the player toward the selected entry. bossPos holds [sceneId, x, y].
    /// </summary>
    void onButton(GameObject go)
    {
        int type = JsonUtil.getInt(selectInfo, "type");
        List<object> lsPos = selectInfo["bossPos"] as List<object>;
        // For a type 3 boss, a scene change is requested only when the player is elsewhere.
        // Routing with RolePlayer.HOOK follows in both cases.
        if (type == 3)
        {
            if (MapConfig.currSceneId != int.Parse(lsPos[0].ToString()))
            {
                AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene", lsPos);
            }
            navigateContinue(RolePlayer.HOOK);

        }
        else
        {
            // For a guard already in the player's scene, only a message is shown: 115108 for type
            // 1, 115109 for other types. No routing happens.
            if (MapConfig.currSceneId == int.Parse(lsPos[0].ToString()))
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(type == 1 ? 115108 : 115109));  
            }
            else
            {
                AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene",selectInfo["bossPos"] as List<object>);
                navigateContinue(RolePlayer.NONE);
                FrameTimeItem.OnTick0 bln = () =>
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(type == 1 ? 115108 : 115109));
                };
                // The same message is queued on the default frame timer, so it appears after the
                // scene change and route have started.
                FrameTimerManager.getTimer("default").add(3, 1, bln);
            }
        }
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", -1, 0));
    }
    /// <summary>
    /// Routes to the stored bossPos using the given action. The target is kept in
    /// WorldMapUtil.endPoint before moveTo runs, and then all popups are closed.
    /// </summary>
    internal void navigateContinue(int act)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", -1, 0));
        List<object> lsPos = selectInfo["bossPos"] as List<object>;
        WorldMapUtil.endPoint = new AutoRouteVO()
        {
            sceneId = int.Parse(lsPos[0].ToString()),
            absolute = new Vector2(int.Parse(lsPos[1].ToString()), int.Parse(lsPos[2].ToString())),
            action = act
        };
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
        PopupUtil.closeAllWin();
    }

    /// <summary>
    /// Opens the rules dialog with text 115103.
    /// </summary>
    void showDesView(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, new RuleData()
        {
            m_des = LanUtil.getValue(115103)
        }));
    }

    /// <summary>
    /// Only sends the drop-list request. Whatever displays the result handles the reply.
    /// </summary>
    void showRecordView(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sGetDropList");
    }
    /// <summary>
    /// Creates an empty container under parent with unit scale at the given local position.
    /// </summary>
    GameObject createObj(string objName, Vector3 loc, Transform parent)
    {
        return new GameObject()
        {
            name = objName,
            transform =
            {
                parent = parent,
                localScale = Vector3.one,
                localPosition = loc
            }
        };
    }

    /// <summary>
    /// Adds one boss button at row i of the list. Rows are 115 units apart: i = 0 at y -8, i = 1 at
    /// -123, i = 2 at -238. The robot config must contain this bossID for the icon path.
    /// </summary>
    void createImageBtn(Dictionary<string, object> info, int i)
    {
        string bossid = JsonUtil.getString(info, "bossID");

        Image img = UICreate.createImage(objItemList.gameObject, UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robot[bossid], "jid") + ".png"), 0, -8 - 115 * i, 50, 50);
        img.setDepth(2);
        img.onClick = onTabChange;
        // Lets a drag that starts on a button scroll the list instead of being swallowed by the
        // button.
        img.gameObject.AddComponent<UIDragScrollView>().scrollView = objItemList.GetComponent<UIScrollView>();
        img.setSize(382, 110);


        lsImageBtns.Add(img);
        dictTimeRefresh.Add(bossid, 0);

        // This sprite's name holds the row index. onTabChange reads it as the first UISprite found
        // under the clicked button, so it must be created before any other sprite on the button.
        UISprite UISPtitleBG = UICreate.createUISprite(img.gameObject, "yqs_jianbian", 50, 32, null, null);
        UISPtitleBG.SetDimensions(175,34);
        UISPtitleBG.depth = 3;
        UISPtitleBG.name = i + "";
        // Named btnImageBg so that onTabChange can find it and swap between board4_1 and board4_2
        // to mark the selection.
        UISprite UISP1 = UICreate.createUISprite(img.gameObject, "board4_1", -25, 0, null, null);
        UISP1.SetDimensions(326, 110);
        UISP1.depth = 1;
        UISP1.name = "btnImageBg";
        
        
        UILabel UILBLbossName = UICreate.createLabelType(UISPtitleBG.gameObject, JsonUtil.getString(info, "name"), 132, 0, 0, 1, 1, 20);
        UILBLbossName.pivot = UIWidget.Pivot.Left;
        UILBLbossName.transform.localPosition = new Vector3(-78,0);
        UILBLbossName.effectStyle = UILabel.Effect.None;

        // The starting text is replaced by onCountDown, which refreshBossList runs right after
        // this button is built.
        UILabel UILBLtime = UICreate.createLabelType(img.gameObject, "3小时", 124, 0, 0, 1, 1, 20);
        UILBLtime.pivot = UIWidget.Pivot.Left;
        UILBLtime.transform.localPosition = new Vector3(-29, -4);
       

        dictLblTime.Add(bossid, UILBLtime);


        // Only type 3 bosses get a focus mark, a health bar, a state sprite and a percent label.
        // The dictionaries for those widgets hold no entries for other types.
        if (JsonUtil.getInt(info, "type") == 3)
        {
            UISprite spritename = UICreate.createUISprite(img.gameObject, "ygz", 41, -33, null, MyUISettings.atlas);
            spritename.depth = 12;

            spritename.gameObject.SetActive(false);
            dictFocus.Add(JsonUtil.getString(info, "bossID"), spritename);
            UISprite UISPbloodBG = UICreate.createUISprite(img.gameObject, "jinducao", 45, -35, null, MyUISettings.atlas);
            UISPbloodBG.depth = 5;
            UISPbloodBG.SetDimensions(177, 26);
            // Left pivot at x = -85, so scaling x in refreshInfo shrinks the bar toward its left
            // end.
            dictBlood[bossid] = UICreate.createUISprite(UISPbloodBG.gameObject, "jindutiao2", 0, 0, null, MyUISettings.atlas);
            dictBlood[bossid].pivot = UIWidget.Pivot.Left;
            dictBlood[bossid].SetDimensions(171, 18);
            dictBlood[bossid].depth = 6;
            dictBlood[bossid].transform.localPosition = new Vector3(-85, 0, 0);
            dictBossState[bossid] = UICreate.createUISprite(UISPbloodBG.gameObject, "d_txt_1", -1, 29, null, atlas);
            dictBossState[bossid].depth = 5;
            dictBloodNum[bossid] = UICreate.createLabelType(UISPbloodBG.gameObject, "100%", 101016, 0, 0, 1, 1, 20);
            dictBloodNum[bossid].depth = 7;
            dictBloodNum[bossid].effectStyle = UILabel.Effect.Outline;
            dictBloodNum[bossid].effectColor = new Color32(130, 70, 10, 255);
            dictBloodNum[bossid].effectDistance = new Vector2(1, 1);

        }
    }

    /// <summary>
    /// Updates every time label from dictTimeRefresh. A label is cleared when the stored tick is
    /// not ahead of now. For example, a difference of 90500 gives leftTime 90, because integer
    /// division truncates.
    /// </summary>
    void onCountDown()
    {
        System.Collections.IDictionaryEnumerator iter = dictLblTime.GetEnumerator();
        while (iter.MoveNext())
        {
            long leftTime = (dictTimeRefresh[iter.Key.ToString()] - TimeUtil.getNowTick()) / 1000;
            if (leftTime <= 0)
            {
                (iter.Value as UILabel).text = "";
            }
            else
            {
                // The first two entries of the layer get the 115102 prefix on their countdown. The
                // layer must therefore have at least two entries.
                if (iter.Key.ToString() == JsonUtil.getString(listMonster[0] as Dictionary<string, object>,"bossID") ||
                    iter.Key.ToString() == JsonUtil.getString(listMonster[1] as Dictionary<string, object>, "bossID"))
                {
                    (iter.Value as UILabel).text = LanUtil.getValue(115102) + DateUtil.MsToStr((int)leftTime);
                }
                else
                {
                    (iter.Value as UILabel).text = DateUtil.MsToStr((int)leftTime);
                }
                
                // A boss that is still counting down has its health bar hidden. refreshInfo shows
                // the bar again only once the label is empty.
                if (dictBlood.ContainsKey(iter.Key.ToString()))
                    dictBlood[iter.Key.ToString()].transform.parent.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Finds the listMonster entry with this bossID and greys the button at the same index, since
    /// lsImageBtns is built in listMonster order.
    /// </summary>
    void setImageGray(long id, bool isGray)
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
    /// Applies a server reply. Only type 5 replies are used, and only the items whose entry matches
    /// the active layer's entryid.
    /// </summary>
    internal override void refreshInfo(msg.BossList bl)
    {
        bossDataList = bl;
        if (bl.type == 5)
        {
            string id = "";
            // The path uses the layer key, taken from the selected button's name, to find that
            // layer's entry id.
            int entryid =JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("ObtainTreasure"), "lingshoulLayer." + selectLayer.name + ".entryid");
            List<msg.BossItem> bossitemlist = new List<msg.BossItem>();
            for(int i = 0; i< bl.bossList.Count;i++)
            {
                if(bl.bossList[i].entry == entryid)
                {
                    bossitemlist.Add(bl.bossList[i]);
                }
            }

            for (int i = 0; i < bossitemlist.Count; i++)
            {
                // occ is matched against bossID everywhere in this class. Each boss item kept by
                // the filter must have a dictFocus entry, so it must be a type 3 boss in the
                // current list.
                id = ((long)bossitemlist[i].occ) + "";
                // The indexer adds the bossID if it is missing, so a reply can introduce respawn
                // times for ids without a prebuilt entry.
                dictTimeRefresh[id] = (long)bossitemlist[i].reliveTm;
                
                dictFocus[id].gameObject.SetActive(bossitemlist[i].focus != 0);
               
                // Greys the button while the boss has no health left.
                setImageGray((long)bossitemlist[i].occ, bossitemlist[i].hp <= 0);
                
                if(dictBlood.ContainsKey(id))
                {
                    // The bar stays hidden while a countdown is showing, because onCountDown hides
                    // it each second in that case.
                    if ((dictLblTime.ContainsKey(id) && !string.IsNullOrEmpty(dictLblTime[id].text))
                        || bossitemlist[i].hp == 0)
                    {
                        dictBlood[id].transform.parent.gameObject.SetActive(false);
                    }
                    else
                    {
                        // A boss at full health shows d_txt_2 with its pulse stopped and its scale
                        // reset to one. A damaged boss shows d_txt_1 and starts a looping
                        // ping-pong pulse to 1.2 scale, only if lsItweening does not already list
                        // it.
                        dictBossState[id].spriteName = bossitemlist[i].hp == bossitemlist[i].maxHp ? "d_txt_2" : "d_txt_1";
                        if (bossitemlist[i].hp == bossitemlist[i].maxHp)
                        {
                            iTween.Stop(dictBossState[id].gameObject);
                            if(lsItweening.Contains(id)){
                                lsItweening.Remove(id);
                            }
                            dictBossState[id].transform.localScale = Vector3.one;
                        }
                        else if (!lsItweening.Contains(id))
                        {
                            lsItweening.Add(id);
                            iTween.ScaleTo(dictBossState[id].gameObject, iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1.2f), "time", 0.1f, "delay", 0.01f, "loopType", "pingPong"));
                        }
                       

                        dictBlood[id].transform.parent.gameObject.SetActive(true);

                        // Skipping maxHp 0 avoids a division by zero. For example, a ratio of 0.25
                        // displays as "25.00%" because the percent format multiplies by 100, and
                        // the bar is scaled to a quarter width.
                        if (bossitemlist[i].maxHp > 0)
                        {

                            double num = bossitemlist[i].hp / bossitemlist[i].maxHp;
                            dictBloodNum[id].text = string.Format("{0:0.00%}", num);
                            dictBlood[id].transform.localScale = new Vector3((float)num, 1, 1);
                        }
                    }
                   
                }
            }
            // Must run before the two lines that read mLingShouExtra, because it loads that field
            // for the selected boss's map.
            updateNumLeft();
            ObtainTreasureManager.getinstance().setObtainLingShouTimes((int)bossDataList.bossTimes);
            // Runs after the loop, so for the first two entries these times replace any reliveTm
            // that the loop wrote.
            dictTimeRefresh[JsonUtil.getString(listMonster[0] as Dictionary<string, object>, "bossID")] = (long)mLingShouExtra.bigTm;
            dictTimeRefresh[JsonUtil.getString(listMonster[1] as Dictionary<string, object>, "bossID")] = (long)mLingShouExtra.eliteTm;
        }
    }

    /// <summary>
    /// Fills the count labels for the selected entry's type, once a reply exists. Type 1 shows
    /// bigNum plus bigTimes/bigTotal, type 2 shows eliteNum with no crystal text, and other types
    /// hide lblLeft and show bossTimes/bossTotal. A remaining count of 0 is wrapped in an NGUI
    /// colour tag.
    /// </summary>
    public  void updateNumLeft()
    {
        if (bossDataList != null)
        {
            List<object> lsPos = selectInfo["bossPos"] as List<object>;
            mLingShouExtra = GetLingShouExtrabyid(int.Parse(lsPos[0].ToString()));
            if (JsonUtil.getInt(selectInfo, "type") == 1)
            {
                lblLeft.gameObject.SetActive(true);
                lblLeft.text = string.Format(LanUtil.getValue(115100), mLingShouExtra.bigNum);
                lblCrystalNum.text = string.Format(LanUtil.getValue(115101), (bossDataList.lingShou.bigTimes>0? bossDataList.lingShou.bigTimes.ToString():"[ff1400]0[-]"), bossDataList.lingShou.bigTotal);
            }
            else if (JsonUtil.getInt(selectInfo, "type") == 2)
            {
                lblLeft.gameObject.SetActive(true);
                lblLeft.text = string.Format(LanUtil.getValue(115105), mLingShouExtra.eliteNum);
                lblCrystalNum.text = "";
            }
            else
            {
                lblLeft.gameObject.SetActive(false);
                lblCrystalNum.text = string.Format(LanUtil.getValue(115106), bossDataList.bossTimes>0? bossDataList.bossTimes.ToString():"[ff1400]0[-]", bossDataList.bossTotal);
            }
        }
    }
    /// <summary>
    /// Returns the lingShou extra record whose entry matches the map's entry id. If none matches,
    /// it returns a new default record, so callers never get null.
    /// </summary>
    msg.LingShouExtra GetLingShouExtrabyid(int mapid)
    {
        uint _entryid;
        _entryid =(uint) MapUtil.getEntryId(mapid);
    
        msg.LingShouExtra f = new msg.LingShouExtra();
        for (int i = 0; i < bossDataList.lingShou.lingshou.Count; i++)
        {
            if (bossDataList.lingShou.lingshou[i].entry == _entryid)
            {
                f = bossDataList.lingShou.lingshou[i];
                break;
            }
        }
        return f;
    }

    /// <summary>
    /// Selects the clicked boss button. Calls that arrive within 0.5 seconds of the last accepted
    /// one are ignored.
    /// </summary>
    void onTabChange(GameObject go)
    {
        if(!iscanattack){
            return;
        }
        
        iscanattack = false;
        Invoke("Gettime",0.5f);
        // The row index comes from the name of the first UISprite under the button. A button with
        // no sprite leaves the selection unchanged.
        UISprite sprite = go.GetComponentInChildren<UISprite>();

        if (sprite != null)
        {
            curSelectIndex = int.Parse(sprite.name);
            for (var i = 0; i < lsImageBtns.Count; i++)
            {
                if (i == curSelectIndex)
                {
                    lsImageBtns[i].transform.Find("btnImageBg").GetComponent<UISprite>().spriteName ="board4_2";
                }
                else
                {
                    lsImageBtns[i].transform.Find("btnImageBg").GetComponent<UISprite>().spriteName = "board4_1";
                }
            }
            setSelectInfo(curSelectIndex);
            // The selection frame is created once and then moved under the chosen button. Its
            // local position and scale are reset after reparenting, because changing
            // transform.parent keeps the world transform.
            if (spTabSelect == null)
            {
                spTabSelect = UICreate.createUISprite(this.gameObject, "frame_xuanzhong", -25, 0, null, null);
                spTabSelect.depth = 10;
            }
            spTabSelect.SetDimensions(336, 115);
            spTabSelect.transform.parent = lsImageBtns[curSelectIndex].transform;
            spTabSelect.transform.localPosition = new Vector3(-25, 0);
            spTabSelect.transform.localScale = Vector3.one;
            updateInfo();
        }

    }

    /// <summary>
    /// Stores the entry at index and publishes its bossID to ObtainTreasureManager. The bossID must
    /// parse as an int.
    /// </summary>
    void setSelectInfo(int index)
    {
        selectInfo = listMonster[index] as Dictionary<string, object>;
        ObtainTreasureManager.getinstance().curSelectBossID = int.Parse(selectInfo["bossID"].ToString());
    }

    /// <summary>
    /// Type 3 entries use the tabbed boss view and all other types use the guard view. Both paths
    /// then refresh the count labels.
    /// </summary>
    void updateInfo()
    {

        if (JsonUtil.getInt(selectInfo, "type") == 3)
        {
            updateBoss();
        }
        else
        {
            updateGuard();
        }
        
        updateNumLeft();
    }

    /// <summary>
    /// Guard view: the right tabs, rewards and kill log are hidden, and only the model group shows,
    /// without the attribute grid.
    /// </summary>
    void updateGuard()
    {
        setTabRight(false);
        objDrops.gameObject.SetActive(false);
        objMonster.gameObject.SetActive(true);
        objKillLog.gameObject.SetActive(false);
        spAttr.SetActive(false);
        updateBossModel();
    }

    /// <summary>
    /// Boss view: only the group for rightTabIndex is shown, with 0 for rewards, 1 for the model
    /// and 2 for the kill log. Any other index hides all three groups.
    /// </summary>
    void updateBoss()
    {
        setTabRight(true);
        objDrops.gameObject.SetActive(rightTabIndex == 0);
        title1.gameObject.SetActive(rightTabIndex == 0);
        objMonster.gameObject.SetActive(rightTabIndex == 1);
        objKillLog.gameObject.SetActive(rightTabIndex == 2);
        spAttr.SetActive(true);
        if (rightTabIndex == 0)
        {
            updateItems();
            // The checkbox follows the latest reply. It reads unchecked until the first reply
            // arrives or when the boss is not in the reply.
            UIcheckBox.isChecked = isFocus(JsonUtil.getInt64(selectInfo, "bossID"));
        }
        else if (rightTabIndex == 1)
        {
            updateBossModel();
        }
        else if (rightTabIndex == 2)
        {
            msg.BossItem bossItems = GetSinglebossdata(JsonUtil.getInt64(selectInfo, "bossID"));
            if (bossItems != null)
            {
                // When the boss is missing from the reply, the kill log list is not rebuilt and
                // its previous content stays.
                updateKillLogList(bossItems.kill);
            }
        }
     
    }
    /// <summary>
    /// Linear search of the latest reply by occ. It returns false before any reply or when the id
    /// is absent.
    /// </summary>
    bool isFocus(long key)
    {
        if (bossDataList != null)
        {
            for (int i = 0; i < bossDataList.bossList.Count; i++)
            {
                if ((long)bossDataList.bossList[i].occ == key)
                {
                    return bossDataList.bossList[i].focus != 0;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Same search as isFocus, returning the whole item, or null before any reply or when the id is
    /// absent.
    /// </summary>
    msg.BossItem GetSinglebossdata(long key)
    {
        if (bossDataList != null)
        {
            for (int i = 0; i < bossDataList.bossList.Count; i++)
            {
                if ((long)bossDataList.bossList[i].occ == key)
                {
                    return bossDataList.bossList[i];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Loads the model from the robot config, using the npc path for type 1 and the monster path
    /// for other types. The model is placed by posUIShow [x, y, z] and scaled uniformly by
    /// bossScale.
    /// </summary>
    void updateBossModel()
    {
        selectRobot = robot[JsonUtil.getString(selectInfo, "bossID")] as Dictionary<string, object>;
        modelMonster.ChangeModel(UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), JsonUtil.getInt(selectInfo, "type") == 1 ? "npc" : "monster"), false);
        List<object> loc = selectInfo["posUIShow"] as List<object>;
        modelMonster.SetLocation(int.Parse(loc[0].ToString()), int.Parse(loc[1].ToString()), int.Parse(loc[2].ToString()));
        modelMonster.transform.localScale = Vector3.one * JsonUtil.getFloat(selectInfo, "bossScale");
        if (selectInfo.ContainsKey("titleImage"))
        {
            // The title shows only when the entry has titleImage. The value "lssw" selects text
            // 310621, and any other value selects 310620.
            shenMi.text = JsonUtil.getString(selectInfo, "titleImage") == "lssw" ? LanUtil.getValue(310621) : LanUtil.getValue(310620);
            imgTitle.gameObject.SetActive(true);
        }
        else
        {
            imgTitle.gameObject.SetActive(false);
        }
        
        // Fills the five attribute labels from the robot config through the two GameCopyConst
        // tables, so each table needs at least five entries.
        for (int i = 0; i < lsLblMonsterAttr.Count; i++)
        {
            lsLblMonsterAttr[i].text = string.Format(LanUtil.getValue(GameCopyConst.FAYIN_TOWER_MONSTER_ATTR_STR[i]), JsonUtil.getString(selectRobot, GameCopyConst.FAYIN_TOWER_MONSTER_ATTR[i]));
        }

        lblTip.text = JsonUtil.getString(selectInfo, "tipText");
    }

    /// <summary>
    /// Shows or hides all four right tabs, their icons, their labels and the rewards title
    /// together.
    /// </summary>
    void setTabRight(bool b)
    {
        for (int i = 0; i < lsTabRight.Count; i++)
        {
            lsTabRight[i].gameObject.SetActive(b);
            lsTabRight1[i].gameObject.SetActive(b);
            lsTabRight1lab[i].gameObject.SetActive(b);
        }
        title1.gameObject.SetActive(b);
    }

    /// <summary>
    /// Rebuilds the kill log from scratch: one row per kill, 25 units apart (y 0, -25, -50 and so
    /// on), each showing the time as HH:mm:ss and the killer's name. An empty or null list shows
    /// the placeholder label instead.
    /// </summary>
    void updateKillLogList(List<msg.KillItem> lsKill)
    {
        for (int i = 0; i < objKillLogList.transform.childCount; i++)
        {
            GameObject go = objKillLogList.transform.GetChild(i).gameObject;
            GameObject.Destroy(go);
        }
        if (lsKill != null && lsKill.Count > 0)
        {
            lblNoKillLog.gameObject.SetActive(false);
            for (int i = 0; i < lsKill.Count; i++)
            {
                UILabel label = UICreate.createLabelType(objKillLogList, string.Format(LanUtil.getValue(115023), TimeUtil.getNow(long.Parse(lsKill[i].time.ToString())).ToString("HH:mm:ss"), lsKill[i].name), 101, 0, 0, 1, 1, 20);
                label.pivot = UIWidget.Pivot.Left;
                label.transform.localPosition = new Vector3(-129, -25 * i);
                label.depth = 2;
            }
        }
        else
        {
            lblNoKillLog.gameObject.SetActive(true);
        }
    }
    
    /// <summary>
    /// Rebuilds the reward grid from the parallel lists itemID, flag, itemCount and effect in
    /// selectInfo. flag may be null, but itemCount must have an entry for each item and effect must
    /// have at least two entries.
    /// </summary>
    void updateItems()
    {
        List<object> itemID = selectInfo["itemID"] as List<object>;
        List<object> flag = selectInfo["flag"] as List<object>;
        List<object> count = selectInfo["itemCount"] as List<object>;
        List<object> effect = selectInfo["effect"] as List<object>;
        
        // Old tags and item cells are destroyed before the new ones are built, so rewards from the
        // previous selection do not stay in the grid.
        for (int i = 0; i < lsSpFlag.Count; i++)
        {
            UISprite sp = lsSpFlag[i];
            GameObject.DestroyObject(sp.gameObject);
        }
        lsSpFlag.Clear();
        string str = "";
        for (int i = 0; i < objItems.transform.childCount; i++)
        {
            Destroy(objItems.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < itemID.Count; i++)
        {
            // A count of "0" shows a single space, which hides the number. Other counts go through
            // NumberUtil.FormatCount.
            if (count[i].ToString() != "0")
            {
                str = NumberUtil.FormatCount(long.Parse(count[i].ToString()));
            }
            else
            {
                str = " ";
            }

            // IDs above 100000000 become pack item cells with an effect and an optional tag. Other
            // IDs become BeastItemIcon cells. Both use a four-column grid 90 units apart: for
            // example, i = 5 lands at (90, -82).
            if(long.Parse(itemID[i].ToString()) > 100000000)
            {
                ToolImage item = UICreate.create<ToolImage>(objItems, 0, 0, 0);

                item.Value = MoreUtil.PackVo(itemID[i].ToString());
                item.isCountLabelShow = false;
                item.cellType = PackConfig.cellClickType.DEFAULT;
                item.setPackImageDepth(2);
                item.name = "item" + i;
                item.setLocation(i % 4 * 90, 8 - Mathf.FloorToInt(i / 4) * 90, 0);
                item.setCountByText(str);
                // Every item uses effect[1], whatever its index. SetQueue adjusts the effect once
                // it has loaded.
                UIEffect itemEffet = UICreate.createEffect(item.gameObject, UrlManager.ModelPath(effect[1].ToString(),"effects/mainUI"), 0, 0, -500, (go) =>
                                {
                                    SetQueue(go);
                                }, true);
                if (flag != null && flag[i].ToString() != "0")
                {
                    string str1 = "";
                    string str2 = "";
                    // Flag "1" uses sprite tab_bq1 with text 310622. Any other non-zero flag uses
                    // tab_bq3 with text 310611.
                    if (flag[i].ToString() == "1")
                    {
                        str2 = "tab_bq1";
                        str1 = LanUtil.getValue(310622);
                    }
                    else
                    {
                        str2 = "tab_bq3";
                        str1 = LanUtil.getValue(310611);
                    }
                    UISprite sptag = UICreate.createUISprite(item.gameObject, str2, -15, 15, null, null);
                    sptag.transform.localEulerAngles = new Vector3(0, 0, 90);
                    sptag.SetDimensions(72, 70);
                    UILabel lbltag = UICreate.createLabel(sptag.gameObject, LanUtil.getValue(str1), 0, 0, 100, 30, 20);
                    lbltag.effectStyle = UILabel.Effect.None;
                    lbltag.effectDistance.Set(0.05f, 0.05f);
                    lbltag.transform.eulerAngles = new Vector3(0, 0, 45);
                    lbltag.transform.localPosition = new Vector2(-2, 25);
                    lbltag.depth = sptag.depth + 1;
                    lbltag.fontSize = 22;
                    lsSpFlag.Add(sptag);
                    lsSpFlag[lsSpFlag.Count - 1].depth = 5;
                }
            }
            else{
                BeastItemIcon bic = UICreate.create<BeastItemIcon>(objItems, i % 4 * 90, 8 - Mathf.FloorToInt(i / 4) * 90, 0);
                bic.Init(itemID[i].ToString(), 8, 84, 84, 0, 0, 1, -1, -1, "", null);
            }
        }
    }

    /// <summary>
    /// Sets render queue 3450 on the loaded effect so it draws in a fixed order relative to the
    /// item cell.
    /// </summary>
    private void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3450);
    }
}
