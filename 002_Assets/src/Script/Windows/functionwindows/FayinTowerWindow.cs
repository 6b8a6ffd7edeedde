/*
 * Builds and runs a tower challenge window. It loads two UI atlases, builds a scrollable tower
 * image with eight clickable floor labels on the left and a drops/monster panel on the right, then
 * sends "sFayinTowerInfo". rUpdateTower splits the opened layer into a floor inside an eight-floor
 * segment (curSelectLevel) and a segment index (muti). Together these index the flat lsLevelInfo
 * list as curSelectLevel + muti * 8 - 1. Floor clicks, the two tab sprites and the start button
 * all read and change this shared selection. updateInfo then redraws the right panel from it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class FayinTowerWindow : Window
{
    UIAtlas gamecopyAtlas;
    UIAtlas fayinAtlas;
    Image imgTower;
    GameObject objTower;
    GameObject objDrops;
    GameObject objMonster;
    Dictionary<string, object> data;
    /// <summary>
    /// One config dictionary per layer across all segments, so layer N is at index N - 1.
    /// </summary>
    List<object> lsLevelInfo;
    Dictionary<string, object> robot;
    UIWidget spRewards;
    UIWidget spNext;
    UILabel lblCurLevel;
    UILabel lblNextLevel;
    RotationModel modelMonster;
    Dictionary<string, object> selectInfo;

    UILabel lblTowerName;
    /// <summary>
    /// Local y of each of the eight floor labels, in floor order. The arrow and the floor effects
    /// are placed from these values.
    /// </summary>
    List<float> lsLblY;
    UISprite spArrow;
    /// <summary>
    /// Maps floor 1..8 to its current effect, or to null when that floor shows none.
    /// </summary>
    Dictionary<int, UIEffect> dictFloorEff;

    int curSelectLevel = 1;//当前选中层
    int curOpenLevel = 1;//开启层
    /// <summary>
    /// Zero-based segment index. With eight floors per segment, layer 11 gives muti 1.
    /// </summary>
    int muti = 0;//当前选中层数值化

    UILabel lblNextTip;
    List<UILabel> lsLblMonsterAttr;

    Dictionary<string, object> selectRobot;
    Button btnFaYinTowerStart;
    /// <summary>
    /// Optional list of scene groups from which the start button refuses to enter.
    /// </summary>
    List<object> lsCantEnter;

    UISprite zx;
    UISprite mt;
    UILabel zxName;
    UILabel mtName;

    /// <summary>
    /// True while the drops tab is shown, false while the monster tab is shown.
    /// </summary>
    bool isDrops = true;
    
    protected override void OnStart()
    {
        this.setSize(1000, 520);

        // The indexers throw if "fayinTower" or "list" is absent. "cantEnter" is optional, which
        // is why it is checked with ContainsKey.
        data = (ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>)["fayinTower"] as Dictionary<string, object>;
        lsLevelInfo = data["list"] as List<object>;
        if (data.ContainsKey("cantEnter"))
        {
            lsCantEnter = data["cantEnter"] as List<object>;
        }
        robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;

        // Both atlas loads report to loadAtlas, so the two loads may finish in either order.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?",""), this.loadAtlas,null,null,null, 2);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fayin", "").Replace("?", ""), this.loadAtlas, null, null, null, 2);
        // The mediator registered here is removed by its name in destroy.
        AppFacade.getInstance().RegisterMediator(new FayinTowerMediator(this));
    }

    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().RemoveMediator("FayinTowerMediator");
    }

    void loadAtlas(LoadParam param)
    {
        if (param.uiatlas.name == "gameCopy")
        {
            gamecopyAtlas = param.uiatlas;
        }
        else if (param.uiatlas.name == "fayin")
        {
            fayinAtlas = param.uiatlas;
        }
        // The UI is built only after both atlases have arrived, because the arrows, tab sprites
        // and next-floor sprites come from them.
        if (gamecopyAtlas != null && fayinAtlas != null)
        {
            initUI();
        }
    }
    /*发音塔UI组装*/
    void initUI()
    {
        #region Backsound&Line
        UISprite bg = UICreate.createUISprite(this.gameObject, "board2", 496, -270, null, null);
        bg.SetDimensions(964, 486);
        setBglistbgActive(false);
        UISprite leftLine = UICreate.createUISprite(bg.gameObject, "window_jiange", 92, 0, null, null);
        leftLine.transform.localRotation = Quaternion.Euler(0, 180, 0);
        leftLine.SetDimensions(40, 486);
        leftLine.depth = bg.depth + 1;
        #endregion
        #region Left Fayin Tower
        objTower = GameCopyUtil.initDragPanel(this.gameObject.transform, "", 550, 480, getParentDepth(), true);
        objTower.transform.localPosition = new Vector3(284, -120);
        imgTower = UICreate.createImage(objTower.gameObject, UrlManager.GetImagesPath("bg/fayinta_ta.png"), 0, -1076, 448, 1354);
        imgTower.depth = 1;
        // Must run after imgTower and objTower exist, since each label is parented to the image
        // and bound to the tower's scroll view.
        createFloorLabel();
        UISprite towerTittle = UICreate.createUISprite(this.gameObject, "Map_tittle", 286, -52, null, null);
        towerTittle.depth = 3;
        towerTittle.SetDimensions(208, 44);
        lblTowerName = UICreate.createLabelType(towerTittle.gameObject, "", 124, 0, -2,1,1,24);
        // The title gets its own panel at a higher depth, so the name draws above the scrolling
        // tower.
        UIPanel towerNameUIPanel = towerTittle.gameObject.AddComponent<UIPanel>();
        towerNameUIPanel.depth = getParentDepth() + 4;

        // The arrow is a child of the tower image, so it scrolls with the floors. Its two "xz"
        // sprites sit about 193 units left and right of it, and the right one is rotated 180° to
        // mirror the left.
        spArrow = UICreate.createUISprite(imgTower.gameObject, "", 0, 0, null, null);
        spArrow.depth = 4;
        spArrow.name = "spArrow";

        UISprite left = UICreate.createUISprite(spArrow.gameObject, "xz", -194, 0, null, gamecopyAtlas);
        left.depth = 5;
        UISprite right = UICreate.createUISprite(spArrow.gameObject, "xz", 0, 0, null, gamecopyAtlas);
        right.depth = 5;
        right.transform.localPosition = new Vector3(0 + 192, spArrow.transform.localPosition.y);
        right.transform.Rotate(new Vector3(0, 0, -180));
        #endregion

        #region Right Drop And Monster
        UISprite line_1 = UICreate.createUISprite(this.gameObject, "toolBG_Q_icon", 932, -150, null, null);
        line_1.depth = 0;
        UISprite line_2 = UICreate.createUISprite(this.gameObject, "toolBG_Q_icon", 932, -260, null, null);
        line_2.depth = 0;

        zx = UICreate.createUISprite(this.gameObject, "d-zx", 932, -150,onChangeInfo,gamecopyAtlas);
        zx.depth = 1;
        zxName = UICreate.createLabelType(zx.gameObject, LanUtil.getValue(310424), 136, 0,-40);
        mt = UICreate.createUISprite(this.gameObject, "d-mt_1", 932, -260, onChangeInfo,gamecopyAtlas);
        mt.depth = 1;
        mtName = UICreate.createLabelType(mt.gameObject, LanUtil.getValue(310425), 123, 0,-40);

        objDrops = createObj("objDrops", new Vector3(434, -305), this.gameObject.transform);

        UISprite spDic = UICreate.createUISprite(objDrops, "board2", 0, 0, null, MyUISettings.atlas4);
        spDic.depth = 2;
        spDic.SetDimensions(216, 50);
        spDic.transform.localPosition = new Vector3(340, 182);
        // Holder for the current layer's reward icons, which updateCurLevelReward lays out as a
        // grid.
        spRewards = UICreate.createGameObject(spDic.gameObject, 0, -100, 0).gameObject.AddComponent<UIWidget>();
        spRewards.SetDimensions(330, 144);
        lblCurLevel = UICreate.createLabelType(spDic.gameObject, "", 124022, 0,0);
        lblCurLevel.pivot = UIWidget.Pivot.Center;
        lblCurLevel.transform.localPosition = new Vector3(0,0,0);

        // This first spNext widget holds the lock tip label. The field is reassigned further down
        // to the widget under spNext_Dic, and that later widget is the one updateNextLevelReward
        // fills with sprites.
        spNext = UICreate.createGameObject(objDrops.gameObject, 340, -60, 0).gameObject.AddComponent<UIWidget>();
        spNext.name = "suo";
        spNext.SetDimensions(330, 50);
        UISprite line_3 = UICreate.createUISprite(spNext.gameObject, "Line3", 130, 0, null, null);
        line_3.transform.localRotation = Quaternion.Euler(0, 180, 0);
        line_3.transform.localPosition = new Vector3(130, 0, 0);
        line_3.SetDimensions(86, 14);
        UISprite line_4 = UICreate.createUISprite(spNext.gameObject, "Line3", -130, 0, null, null);
        lblNextTip = UICreate.createLabelType(spNext.gameObject, "", 127022, 0, 0);
        lblNextTip.pivot = UIWidget.Pivot.Center;
        lblNextTip.transform.localPosition = new Vector3(0, 0, 0);
        lblNextTip.spacingY = 6;

        UISprite spNext_Dic = UICreate.createUISprite(objDrops, "board2", 250, -10, null, MyUISettings.atlas4);
        spNext_Dic.depth = 2;
        spNext_Dic.SetDimensions(216, 50);
        spNext_Dic.transform.localPosition = new Vector3(340, -8);
        lblNextLevel = UICreate.createLabelType(spNext_Dic.gameObject, "", 124022, 0,0);
        spNext = UICreate.createGameObject(spNext_Dic.gameObject, 0, -110, 0).gameObject.AddComponent<UIWidget>();
        spNext.SetDimensions(330, 180);

        // Layer 1 is selected at first so the monster model can load before any progress data
        // arrives.
        selectInfo = lsLevelInfo[curSelectLevel - 1] as Dictionary<string, object>;

        objMonster = createObj("objMonster", new Vector3(434, -243), this.gameObject.transform);
        SimpleBg modelBg = UICreate.createSimpleBg(objMonster, UrlManager.GetImagesPath("bg/bgdb_3.png"), 307, -136, 0, 0, 0);
        modelBg.setSize(284, 70);
        UICreate.createSimpleBg(objMonster, UrlManager.GetImagesPath("bg/bgdb_4.png"), 300, 0, 350, 218, 0);
        modelMonster = UICreate.createRotationModel(objMonster, UrlManager.ModelPath(JsonUtil.getString(robot[JsonUtil.getString(selectInfo, "bossID")], "jid"), "monster"), 0, 0, 0, null);
        modelMonster.SetLocation(270f, -224, -150f);
        modelMonster.setColliderCenter(27, 130, 0);
        modelMonster.setColliderSize(360, 340, 0);
        modelMonster.transform.localScale = Vector3.one * JsonUtil.getFloat(selectInfo, "bossScale");

        UIWidget spDetail = UICreate.createGameObject(objMonster, 0 + 750 - 168, -300 - 100 - 68, 0).AddComponent<UIWidget>();
        spDetail.SetDimensions(370, 100);
        spDetail.depth = 2;
        spDetail.transform.localPosition = new Vector3(170 + 25 + 145, -220, -250);
        lsLblMonsterAttr = new List<UILabel>();
        // Five attribute labels in two columns. x is 175 * (j % 2 - 1), so even j sits at -175 and
        // odd j at 0. y is 22 - (j / 2) * 25, giving rows at 22, -3 and -28, with j = 4 alone in
        // the last row.
        for (int j = 0; j < 5; j++)
        {
            lsLblMonsterAttr.Add(UICreate.createLabelType(spDetail.gameObject,"", 101,0,0));
            lsLblMonsterAttr[j].pivot = UIWidget.Pivot.Left;
            lsLblMonsterAttr[j].transform.localPosition = new Vector3(175 * (j % 2 - 1), 50 / 2 - 3 - Mathf.FloorToInt(j / 2) * (25) , -250);
            lsLblMonsterAttr[j].depth = 3;
        }
        #endregion

        #region Bottom
        UILabel lblTip = UICreate.createLabelType(this.gameObject, data["tipText"].ToString(), 124, 272, -552, 1,1,22);
        lblTip.effectStyle = UILabel.Effect.None;
        lblTip.effectColor = new Color(50f / 255, 50f / 255, 50f / 255);
        btnFaYinTowerStart =UICreate.createButton(this.gameObject, LanUtil.getValue(115056), 903, -554, 154, 56, 28);
        btnFaYinTowerStart.name = "btnFaYinTowerStart";
        btnFaYinTowerStart.styleName = "ButtonOrange";
        btnFaYinTowerStart.onClick = onButton;
        btnFaYinTowerStart.effectStyle(UILabel.Effect.Outline, new Color(50f / 255, 50f / 255, 50f / 255, 1));
        #endregion
        dictFloorEff = new Dictionary<int, UIEffect>();
        // initUI ends by asking for tower progress. rUpdateTower relies on the labels, arrow,
        // tower image and button built above.
        AppFacade.getInstance().SendNotification("sFayinTowerInfo");
    }

    internal void rUpdateTower(FayinTowerCopyInfo info)
    {
        curOpenLevel = info.layer;
        // Worked example: layer 11 gives curSelectLevel (10 % 8) + 1 = 3. (11 - 1) / 8 is integer
        // division, so muti = 1.
        curSelectLevel = (info.layer - 1) % 8 + 1;
        muti =Mathf.FloorToInt((curOpenLevel - 1) / 8);
        // towerName holds one name per segment and is indexed by muti.
        lblTowerName.text = (data["towerName"] as List<object>)[muti].ToString();
        selectInfo = lsLevelInfo[curOpenLevel - 1] as Dictionary<string, object>;
        updateInfo();
        
        // On the first floor of a segment, the image tweens to y 312 over 2.6 s, and iTween calls
        // onFinish by name when it ends. Otherwise the image jumps straight into place. For floor
        // 5 that is 78 - 130 * 2 = -182, and onFinish runs at once.
        if (curSelectLevel == 1)
        {
            iTween.MoveTo(imgTower.gameObject, iTween.Hash("y", 312, "loopType", "none", "time", 2.6f, "easeType", iTween.EaseType.easeInOutExpo, "islocal", true, "onCompleteTarget", this.gameObject, "oncomplete", "onFinish"));
        }
        else
        {
            imgTower.gameObject.transform.localPosition = new Vector3(0, curSelectLevel > 2 ? 78 - 130 * (curSelectLevel - 3) : 312);
            onFinish();
        }

        // At the top floor the button is disabled, greyed and relabelled. Otherwise it shows the
        // start text.
        btnFaYinTowerStart.enable = !GameCopyManager.getInstance().isMaxFayinTowerFlor(info.layer);
        btnFaYinTowerStart.SetBtnGray(!btnFaYinTowerStart.enable);
        btnFaYinTowerStart.setText(GameCopyManager.getInstance().isMaxFayinTowerFlor(info.layer) ? LanUtil.getValue(181128) : LanUtil.getValue(115056));
    }

    void onFinish()
    {
        updateFloorEff();
        updateArrow();
    }

    void updateFloorEff()
    {
        // The open floor inside the current segment. Floors above it get the locked effect, the
        // floor itself gets the in-progress effect, and floors below get none.
        int lockLevel = (curOpenLevel - 1) % 8 + 1;
        string effStr = "";
        for (int i = 1; i < 9; i++)
        {
            effStr = "";
            if (i > lockLevel)
            {
                effStr = "fayinta_weijiesuo";
            }
            else if(i == lockLevel)
            {
                effStr = "fayinta_jinxingzhong";
            }
            // The previous effect is destroyed first, so repeated progress updates do not stack
            // effects on a floor.
            if (dictFloorEff.ContainsKey(i) && dictFloorEff[i] != null)
            {
                UnityEngine.Object.Destroy(dictFloorEff[i].gameObject);
            }
            // Effects are placed 65 above floor 1's label and 46 above the other labels, matching
            // the larger first-floor hit area.
            dictFloorEff[i] = string.IsNullOrEmpty(effStr) ? null : UICreate.createEffect(imgTower.gameObject, UrlManager.ModelPath(effStr, "effects/mainUI"), 0, i == 1 ? lsLblY[i - 1] + 65 : lsLblY[i - 1] + 46, 0, LoadFinish);
        }
    }

    void LoadFinish(GameObject go)
    {
        EffectUtil.SetClip(go);
    }
    void onButton(GameObject obj)
    {
        // Entry is refused when the current scene id, integer-divided by 1000, is in cantEnter.
        // For example, scene 12034 is compared as 12.
        if (lsCantEnter != null)
        {
            for (int i = 0; i < lsCantEnter.Count; i++)
            {
                if (int.Parse(lsCantEnter[i].ToString()) == MapConfig.currSceneId / 1000)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
                    return;
                }
            }
        }

        // Only the currently open floor can be challenged. The notification carries 3016000 and
        // 3016000 plus the open layer.
        if (curSelectLevel + muti * 8 == curOpenLevel)
        {
            AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { 3016000, 3016000 + curOpenLevel });
        }
    }

    bool isLock(int level)
    {
        // A floor is locked when its absolute layer passes the opened one. For example, with muti
        // 1 and open layer 11, floor 4 gives 12 > 11, so it is locked.
        return level + muti * 8 > curOpenLevel;
    }

    GameObject createObj(string objName, Vector3 loc, Transform parent)
    {
        // Object initializer that parents, resets the scale of and positions the new GameObject in
        // one expression.
        return new GameObject()
        {
            name = objName,
            transform = { parent = parent, localScale = Vector3.one, localPosition = loc }
        };
    }

    void createFloorLabel()
    {
        UILabel label = null;
        BoxCollider boundsCollider = null;
        lsLblY = new List<float>();
        for (int i = 0; i < 8; i++)
        {
            // Floor 1 sits at y -662. The others follow -429 + 133 * (i - 1) + 4 * (i - 2), so i =
            // 1 gives -433 and i = 2 gives -296.
            label = UICreate.createLabelType(imgTower.gameObject, string.Format(LanUtil.getValue(181129),GameCopyConst.FAYIN_TOWER_FLOOR_LABEL[i]), 10, 0, i == 0 ? -662 : -429 + 133 * (i - 1) + 4 * (i - 2),1,1,20);
            label.depth = 2;
            // The label name holds its zero-based index, which onLevelChange parses back into a
            // floor number.
            label.name = i.ToString();
            // Dragging on a label scrolls the tower instead of swallowing the drag.
            label.gameObject.AddComponent<UIDragScrollView>().scrollView = objTower.GetComponent<UIScrollView>();
            UIPanel panel = label.gameObject.AddComponent<UIPanel>();
            // Each label gets its own panel, starting at render queue 3400 and at depth parent +
            // 3.
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            panel.startingRenderQueue = 3400;
            panel.depth = getParentDepth() + 3;
            UIEventListener.Get(label.gameObject).onClick = onLevelChange;
            boundsCollider = label.gameObject.AddComponent<BoxCollider>();
            // Floor 1 gets a larger hit box (270x140, centred 56 up) than the other floors
            // (198x100, centred 40 up).
            boundsCollider.size = new Vector3(i == 0 ? 270 : 198, i == 0 ? 140 : 100);
            boundsCollider.center = new Vector3(-2 , i == 0 ? 56 : 40);
            lsLblY.Add(label.transform.localPosition.y);
        }
    }

    void onChangeInfo(GameObject go)
    {
        // Only the "d-zx" sprite selects drops. Any other sender switches to the monster view.
        isDrops = go.name == "d-zx";

        if (go.name == "d-zx")
        {
            zx.spriteName = "d-zx";
            mt.spriteName = "d-mt_1";
            UILabelUtil.setLabel(ref zxName, 136, 20);
            UILabelUtil.setLabel(ref mtName, 123, 20);
        }
        else
        {
            zx.spriteName = "d-zx_1";
            mt.spriteName = "d-mt";
            UILabelUtil.setLabel(ref zxName, 123, 20);
            UILabelUtil.setLabel(ref mtName, 136, 20);
        }

        updateInfo();
    }

    void onLevelChange(GameObject go)
    {
        // The label name is 0..7, so adding one gives the floor inside the segment.
        if (!isLock(int.Parse(go.name) + 1))
        {
            curSelectLevel = int.Parse(go.name) + 1;
            updateArrow();
            updateInfo();
            
            // The button is enabled only below the top floor and only when the selected floor is
            // the open one. Earlier floors show a different text.
            btnFaYinTowerStart.enable = !GameCopyManager.getInstance().isMaxFayinTowerFlor(curOpenLevel) && curSelectLevel + muti * 8 == curOpenLevel;
            btnFaYinTowerStart.SetBtnGray(!btnFaYinTowerStart.enable);
            if (!GameCopyManager.getInstance().isMaxFayinTowerFlor(curOpenLevel))
            {
                btnFaYinTowerStart.setText(curSelectLevel + muti * 8 == curOpenLevel ? LanUtil.getValue(115056) : LanUtil.getValue(115059));
            }
        }
        else
        {
            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(181130), GameCopyConst.FAYIN_TOWER_FLOOR_LABEL[int.Parse(go.name) - 1]));
        }
    }

    void updateArrow()
    {
        // The arrow sits 75 above floor 1's label and 42 above the others.
        spArrow.transform.localPosition = new Vector3(0, (curSelectLevel == 1 ? lsLblY[curSelectLevel - 1] + 75 : lsLblY[curSelectLevel - 1] + 42));
    }

    void updateInfo()
    {
        // Worked example: curSelectLevel 3 with muti 1 reads index 10, which is layer 11.
        selectInfo = lsLevelInfo[curSelectLevel + muti * 8 - 1] as Dictionary<string, object>;

        // Exactly one of the two right-hand groups is active, following isDrops.
        objDrops.gameObject.SetActive(isDrops);
        objMonster.gameObject.SetActive(!isDrops);

        if (isDrops)
        {            
            updateCurLevelReward(selectInfo["itemID"] as List<object>, selectInfo["itemIDNum"] as List<object>);
            // "next" is optional. An empty list makes updateNextLevelReward remove every existing
            // sprite.
            updateNextLevelReward(selectInfo.ContainsKey("next") ? selectInfo["next"] as List<object> : new List<object>());

            lblCurLevel.text =LanUtil.getValue(310426)+ GameCopyConst.FAYIN_TOWER_FLOOR_LABEL[curSelectLevel - 1]+LanUtil.getValue(310427);
            lblNextLevel.text = selectInfo["nextLockFloor"].ToString();
            lblNextTip.text = selectInfo["nextLockText"].ToString();
        }
        else
        {
            // bossID keys into the robot config. Its "jid" picks the model path, and its fields
            // supply the attribute values.
            selectRobot = robot[JsonUtil.getString(selectInfo, "bossID")] as Dictionary<string, object>;
            modelMonster.ChangeModel(UrlManager.ModelPath(JsonUtil.getString(selectRobot, "jid"), "monster"), false);
            modelMonster.transform.localScale = Vector3.one * JsonUtil.getFloat(selectInfo, "bossScale");
            List<object> ls = selectInfo["posInfo"] as List<object>;
            // posInfo holds x and y as numbers stored as strings, so they are parsed before
            // placing the model.
            modelMonster.SetLocation(int.Parse(ls[0].ToString()), int.Parse(ls[1].ToString()), -150f);
            for (int i = 0; i < lsLblMonsterAttr.Count; i++)
            {
                // Each label pairs a format string from FAYIN_TOWER_MONSTER_ATTR_STR with the
                // robot field named at the same index in FAYIN_TOWER_MONSTER_ATTR.
                lsLblMonsterAttr[i].text = string.Format(LanUtil.getValue(GameCopyConst.FAYIN_TOWER_MONSTER_ATTR_STR[i]), JsonUtil.getString(selectRobot, GameCopyConst.FAYIN_TOWER_MONSTER_ATTR[i]));
            }
        }
    }

    void updateCurLevelReward(List<object> lsItems, List<object> lsItemsNum)
    {
        ToolImage img;
        // Existing child icons are reused by index and new ones are created only past the current
        // child count, so switching floors does not rebuild the whole grid.
        for (int i = 0; i < lsItems.Count; i++)
        {
            if (i < spRewards.transform.childCount)
            {
                img = spRewards.transform.GetChild(i).gameObject.GetComponent<ToolImage>();
                img.Value = MoreUtil.PackVo(lsItems[i].ToString());
            }
            else
            {
                img = UICreate.create<ToolImage>(spRewards.gameObject, 0, 0, 0);
                img.Value = MoreUtil.PackVo(lsItems[i].ToString());
                img.isCountLabelShow = false;
                img.cellType = PackConfig.cellClickType.DEFAULT;
                img.setPackImageDepth(2);
                img.name = "item" + i;
                // Three columns 93 apart from x -92, with rows 93 apart downward from y 6. For
                // example, i = 4 sits at (1, -87).
                img.setLocation(-92 + i % 3 * 93, 6 - Mathf.FloorToInt(i / 3) * 93, 0);
            }
            img.setCountByText(NumberUtil.FormatCount(int.Parse(lsItemsNum[i].ToString())));
        }
        // Object.Destroy takes effect at the end of the frame, so childCount stays fixed during
        // this loop and the indices stay valid.
        for (int j = lsItems.Count; j < spRewards.transform.childCount; j++)
        {
            UnityEngine.Object.Destroy(spRewards.transform.GetChild(j).gameObject);
        }
    }

    void updateNextLevelReward(List<object> lsItems)
    {
        UISprite sp;
        int half = Mathf.FloorToInt(lsItems.Count / 2);
        // Centres the row in steps of 116. With 4 items, half is 2 and x1 is -177, giving -177,
        // -61, 55 and 171. With 3 items, x1 is -113, giving -113, 3 and 119.
        float x1 = lsItems.Count % 2 == 0 ? (1 - half) * 116 - 61 : 3 - 116 * (half);
        for (int i = 0; i < lsItems.Count; i++)
        {
            if (i < spNext.transform.childCount)
            {
                sp = spNext.transform.GetChild(i).gameObject.GetComponent<UISprite>();
                sp.spriteName = lsItems[i].ToString();

                sp.transform.localPosition = new Vector3(x1 + i * 116, -36);

                // The sprite name doubles as the item id that toViewInfo parses on click.
                sp.name = lsItems[i].ToString();
            }
            else
            {
                sp = UICreate.createUISprite(spNext.gameObject, lsItems[i].ToString(), x1 + i * 116, -36f, null, fayinAtlas);
                sp.depth = 2;
                BoxCollider boundsCollider = sp.gameObject.AddComponent<BoxCollider>();
                boundsCollider.size = new Vector3(sp.width, sp.height);
                UIEventListener.Get(sp.gameObject).onClick = toViewInfo;
            }
        }
        for (int j = lsItems.Count; j < spNext.transform.childCount; j++)
        {
            UnityEngine.Object.Destroy(spNext.transform.GetChild(j).gameObject);
        }
    }

    void toViewInfo(GameObject obj)
    {
        // Every sprite name except "suoyin_suo" is parsed as an item id and opened in the detail
        // view.
        if(obj.name != "suoyin_suo")
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, FayinManager.GetInstance().getToolVOByID(int.Parse(obj.name)));
    }
}
