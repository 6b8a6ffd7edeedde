/*
 * Builds and runs a boss-selection panel. createChildren lays out the labels, backgrounds, a
 * horizontal DragList and the action button. rEnterBossPage then fills them for one floor, using
 * the boss list in InfoVO and the "boss" config. Choosing a boss through rBossData refills the
 * labels, highlights its DragItem, swaps the 3D model cached by id in boss_hs and restarts the
 * per-second countdown; models arrive asynchronously through LoadBoss and OnLoadedBoss. The action
 * button branches on the boss's color value. createChildren must run before rEnterBossPage, and
 * rEnterBossPage before init, rBossData or the click handlers, because those look up the current
 * boss through now_id and proto_boss_list.
 */
using System;
using Proto;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class BossBasePanel : MonoBehaviour, ITabbed
{
    public UILabel my_label;
    
    /// <summary>
    /// Horizontal list of DragItem cells, one per boss on the floor; rEnterBossPage hands it
    /// object_list, and rBossData walks its cells to move the highlight.
    /// </summary>
    public DragList dragList;
    /// <summary>
    /// Upper bound for the paging in callBack; callBack stops requesting pages once currentPage
    /// passes it.
    /// </summary>
    private int totalPages;
    
    private UISprite bottomBg, bottomBg1, rightBg;
    protected Button m_button;
    private UILabel lbl_location, lbl_tip, lbl_boss_level, lbl_boss_need, lbl_boss_time, lbl_time, lbl_shutdown;
    private UIAtlasSimpleBg line, line1, left, title, title2;
    private UISprite back1,back2;
    private int m_id;
    protected List<int> id_list;

    /// <summary>
    /// Parsed "robot" config stored by LoadBoss; GetModelSrc reads it later from OnLoadedBoss, so a
    /// load must start through LoadBoss to have it set.
    /// </summary>
    private object configRoot;
    private ThingData[] thingData;
    private GameObject boss;
    private UILabel nextrewardTimeText;
    private UILabel lbl_need;
    private UILabel lbl_cishu;
    private Hashtable enterdata;
    /// <summary>
    /// Holds the same ProtoBossVO objects as proto_boss_list, in the same order, so an index found
    /// by GetNowIndex in proto_boss_list is valid here too.
    /// </summary>
    public List<object> object_list;
    private List<ProtoBossVO> proto_boss_list;
    private TileList tempTileList;
    /// <summary>
    /// Set as a side effect of GetNowIndex whenever a match is found.
    /// </summary>
    public int now_index;
    /// <summary>
    /// BossSort of the selected boss; it is the key into boss_hs and the value GetNowIndex searches
    /// for.
    /// </summary>
    public long now_id;
    private UILabel noBossTip;
    /// <summary>
    /// Last floor passed to rEnterBossPage; DelaySetAgain reuses it for its retry.
    /// </summary>
    private int floor;

    public bool isInitOver = false;
    private int currentPage = 1;
    /// <summary>
    /// Becomes true after the first model finishes loading; init only touches boss_hs and the
    /// countdown once it is set. Refresh does not reset it.
    /// </summary>
    private bool is_load = false;
    /// <summary>
    /// Guards createChildren so the widgets are built only once, however many times init runs.
    /// </summary>
    private bool is_init = false;

    /// <summary>
    /// On each call this builds the UI if needed. Once a model has loaded, it restarts the
    /// countdown for the current boss, and if the subclass reports a pending refresh it clears the
    /// flag and reloads the floor from getIndex().
    /// </summary>
    public virtual void init()
    {
        if (!is_init)
            createChildren();
        if (is_load)
        {
            GameObject boss = boss_hs[now_id] as GameObject;
            ProtoBossVO vo = object_list[GetNowIndex(now_id)] as ProtoBossVO;

            // Removing the handler first keeps repeated init calls from registering OnSecondTimer
            // twice.
            FrameTimerManager.getTimer("default").remove(OnSecondTimer);
            // Seconds left until the boss appears. For example, time_tick 1000, born_time 300 and
            // cur_tick 1200 give 100.
            int time = InfoVO.Instance.time_tick + vo.born_time - GlobalVar.cur_tick;
            SetCountDown(time, vo.BossId);

            if (getRefresh())
            {
                SetRefresh(false);
                Refresh(getIndex());
            }
        }
    }

    /// <summary>
    /// Creates every widget at fixed local coordinates under this GameObject. Depth values order
    /// the layers: backgrounds use 1–2 and labels, lines and reward icons use 3.
    /// </summary>
    protected virtual void createChildren()
    {
        gameObject.transform.localScale = Vector3.one;

        my_label = UICreate.createLabel(gameObject, "a", 318, -163, 100, 30, 20);
        my_label.name = "a";

        dragList = new DragList(gameObject, new Vector4(0, -194, 183f, 470f), DragList.Horizontal, "dragList");
        dragList.setCell<DragItem>(65, 156, 1, 1, 0, 0);
        dragList.setLocation(90, -56, -1);
        dragList.setBarVisible(false);
        // Uses the owning window's depth so the list draws at the same level as the window.
        dragList.depth = BossMainWindow.depth;

        nextrewardTimeText = UICreate.createNormalLabel(gameObject, "label", 0, 0, 100, 30, 20);
        nextrewardTimeText.name = "nextrewardTimeText";
        nextrewardTimeText.pivot = UIWidget.Pivot.TopLeft;
        nextrewardTimeText.transform.localPosition = new Vector3(753, -67);
        nextrewardTimeText.depth = 3;
        nextrewardTimeText.overflowMethod = UILabel.Overflow.ResizeFreely;
        nextrewardTimeText.text = "";
        

        bottomBg = UICreate.createUISprite(gameObject, "defaultBaseboard3", 443, -258);
        bottomBg.name = "bottomBg";
        bottomBg.SetDimensions(508, 470);
        bottomBg.depth = 1;

        bottomBg1 = UICreate.createUISprite(gameObject, "defaultBaseboard1", 442, -204);
        bottomBg1.name = "bottomBg1";
        bottomBg1.SetDimensions(490, 348);
        bottomBg1.depth = 2;

        rightBg = UICreate.createUISprite(gameObject, "defaultBaseboard3", 862, -256);
        rightBg.name = "rightBg";
        rightBg.SetDimensions(300, 470);
        rightBg.depth = 2;

        m_button = UICreate.createButton(gameObject, LanUtil.getValue(107813), 0, 0, 103, 60, 22);
        m_button.gameObject.name = "m_button";
        m_button.transform.localPosition = new Vector3(628, -423);
        m_button.onClick = OnClickHandler;
        m_button.effectStyle(UILabel.Effect.None, new Color(0, 0, 0, 0));
        m_button.setDepth(1);

        lbl_need = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_need.gameObject.name = "lbl_need";
        lbl_need.transform.localPosition = new Vector3(753, -108);
        lbl_need.effectStyle = UILabel.Effect.None;
        lbl_need.depth = 3;

        lbl_cishu = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_cishu.gameObject.name = "lbl_cishu";
        lbl_cishu.transform.localPosition = new Vector3(753, -139);
        lbl_cishu.effectStyle = UILabel.Effect.None;
        lbl_cishu.depth = 3;

        lbl_boss_level = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_boss_level.gameObject.name = "lbl_boss_level";
        lbl_boss_level.transform.localPosition = new Vector3(753, -46);
        lbl_boss_level.effectStyle = UILabel.Effect.None;
        lbl_boss_level.depth = 3;

        lbl_boss_need = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_boss_need.gameObject.name = "lbl_boss_need";
        lbl_boss_need.transform.localPosition = new Vector3(753, -135);
        lbl_boss_need.effectStyle = UILabel.Effect.None;
        lbl_boss_need.depth = 3;

        // The collider and listener make the requirement label clickable, so ClickDetail opens the
        // item detail. The collider centre at x 70 shifts the 138-wide box to the right of the
        // label's origin.
        lbl_boss_need.gameObject.AddComponent<BoxCollider>().size = new Vector3(138, 40, 0);
        lbl_boss_need.gameObject.GetComponent<BoxCollider>().center = new Vector3(70, 0, 0);
        lbl_boss_need.gameObject.AddComponent<UIEventListener>().onClick = ClickDetail; 

        lbl_boss_time = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_boss_time.gameObject.name = "lbl_boss_time";
        lbl_boss_time.transform.localPosition = new Vector3(753, -77);
        lbl_boss_time.effectStyle = UILabel.Effect.None;
        lbl_boss_time.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl_boss_time.SetDimensions(251, 40);
        lbl_boss_time.depth = 3;

        lbl_time = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_time.gameObject.name = "lbl_time";
        lbl_time.pivot = UIWidget.Pivot.TopLeft;
        lbl_time.transform.localPosition = new Vector3(857, -67);
        lbl_time.effectStyle = UILabel.Effect.None;
        lbl_time.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl_time.SetDimensions(134, 40);
        lbl_time.depth = 3;

        noBossTip = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        noBossTip.gameObject.name = "noBossTip";
        noBossTip.pivot = UIWidget.Pivot.Center;
        noBossTip.transform.localPosition = new Vector3(447, -201);
        noBossTip.effectStyle = UILabel.Effect.None;
        noBossTip.overflowMethod = UILabel.Overflow.ResizeFreely;
        noBossTip.depth = 3;
        // Stays hidden until rEnterBossPage finds a floor with no bosses.
        noBossTip.gameObject.SetActive(false);


		lbl_shutdown = UICreate.createLabel(gameObject,"",0,0,100,30,20);
		lbl_shutdown.gameObject.name = "lbl_shutdown";
		lbl_shutdown.transform.localPosition = new Vector3 (820, -227);
		lbl_shutdown.effectStyle = UILabel.Effect.None;
        lbl_shutdown.depth = 3;

        // Clicking the name label opens the info of the player stored on the current boss (see
        // ShowWinerInfo).
        BoxCollider wb = lbl_shutdown.gameObject.AddComponent<BoxCollider>();
        wb.size = new Vector3(200, 30, 0);
        UIEventListener.Get(lbl_shutdown.gameObject).onClick = ShowWinerInfo;

        lbl_location = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_location.gameObject.name = "lbl_location";
        lbl_location.transform.localPosition = new Vector3(348, -420);
        lbl_location.effectStyle = UILabel.Effect.None;
        lbl_location.depth = 3;

        lbl_tip = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lbl_tip.gameObject.name = "lbl_tip";
        lbl_tip.transform.localPosition = new Vector3(193, -473);
        lbl_tip.effectStyle = UILabel.Effect.None;
        lbl_tip.depth = 3;
        lbl_tip.fontSize = 18;

        line = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("BossSystem", "line"), 875, -153, 239, 4, 0);
        line.depth = 3;

        line1 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("BossSystem", "line"), 875, -249, 239, 4, 0);
        line1.depth = 3;

        left = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("BossSystem", "left"), 721, -255, 40, 476, 0);
        left.depth = 3;

        title = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("BossSystem", "good"), 872, -273, 84, 24, 0);
        title.depth = 3;

        title2 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("BossSystem", "shutdown"), 872, -180, 104, 24, 0);
        title2.depth = 3;

        back1 = UICreate.createUISprite(gameObject, "titleBg2", 872, -273);
        back1.name = "back1";
        back1.SetDimensions(195, 32);
        back1.depth = 2;

        back2 = UICreate.createUISprite(gameObject, "titleBg2", 872, -179);
        back2.name = "back2";
        back2.SetDimensions(195, 32);
        back2.depth = 2;

        // The order of lbl_list fixes the column order of the active table used by LabelActive, so
        // adding or reordering labels here needs the same change there.
        lbl_list.Add(lbl_boss_level);
        lbl_list.Add(lbl_boss_need);
        lbl_list.Add(lbl_boss_time);
        lbl_list.Add(lbl_time);
        lbl_list.Add(lbl_need);
        lbl_list.Add(lbl_cishu);
        lbl_list.Add(nextrewardTimeText);

        // Set last, so a failure partway through leaves the next init call to try the whole build
        // again.
        is_init = true;
    }

    /// <summary>
    /// Acts only when the boss records a player id, which it stores in OtherPlayerData. The current
    /// boss model is hidden before the info window opens; showBossModel turns it back on.
    /// </summary>
    private void ShowWinerInfo(GameObject go)
    {
        ProtoBossVO vo = object_list[GetNowIndex(now_id)] as ProtoBossVO;
        if (vo.last_role_id != 0)
        {
            OtherPlayerData.currentWantLookRoleID = vo.last_role_id;
            OtherPlayerData.lookType = 2;

            (boss_hs[now_id] as GameObject).gameObject.SetActive(false);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("otherPlayerInfo", 0));
        }
    }

    //当前BossModel
    public void showBossModel()
    {
        // The Hashtable indexer returns null for a missing key, so this logs instead of throwing
        // when the current id has no loaded model.
        if (boss_hs[now_id] as GameObject != null)
            (boss_hs[now_id] as GameObject).gameObject.SetActive(true);
        else
            DebugManager.Log("Boss model is null");
    }

    /// <summary>
    /// Starts an asynchronous model load for one boss. It resets thingData to a single slot, so
    /// only the latest request's data is kept here.
    /// </summary>
    public void LoadBoss(long id)
    {
        configRoot = ConfigManager.getInstance().getMiniJson("robot");
        thingData = new ThingData[1];
        LoadBossId(0, id);
    }

    /// <summary>
    /// Fills a ThingData from the "robot" config entries "&lt;id&gt;.material" and
    /// "&lt;id&gt;.model_src" and asks LoadManager for the model bundle.
    /// </summary>
    private void LoadBossId(int i, long bossID)
    {
        thingData[i] = new ThingData();
        thingData[i].cid = bossID.ToString();
        object rd = JsonUtil.getMiniObject(configRoot, "" + bossID + ".material");
        if (rd != null)
            thingData[i].material = rd.ToString();
        rd = JsonUtil.getMiniObject(configRoot, "" + bossID + ".model_src");
        thingData[i].modelSrc = rd != null ? rd.ToString() : thingData[i].srcCid;
        // bossID travels as the custom parameter, and OnLoadedBoss reads it back as a long to find
        // the model name and the cache key.
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(thingData[i].srcCid, thingData[i].category), OnLoadedBoss, bossID, null, null, 2);
    }

    /// <summary>
    /// Cache of instantiated boss models, keyed by boss id (boxed long). Refresh destroys the
    /// models and replaces the table.
    /// </summary>
    private Hashtable boss_hs = new Hashtable();

    /// <summary>
    /// Looks up the asset name inside the bundle, using "&lt;id&gt;.model_src" from the config when
    /// it is present.
    /// </summary>
    private string GetModelSrc(long bossID)
    {
        ThingData data = new ThingData();
        data.cid = bossID.ToString();
        object rd = JsonUtil.getMiniObject(configRoot, "" + bossID + ".model_src");
        return rd != null ? rd.ToString() : data.srcCid;
    }

    /// <summary>
    /// Instantiates the loaded model under the panel with a default scale, rotation and position,
    /// then applies per-id overrides, caches the model and makes it the only visible one.
    /// </summary>
    private void OnLoadedBoss(LoadParam param)
    {
        long cid = (long)param.customParam;
        boss = Instantiate(param.assetbundle.Load(GetModelSrc(cid), typeof(GameObject))) as GameObject;
        boss.transform.parent = gameObject.transform;
        boss.transform.localScale = new Vector3(1f, 1f, 1f);
        boss.transform.localEulerAngles = new Vector3(15, 180, 0);
        boss.transform.localPosition = new Vector3(444, -364, -213);

        // The override blocks are not exclusive, and later matches overwrite earlier ones. For
        // example, id 506001005 first gets the block at 290, then the block at 321 replaces its
        // rotation and position and sets scale 0.8.
        if (cid == 506003005 || cid == 506004005)
        {
            boss.transform.localScale = new Vector3(1, 1, 1);
            boss.transform.localEulerAngles = new Vector3(8, 130, -8);
            boss.transform.localPosition = new Vector3(444, -347, -213);
        }

        if (cid == 506001005 || cid == 503001005)
        {
            boss.transform.localEulerAngles = new Vector3(3, -105, 16);
            boss.transform.localPosition = new Vector3(444, -331, -285);
        }

        if (cid == 506001004 || cid == 503001007)
        {
            boss.transform.localEulerAngles = new Vector3(-1, -114, 13);
            boss.transform.localPosition = new Vector3(358, -307, -330);
        }

        if (cid == 506001006 || cid == 503001006)
        {
            boss.transform.localEulerAngles = new Vector3(10, -158, 0);
            boss.transform.localPosition = new Vector3(461, -303, -60);
        }

        if (cid == 506001003 || cid == 503001004)
        {
            boss.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            boss.transform.localEulerAngles = new Vector3(15, -180, 0);
            boss.transform.localPosition = new Vector3(444, -330, -213);
        }

        if (cid == 503001001 || cid == 506003001 || cid == 506004001)
        {
            boss.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            boss.transform.localEulerAngles = new Vector3(3, -140, 7);
            boss.transform.localPosition = new Vector3(444, -312, -213);
        }
        if (cid == 503001005 || cid == 506001005 || cid == 506003008)
        {
            boss.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            boss.transform.localEulerAngles = new Vector3(15, -137, 10);
            boss.transform.localPosition = new Vector3(444, -300, -284);
        }
        if (cid == 506002001 || cid == 506003007)
        {
            boss.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            boss.transform.localEulerAngles = new Vector3(13, -157, 4);
            boss.transform.localPosition = new Vector3(442, -311, -200);
        }
        if (cid == 506001001 || cid == 503001002 || cid == 506003009)
        {
            boss.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            boss.transform.localEulerAngles = new Vector3(7, -130, 13);
            boss.transform.localPosition = new Vector3(411, -288, -213);
        }
        if (cid == 506001004 || cid == 503001007 || cid == 506003010)
        {
            boss.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            boss.transform.localEulerAngles = new Vector3(11, -138, 11);
            boss.transform.localPosition = new Vector3(416, -319, -330);
        }

        // Hashtable.Add throws on a duplicate key. SelectBoss only starts a load for ids not
        // already cached.
        boss_hs.Add(cid, boss);

        is_load = true;
        // Hides every cached model so that only the one just loaded is shown.
        foreach (var child in boss_hs.Values)
        {
            GameObject temp_boss = child as GameObject;
            temp_boss.SetActive(false);
        }

        GameObject show_boss = boss_hs[cid] as GameObject;
        show_boss.SetActive(true);
    }

    //选择当前Boss至模型中
    public void SelectBoss(long id)
    {
        // Shows the model for id: an uncached id triggers a load, and OnLoadedBoss shows it later,
        // while a cached one is shown at once and all others are hidden.
        if (!boss_hs.ContainsKey(id))
        {
            LoadBoss(id);
        }
        else
        {
            foreach (var child in boss_hs.Values)
            {
                GameObject temp_boss = child as GameObject;
                temp_boss.SetActive(false);
            }

            GameObject show_boss = boss_hs[id] as GameObject;
            show_boss.SetActive(true);
        }
    }

    /// <summary>
    /// Acts on the selected boss according to its color value: 0 asks to confirm entry, 1 and 3
    /// walk to the boss position, 2 enters after three checks, and 4 enters only at the required
    /// VIP level.
    /// </summary>
    private void OnClickHandler(GameObject go)
    {

        ProtoBossVO vo = object_list[GetNowIndex(now_id)] as ProtoBossVO;
        InfoVO.now_floor = vo.color;
        PlayerPrefs.SetInt("floor", vo.color);
        
        // hs is kept in a field because the open and buy callbacks from the confirm dialog send it
        // later. The floor is sent as color + 1.
        hs = new Hashtable();
        hs.Add("boss_sort", vo.BossSort);
        hs.Add("floor", vo.color + 1);

        Dictionary<string,object> json = ConfigManager.getInstance().getMiniJson("boss") as Dictionary<string, object>;
        //普通boss
        if (vo.color == 0)
        {
            //是否足够
            if (PackListUtil.getInstance().getDragInfoVO("204000001",true).counts == 0)
            {
                // No copies of item 204000001 are held, so the dialog runs buy, which checks gold
                // before entering.
                MyAlert.getInstance().showWindow(LanUtil.getValue("107802"), buy, "");
            }
            else
            {
                // With the item held, confirming the dialog runs open, which enters directly.
                MyAlert.getInstance().showWindow(LanUtil.getValue("107800"), open, "");
            }
        }
        //活动
        else if (vo.color == 1)
        {
            // Sets the world-map route target to the boss's scene and pixel position and starts
            // moving there.
            AutoRouteVO endPoint2 = new AutoRouteVO();
            endPoint2.action = RolePlayer.SCENE;
            endPoint2.sceneId = vo.scene_id;
            endPoint2.absolute = new Vector2(vo.vec2pos.pixel_x, vo.vec2pos.pixel_y);
            WorldMapUtil.endPoint = endPoint2;
            WorldMapUtil.moveTo(WorldMapUtil.endPoint);
        }
        //世界
        else if (vo.color == 2)
        {
            // Entry requires a State other than 2, remaining attempts above zero and packenough
            // equal to 0; each failed check shows its own message.
            if(vo.State != 2)
            {
                if(vo.lefttime > 0)
                {
                    if(vo.packenough == 0)
                    {
                        string level = JsonUtil.getString(json, string.Format("{0}.needLevel", vo.BossSort));
                        AppFacade.getInstance().SendNotification("sEnterScene", hs);
                    }
                    else
                    {
                        OperateAlert.getInstance().show(LanUtil.getValue(110510));
                    }
                }
                else
                {
                    OperateAlert.getInstance().show(LanUtil.getValue(110511)); 
                }
            }
            else
            {
                OperateAlert.getInstance().show(LanUtil.getValue(110512));
            }     
        }
        if (vo.color == 3)
        {
            AutoRouteVO endPoint2 = new AutoRouteVO();
            endPoint2.action = RolePlayer.SCENE;
            endPoint2.sceneId = vo.scene_id;
            endPoint2.absolute = new Vector2(vo.vec2pos.pixel_x, vo.vec2pos.pixel_y);
            // Also stores the position in the static Target so other code can read where the
            // player was sent.
            Target = new Vector2(vo.vec2pos.pixel_x, vo.vec2pos.pixel_y);
            WorldMapUtil.endPoint = endPoint2;
            WorldMapUtil.moveTo(WorldMapUtil.endPoint);
        }
        if (vo.color == 4)
        {
            // Enters the scene and then reopens BossMainWindow, but only when the VIP level is at
            // least 101.
            if (VipInfoVO.getInstance().vipLevel >= 101)
            {
                AppFacade.getInstance().SendNotification("sEnterScene", hs);
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BossMainWindow", -1, 2));
            }
            else
            {
                OperateAlert.getInstance().show(LanUtil.getValue(110513));
            }
        }
        
    }

    /// <summary>
    /// Last destination set by a color 3 click; shared across all panel instances.
    /// </summary>
    public static Vector2 Target = new Vector2(0,0);

    /// <summary>
    /// Entry request built by OnClickHandler and sent by open or buy.
    /// </summary>
    private Hashtable hs;

    /// <summary>
    /// Confirm callback used when the entry item is available.
    /// </summary>
    private void open()
    {
        AppFacade.getInstance().SendNotification("sEnterScene", hs);
    }

    /// <summary>
    /// Confirm callback for entering without the item; entry needs at least 10 gold, otherwise a
    /// message is shown.
    /// </summary>
    private void buy()
    {
        if (PlayerData.getInstance().data.moneyData.gold >= 10)
        {
            AppFacade.getInstance().SendNotification("sEnterScene", hs);
        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue(110514));
        }
    }

    private void close()
    {
    }

    /// <summary>
    /// Destroys every cached model and reloads the given floor, so the models are fetched again
    /// through SelectBoss.
    /// </summary>
    public void Refresh(int floor)
    {
        foreach (var child in boss_hs.Values)
        {
            Destroy(child as GameObject);
        }
        // A new table replaces the old one, since the loop above only destroys the GameObjects.
        boss_hs = new Hashtable();

        Hashtable hs = new Hashtable();
        hs.Add("floor",floor);
        rEnterBossPage(hs);
    }

    /// <summary>
    /// Called by name through Unity's Invoke from rEnterBossPage, so renaming it breaks the retry.
    /// Setting isInit first limits the retry to one attempt.
    /// </summary>
    public void DelaySetAgain()
    {
        isInit = true;
        noBossTip.gameObject.SetActive(false);
        Hashtable hs = new Hashtable();
        hs.Add("floor", floor);
        rEnterBossPage(hs);
    }

    //进入Boss界面数据初始化
    public void rEnterBossPage(Hashtable hs)
    {
        // Expects an int under "floor", used as the key into InfoVO.Instance.AllList.
        floor = (int)(hs["floor"]);

        proto_boss_list = InfoVO.Instance.AllList[floor];
        // An empty floor shows a tip, hides point_list[3] and schedules one retry after 0.5
        // seconds instead of filling the panel.
        if (proto_boss_list.Count == 0)
        {
            noBossTip.gameObject.SetActive(true);
            noBossTip.text = LanUtil.getValue(110515);
            BossMainWindow.instance.point_list[3].gameObject.SetActive(false);
            if (!isInit)
                Invoke("DelaySetAgain", 0.5f);
            return;
        }
        Dictionary<string, object> json = ConfigManager.getInstance().getMiniJson("boss") as Dictionary<string, object>;
        for (int i = 0; i < proto_boss_list.Count; i++)
        {
            ProtoBossVO vo = proto_boss_list[i];

            List<object> present = JsonUtil.getMiniObject(json, string.Format("{0}.award", vo.BossSort)) as List<object>;
            vo.PresentList = present;

            // Only the first boss fills the info labels, because it becomes the selection below.
            // Every boss still gets its PresentList attached.
            if (i == 0)
            {   
                string level = "0";
                if (JsonUtil.getString(json, string.Format("{0}.needLevel", vo.BossSort)) != "")
                {
                    int maxlevel = Convert.ToInt32(JsonUtil.getString(json, string.Format("{0}.needLevel", vo.BossSort)));
                    // needLevel packs two parts. For 2050, a = 2 and b = 50 are formatted with
                    // text 110516; for 80, a = 0 and the label shows "80".
                    int a =  maxlevel / 1000;
                    int b = maxlevel % 1000;
                    if (a == 0)
                        level = b.ToString();
                    else
                        level = string.Format(LanUtil.getValue(110516), a, b);
                }

                lbl_location.text = string.Format( LanUtil.getValue(107803), JsonUtil.getString(json,string.Format("{0}.location",vo.BossSort)));
                lbl_boss_level.text = string.Format( LanUtil.getValue(107804), JsonUtil.getString(json,string.Format("{0}.level",vo.BossSort)));
                lbl_time.text = JsonUtil.getString(json,string.Format("{0}.time",vo.BossSort));
                lbl_boss_need.text = string.Format(LanUtil.getValue(107805), JsonUtil.getString(json, string.Format("{0}.need", vo.BossSort)));
                lbl_need.text = string.Format(LanUtil.getValue(107806), level);
                if(vo.State == 2)
                {
                    lbl_need.color = Color.red;
                }
                else
                {
                    lbl_need.color = Color.white;
                }
                // Shows the remaining attempts next to the configured "leftTime" value.
                lbl_cishu.text = string.Format(LanUtil.getValue(107807), vo.lefttime, JsonUtil.getString(json, string.Format("{0}.leftTime", vo.BossSort)));
                lbl_shutdown.text =  vo.last_role_name;
            }
        }
        // The first boss becomes the selection.
        ProtoBossVO o = proto_boss_list[0];
        now_id = o.BossSort;
        // Resetting bossSingle means a following rBossData call with any non-zero id is not
        // skipped as a repeat.
        bossSingle = 0;
        
        SetLabel(o.color);

        object_list = new List<object>();
        for (int i = 0; i < proto_boss_list.Count; i++)
        {
            ProtoBossVO o1 = proto_boss_list[i];
            // Each item records the initially selected boss id, which the list cells can read.
            o1.now_id = o.BossSort;
            object_list.Add(o1);
        }

        dragList.setListData(object_list);
        dragList.refresh();
        // With 7 bosses or fewer, dragging is turned off.
        if (proto_boss_list.Count <= 7)
        {
            dragList.dragable(false);
        }

        SelectBoss(o.BossSort);

        // Fills a 2 by 3 grid of reward icons from the first boss's award list. The loop reads six
        // entries, so the award list is expected to have at least six.
        List<object> present1 = JsonUtil.getMiniObject(json,string.Format("{0}.award",o.BossSort)) as List<object>;
        int n = 0;
        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < 3; i++)
            {
                string id = JsonUtil.getString(present1[n], "id");
                ToolVO vo = new ToolVO();
                vo = MoreUtil.PackVo(id);
                vo.packType = 4;
                Proto.ProtoSuit suit = new ProtoSuit();
                suit.color = vo.color;
                suit.count = 1;
                suit.is_active = 0;
                suit.level = vo.use_lvl;
                suit.suit_type = IntensifyUtil.GetPropertyType(vo.id.ToString());
                // Icons are created once and reused, so later calls and rBossData only change
                // their values.
                if (toolimage[n] == null)
                    toolimage[n] = UICreate.create<ToolImage>(gameObject, 0, 0, 0);
                toolimage[n].Value = vo;
                toolimage[n].cellType = PackConfig.cellClickType.DEFAULT;
                toolimage[n].setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                // Column i and row j step 86 units. For n = 4 (j = 1, i = 1) the icon sits at
                // (874, -431).
                toolimage[n].setLocation(788 + 86 * i, -345 - 86 * j, 0);
                toolimage[n].setPackImageDepth(3);
                n++;
            }
        }
         //显示正确的时间
        FrameTimerManager.getTimer("default").remove(OnSecondTimer);
        // Same countdown calculation as in init, restarted for the newly selected boss.
        int time = InfoVO.Instance.time_tick + o.born_time - GlobalVar.cur_tick;
        SetCountDown(time, o.BossId);
    }

    //物品详情
    public void ClickDetail(GameObject go)
    {
        // Opens the detail view of item 204000001, the item whose count OnClickHandler checks for
        // color 0 bosses.
        ToolVO vo = new ToolVO();

        vo = MoreUtil.PackVo("204000001");
        vo.packType = 4;
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
    }



    /// <summary>
    /// Switches the panel to boss id. It returns early when id is already the selection. Otherwise
    /// it shows the model, moves the list highlight and refills labels, countdown and reward icons.
    /// </summary>
    public void rBossData(int id)
    {
        if (bossSingle == id)
            return;
        else
            bossSingle = id;

        now_id = id;
        Dictionary<string, object> json = ConfigManager.getInstance().getMiniJson("boss") as Dictionary<string, object>;
        SelectBoss(id);

        tempTileList = dragList.getTileList;

        // Lights only the cell whose id matches and turns off the light on all others.
        for (int i = 0; i < tempTileList.cellList.Count; i++)
        {
            DragItem temp_item = tempTileList.cellList[i] as DragItem;
            if (id == temp_item.id)
            {
                temp_item.ShowLight(true);
            }
            else
            {
                temp_item.ShowLight(false);
            }
        }

        // If id is not found, GetNowIndex returns 0 and the first boss's data is shown.
        ProtoBossVO vo = object_list[GetNowIndex(now_id)] as ProtoBossVO;
        string level = "0";
        if (JsonUtil.getString(json, string.Format("{0}.needLevel", vo.BossSort)) != "")
        {
            int maxlevel = Convert.ToInt32(JsonUtil.getString(json, string.Format("{0}.needLevel", vo.BossSort)));
            int a = maxlevel / 1000;
            int b = maxlevel % 1000;
            if (a == 0)
                level = b.ToString();
            else
                level = string.Format(LanUtil.getValue("110516"), a, b);
        }
        
        
        lbl_location.text = string.Format(LanUtil.getValue(107803), JsonUtil.getString(json, string.Format("{0}.location", vo.BossSort)));
        lbl_boss_level.text = string.Format(LanUtil.getValue(107804), JsonUtil.getString(json, string.Format("{0}.level", vo.BossSort)));
        lbl_time.text = JsonUtil.getString(json, string.Format("{0}.time", vo.BossSort));
        lbl_boss_need.text = string.Format(LanUtil.getValue(107805), JsonUtil.getString(json, string.Format("{0}.need", vo.BossSort)));
        lbl_need.text = string.Format(LanUtil.getValue(107806), level);
        if(vo.State == 2)
        {
            lbl_need.color = Color.red;
        }
        else
        {
            lbl_need.color = Color.white;
        }
        lbl_cishu.text = string.Format(LanUtil.getValue(107807), vo.lefttime, JsonUtil.getString(json, string.Format("{0}.leftTime", vo.BossSort)));
        lbl_shutdown.text = vo.last_role_name;

        SetLabel(vo.color);
        FrameTimerManager.getTimer("default").remove(OnSecondTimer);
        int time = InfoVO.Instance.time_tick + vo.born_time - GlobalVar.cur_tick;
        SetCountDown(time, vo.BossId);

        // Uses the award list attached in rEnterBossPage, and reuses the icons that method
        // created, so rEnterBossPage must run first.
        List<object> present1 = vo.PresentList;
        int n = 0;
        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < 3; i++)
            {
                string id1 = JsonUtil.getString(present1[n], "id");
                ToolVO vo1 = new ToolVO();
                vo1 = MoreUtil.PackVo(id1);
                vo1.packType = 4;
                Proto.ProtoSuit suit = new ProtoSuit();
                suit.color = vo1.color;
                suit.count = 1;
                suit.is_active = 0;
                suit.level = vo1.use_lvl;
                suit.suit_type = IntensifyUtil.GetPropertyType(vo1.id.ToString());
                toolimage[n].Value = vo1;
                n++;
            }
        }

    }

    /// <summary>
    /// Seconds remaining in the running countdown; SetCountDown sets it and OnSecondTimer
    /// decrements it.
    /// </summary>
    private int time;
    //根据状态赋值
    private void SetLabel(int index)
    {    
        // index is the boss's color value, 0 to 4. It picks a row of the active table and the tip
        // and button texts below.
        LabelActive(index);

        // The same text goes to lbl_boss_time for every color; only the tip and the button text
        // differ.
        lbl_boss_time.text = LanUtil.getValue(110517);
        switch (index)
        {
            case 0:
                lbl_tip.text = LanUtil.getValue(107808);
                m_button.setText(LanUtil.getValue(107813));
                break;
            case 1:
                lbl_tip.text = LanUtil.getValue(107809);
                m_button.setText(LanUtil.getValue(107814));
                break;
            case 2:
                lbl_tip.text = LanUtil.getValue(107810);
                m_button.setText(LanUtil.getValue(107815));
                break;
            case 3:
                lbl_tip.text = LanUtil.getValue(107811);
                m_button.setText(LanUtil.getValue(107814));
                break;
            case 4:
                lbl_tip.text = LanUtil.getValue(107812);
                m_button.setText(LanUtil.getValue(107813));
                break;
        }
    }

    private int scene_id = -1;

    /// <summary>
    /// Shows or hides each label in lbl_list from row scene_id of active. The parameter hides the
    /// field of the same name.
    /// </summary>
    private void LabelActive(int scene_id)
    {
        for (int i = 0; i < lbl_list.Count; i++)
        {
            lbl_list[i].gameObject.SetActive(active[scene_id, i]);
        }
    }

    /// <summary>
    /// One row per color 0–4, one column per lbl_list entry: boss level, boss need, boss time,
    /// time, need, attempts, countdown. Color 2, for example, shows level, need, attempts and
    /// countdown.
    /// </summary>
    private bool[,] active = {{true,true,true,true,false,false,false}
                    ,{true,false,false,false,false,false,true}
                    ,{true,false,false,false,true,true,true}
                    ,{true,false,false,false,false,false,true}
                    ,{true,false,false,false,false,false,true}};

    //开启计时器
    private void SetCountDown(int seconds, long bossId)
    {
        // A positive value shows the formatted time and registers a tick on the default timer.
        // Otherwise the text depends on bossId: 107801 when non-zero, 110518 when it is 0.
        time = seconds;
        if (time > 0)
        {
            nextrewardTimeText.text = string.Format(LanUtil.getValue("106104"), TimeTransform.getInstance().transSeconds6(time));
            FrameTimerManager.getTimer("default").add(1, 0, OnSecondTimer);
        }
        else
        {
            if (bossId!=0)
                nextrewardTimeText.text = LanUtil.getValue("107801");
            else
                nextrewardTimeText.text = LanUtil.getValue(110518);
        }
        
    }

    /// <summary>
    /// Called on each tick of the default timer. Starting from time = 1, the first tick shows 0 and
    /// the next drops to -1, which shows text 107801 and unregisters the handler.
    /// </summary>
    private void OnSecondTimer()
    {
        if(--time < 0)
        {
            nextrewardTimeText.text = LanUtil.getValue("107801");
            FrameTimerManager.getTimer("default").remove(OnSecondTimer);
        }
        else
            nextrewardTimeText.text = string.Format(LanUtil.getValue("106104"), TimeTransform.getInstance().transSeconds6(time));
    }

    /// <summary>
    /// Linear search by BossSort that also stores now_index. When nothing matches it returns 0 and
    /// leaves now_index unchanged.
    /// </summary>
    public int GetNowIndex(long now_id)
    {
        for (int i = 0; i < proto_boss_list.Count; i++)
        {
            ProtoBossVO vo = proto_boss_list[i];
            if (vo.BossSort == now_id)
            {
                now_index = i;
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Advances to the next page and requests it through "sMemberManager"; past totalPages it shows
    /// a message and keeps the incremented page.
    /// </summary>
    private void callBack()
    {
        currentPage++;
        if (currentPage <= totalPages)
        {
            AppFacade.getInstance().SendNotification("sMemberManager", currentPage);
        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue(100715));
        }
    }
 

    private List<int> is_true_point = new List<int>();
    protected int chooseid = 0;

    private List<GameObject> boss_list = new List<GameObject>();
    /// <summary>
    /// Labels whose visibility LabelActive switches, in the column order of active.
    /// </summary>
    private List<UILabel> lbl_list = new List<UILabel>();

    private int[] tool = new int[6];
    /// <summary>
    /// Six reward icon slots, one per grid cell, created on demand by rEnterBossPage.
    /// </summary>
    private ToolImage[] toolimage = new ToolImage[6];

    private int te = 0;

    /// <summary>
    /// Default for subclasses; this class has no id list of its own.
    /// </summary>
    public virtual List<int> getBossIDList()
    {
        return null;
    }

    /// <summary>
    /// Unregisters the countdown so the shared default timer stops calling into this panel.
    /// </summary>
    public virtual void dispose()
    {
        FrameTimerManager.getTimer("default").remove(OnSecondTimer);
    }

    public virtual bool isCreated()
    {
        return true;
    }

    public virtual string getTitle()
    {
        return "";
    }

    public virtual string getEnglishTitle()
    {
        return "";
    }

    /// <summary>
    /// Releases the drag list and the atlas backgrounds that were created, then removes the
    /// module's atlas resource from LoadManager.
    /// </summary>
    public virtual void clean()
    {
        if (dragList != null)
            dragList.dispose();
        if (line != null)
            line.Clean();
        if (line1 != null)
            line1.Clean();
        if (title != null)
            title.Clean();
        if (title2 != null)
            title2.Clean();
        if (left != null)
            left.Clean();
        
        
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("BossSystem", "uiatlas"));
    }

    public void Start()
    {
    }

    /// <summary>
    /// Default floor index for the refresh in init; subclasses that report a refresh supply a real
    /// value.
    /// </summary>
    public virtual int getIndex()
    {
        return -1;
    }
    /// <summary>
    /// When a subclass returns true here, init reloads the floor once and clears the flag through
    /// SetRefresh.
    /// </summary>
    public virtual bool getRefresh()
    {
        return false;
    }
    protected virtual void SetRefresh(bool fresh)
    {
    }

    /// <summary>
    /// Tells whether the empty-floor retry has already happened; it is separate from is_init, which
    /// guards widget creation.
    /// </summary>
    private bool isInit = false;
    /// <summary>
    /// Id last handled by rBossData; it lets repeated selections of the same boss return early.
    /// </summary>
    private int bossSingle = 0;
}
