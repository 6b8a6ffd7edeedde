/*
 * Drives the main game scene: setup, scene switching, player movement from map taps and the
 * joystick, and automatic target selection. init computes a scale ratio and virtual screen size,
 * then sets up the camera, map drawer, UI anchors, click layer, frame timers and managers before
 * calling sceneChange for the player's saved scene. sceneChange tears down the old scene and
 * schedules loadMap, and the "mapLoaded" message then runs onMapMptLoaded and
 * dataLoadCompleteHandler. That handler creates the player on the first load, or repositions it on
 * later loads, and registers the polling callbacks. _rolePlayer stays null until that first load
 * finishes, and the static flags and FightConfig.selectedId are shared between the click handler,
 * the joystick poll and the auto-select callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using LuaInterface;
using UnityEngine;
using Proto;

namespace AssemblyCSharp
{
    

    /// <summary>
    /// init stores the instance in GlobalVar.gameWorld; apart from the view center, the map root
    /// and the per-scene resource lists, most of the state this class touches is static or lives in
    /// other managers.
    /// </summary>
    public class GameWorld 
    {
        /// <summary>
        /// Virtual sizes are multiplied by CAMERA_SIZE / 320, a factor of 1.25, so a virtual height
        /// of 640 gives an orthographic size of 320 * 400 / 320 = 400.
        /// </summary>
        public const int CAMERA_SIZE = 400;
        /// <summary>
        /// Distance in map units from the player beyond which a selected NPC is deselected by
        /// autoSelectThing.
        /// </summary>
        private static float NPC_RANGE = 100;
        /// <summary>
        /// Shared range for choosing and keeping monster and player targets; isInSelectArea widens
        /// it for two scene ids.
        /// </summary>
        private static float MONSTER_RANGE = 650;
        public static bool isInitialize = false;
        public static Camera main_camera = null;
        /// <summary>
        /// Set true by moveToForMiniMap and reset by every map click; while true, moveTo records
        /// the destination with WorldMapUtil.setEndVo.
        /// </summary>
        public static bool isMapClick = false;
        /// <summary>
        /// Set when a map click lands on a thing; it stops autoSelectEnemy from overriding that
        /// manual choice until the next map click clears it.
        /// </summary>
        public static bool isSelectObject = false;
        public static bool isSelecteFromRankPanel = false;
        /// <summary>
        /// Gates autoSelectThing; a click on a thing turns it back on.
        /// </summary>
        public static bool isAutoSelectThing = true;
		/// <summary>
		/// World coordinates of the view origin, written by setViewCenter; onClick adds them to the
		/// converted mouse position.
		/// </summary>
		public float x = 0;
		public float y = 0;
        public GameObject maproot = null;
        private MapDraw _mapDraw = null;
        public GameObject joystick = null;

        private RolePlayer _rolePlayer = null;
        public static bool isTileDataLoad = false;

        /// <summary>
        /// Together with showTip, this drives the idle hint for low-level players in
        /// handleJoyRequests.
        /// </summary>
        private float lastTime = 0; //上次鼠标移动的时间
        private bool showTip = false; //此时是否显示提示

        /// <summary>
        /// The last joystick direction that produced a move; zero on both axes means no drag is in
        /// progress.
        /// </summary>
        private float last_touchKey_x = 0;
        private float last_touchKey_y = 0;
        private float mouseX = 0;
        private float mouseY = 0;
        /// <summary>
        /// The last map target sent from the joystick, used to throttle re-targeting while the
        /// direction is unchanged.
        /// </summary>
        private Vector2 lastJoyEnd = new Vector2();

        /// <summary>
        /// Only one weather effect exists at a time; showWeather disposes the old one before
        /// creating the next.
        /// </summary>
        private FullScreen3DEffect weatherEff = null;

        /// <summary>
        /// The order of steps matters: the virtual size must be set before initCamera and layoutUI,
        /// the managers before sceneChange, and the "mapLoaded" listener before the map load that
        /// sceneChange schedules can finish.
        /// </summary>
        public void init() {

            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
            QualitySettings.blendWeights = BlendWeights.OneBone;

            new ErrorCodeManager().init();
            GlobalVar.gameWorld = this;

            // Landscape screens at 1.5 or wider scale to a 640 height, and others to a 960 width.
            // For example, 1920x1080 has a ratio of 1.78 and gives 1080 / 640 = 1.6875, while
            // 1024x768 has a ratio of 1.33 and gives 1024 / 960 = 1.0667.
            if(Screen.width / (float)(UnityEngine.Screen.height) >= 1.5f)
            {
                GlobalVar.scaleRatio = UnityEngine.Screen.height / 640f;
            }
            else
            {
                GlobalVar.scaleRatio = UnityEngine.Screen.width / 960f;
            }
            // For 1920x1080 this gives V_width = 1920 / 1.6875 = 1137 and V_height = 640; for
            // 1024x768 it gives 960 and 720.
            MapConfig.V_width=(int)(Screen.width / GlobalVar.scaleRatio);
            MapConfig.V_height=(int)(Screen.height / GlobalVar.scaleRatio);

            MapConfig.updateScreen();
            this.initCamera();
            _mapDraw = new MapDraw();
           
            GameObject go = UICreate.createGameObject(null, 0, 0, 0);
            maproot = go;
            maproot.name = "map";
            _mapDraw.setParent(go);
            GlobalVar.map = _mapDraw;
           
            Style.init();


            // Three repeating callbacks on the shared frame timer: thing processing, the time
            // update and user visibility from settings.
            FrameTimerManager.getInstance().add(3, -1, ThingUtil.eachThing, null);	 //thingEvent
            FrameTimerManager.getInstance().add(20, -1, TimeManager.update, null);
            FrameTimerManager.getInstance().add(75, -1, SettingControl.getInstance().setUserVisible);
            // layoutUI and initMainUI run while V_width and V_height still hold the unscaled
            // virtual size; the rescale happens just below.
            layoutUI();
            initMainUI();
            
            // Rescales the virtual view by 400 / 320, so 1137x640 becomes 1421x800 after integer
            // division. M_height is then 800 / 0.642 = 1246, the same 0.642 factor onClick applies
            // to y.
            MapConfig.V_width = MapConfig.V_width * CAMERA_SIZE / 320;
            MapConfig.V_height = MapConfig.V_height * CAMERA_SIZE / 320;
            MapConfig.M_width = MapConfig.V_width;
            MapConfig.M_height = (int)(MapConfig.V_height / 0.642f);
			
            initClickLayer();
			
            AudioManager.init();



            GlobalVar.coolManager = new CoolDownManager();

            GlobalVar.toolLockManager = new ToolLockManager();

            GlobalVar.thingContainer = new ThingContainer();
            // isGc is false, so entering the first scene does not clear loaded resources.
            this.sceneChange(PlayerData.getInstance().data.sceneId, false);
			
			
            PoolCenter.Init();

            PopupUtil.z = 15;
			
            // Completes the scene switch: loadMap starts the load, and this message ends it in
            // onMapMptLoaded.
            MsgUtil.addEventListener("mapLoaded", new MsgUtil.funcDelegate(onMapMptLoaded));

            FrameTimerManager.getTimer("default").add(30,1,this.removeAB);
            // Low-memory Android devices also get a one-off unloadResource call; destroy removes
            // that timer entry.
            if (Application.platform == RuntimePlatform.Android && SDKInfo.AvailMemory < 300)
            {
                int delay = SDKInfo.AvailMemory < 300 ? 5 : 50;
                FrameTimerManager.getTimer("default").add(delay, 0, unloadResource);

            }
            PhpStatistics.SetDeviceOnlineStart();
            if (SDKPlatform.CUR_PLATFORM == SDKPlatformType.Win)
                TestUtil.fps();
        }

        /// <summary>
        /// Unity's AssetBundle.Unload(false) releases the bundle but keeps assets already loaded
        /// from it. Nulling the field makes a repeated call skip that step.
        /// </summary>
        private void removeAB()
        {
            if (MyUISettings.atlasAutoUpdateAB != null)
            {
                MyUISettings.atlasAutoUpdateAB.Unload(false);
                MyUISettings.atlasAutoUpdateAB = null;
            }

            LoadResource.unLoadPreLoadAB();
        }

        private void unloadResource()
        {
            Resources.UnloadUnusedAssets();
        }

		
        /// <summary>
        /// Each anchor sits on the edge of the virtual screen centred at the origin. For a 1137x640
        /// view, topLeft goes to (-568, 320) and bottomRight to (568, -320), using C# integer
        /// division.
        /// </summary>
        private void layoutUI() { //适配代码放这里的原因是因为，
            // 执行的顺序问题：layoutUI方法中的设置绑定，其实是马上执行了，
            // 而移动位置，需要topLeft等的，比如人物头像之后才会加载的，
            // 所以如果是在Game类中的Start方法调用的话，这些图片肯定是null.
            MainPanel.topLeft = DataUtils.getTopLeftGo;
            MainPanel.topRight = GameObject.Find("topRight");
            MainPanel.topMiddle = GameObject.Find("topMiddle");
            MainPanel.bottomLeft = GameObject.Find("bottomLeft");
            MainPanel.bottomRight = GameObject.Find("bottomRight");
            MainPanel.bottomMiddle = DataUtils.getBottomMiddleGo;

            MainPanel.topLeft.transform.localPosition = new Vector3(-MapConfig.V_width / 2, MapConfig.V_height / 2, 0);
            MainPanel.topRight.transform.localPosition = new Vector3(MapConfig.V_width / 2, MapConfig.V_height / 2, 0);
            MainPanel.topMiddle.transform.localPosition = new Vector3(0, MapConfig.V_height / 2, 0);
            MainPanel.bottomLeft.transform.localPosition = new Vector3(-MapConfig.V_width / 2, -MapConfig.V_height / 2, 0);
            MainPanel.bottomRight.transform.localPosition = new Vector3(MapConfig.V_width / 2, -MapConfig.V_height / 2, 0);
             MainPanel.bottomMiddle.transform.localPosition = new Vector3(0, -MapConfig.V_height / 2, 0);

        }
		/// <summary>
		/// Turns the "mapClick" object into a large 1500x1000 trigger collider, so taps that reach
		/// it are routed to onClick. The collider is also published as GlobalVar.mapClickCollider.
		/// </summary>
		private void initClickLayer() {
		
			GameObject go = GameObject.Find("mapClick");
			BoxCollider col = go.AddComponent<BoxCollider>();
		
			go.AddComponent<FpsControl>();

			col.isTrigger = true;
			col.center = new Vector3(0, 0, 0);
            col.size = new Vector3(1500, 1000, 0);
			go.transform.localPosition = new Vector3(0, 0, 0.01f);
			GlobalVar.mapClickCollider = col;
			UIEventListener ctrl = UIEventListener.Get(go);
			ctrl.onClick = onClick;
		}
		/// <summary>
		/// The selection flags are cleared before any early return, so even an ignored click drops
		/// the manual-selection state that blocks autoSelectEnemy.
		/// </summary>
		private void onClick(GameObject go) {
            isMapClick = false;
            isSelectObject = false;
            isSelecteFromRankPanel = false;
            WarmTip.GetInstance().yunSpriteState = false;

            // Clicks arriving within FightControl.STOP_INTERVAL of the last attack are ignored
            // entirely.
            if (Time.realtimeSinceStartup - FightControl.attackTime < FightControl.STOP_INTERVAL)
            {//攻击的间隙不响应地图点击事件
                return;
            }
            if (ThingUtil.isWatchStatue) return;
            HookControl.Instance.mapOnClick();

            if (GlobalVar.isDramaing)
            {
                return;
            }

            Vector2 endPos;
            endPos = new Vector2();
            // Screen to world conversion. With scaleRatio 1.6875 and cameraScale 1, mouse x 843.75
            // maps to 843.75 * 400 / 1.6875 / 320 = 625 added to the view x.
            endPos.x = this.x + Input.mousePosition.x * CAMERA_SIZE * GlobalVar.cameraScale / GlobalVar.scaleRatio / 320f;
            // Screen y is flipped because Unity's mouse origin is bottom-left. On a 1080-high
            // screen, mouse y 405 gives 675 / 1.6875 * 1.25 = 500, then / 0.642 = 778.8 added to
            // the view y.
            endPos.y = this.y + (UnityEngine.Screen.height - Input.mousePosition.y) * CAMERA_SIZE * GlobalVar.cameraScale / GlobalVar.scaleRatio / 320f / 0.642f;
            // A hit on a thing counts as a selection and the player does not move; only a click on
            // empty ground walks.
            if (ThingUtil.onMouseDown(Input.mousePosition))
            {
                isSelectObject = true;
                isAutoSelectThing = true;
            }
            else
            {
                GameCopyManager.getInstance().isGoToHookPosFirst = false;
                WarmTip.GetInstance().ActiveArrow(true, endPos.x, endPos.y);
                if (FuBenUtil.isGodSoul())
                {
                    // In the god soul copy, a tap within 80 units of the current build point
                    // starts a prepare bar whose completion callback sends sGodSoulBuild for that
                    // point.
                    if (Vector2.Distance(new Vector2(endPos.x, endPos.y), GameCopyManager.getInstance().curBuildPoint) < 80f)
                    {
                        SkillPrepare.getInstance().show(GlobalVar.player, 1, delegate ()
                        {
                            AppFacade.getInstance().SendNotification("sGodSoulBuild", GameCopyManager.getInstance().curBuildPoint);
                        }, LanUtil.getValue(111931), true, 20);
                    }
                }

                if (SkillPrepare.instance != null)
                {
                    // In these copy types the running prepare is stopped with a different flag
                    // set. In the god soul copy it is left running, so the build prepare started
                    // above continues.
                    if (FuBenUtil.isFactionBattle() || FuBenUtil.isLingShou() || FuBenUtil.isSpanLingShou() || FuBenUtil.isSpanvade() || FuBenUtil.isQinYunDuobao())
                    {
                        SkillPrepare.instance.stop(false, false, false);
                    }
                    else if (!FuBenUtil.isGodSoul())
                    {
                        SkillPrepare.instance.stop(false, true, true);
                    }
                    
                }

                AppFacade.getInstance().SendNotification("hideFightModeWindow");
                TaskManager.GetInstance().CancelAutoDoTask();
                // Hooking mode walks with the HOOK mode, and otherwise with SCENE.
                _rolePlayer.moveToObject(endPos, GlobalVar.hooking ? RolePlayer.HOOK : RolePlayer.SCENE);
                
            }
        }


        /// <summary>
        /// Called from init after V_height has its unscaled value. A 640 virtual height gives an
        /// orthographic size of 320 * 400 / 320 = 400, which matches the scaled height of 800 set
        /// later.
        /// </summary>
        private void initCamera()
        {
            main_camera = Camera.main;
            main_camera.nearClipPlane = -550;
            main_camera.farClipPlane = 2000;
            main_camera.backgroundColor = Color.black;
            main_camera.orthographicSize = (MapConfig.V_height / 2) * CAMERA_SIZE / 320;
        }

        /// <summary>
        /// Registered in dataLoadCompleteHandler on each scene load; it runs the joystick poll and
        /// FightManager's attacked-list timeout check.
        /// </summary>
        private void onSecondLoop()
        {
            handleJoyRequests();

            FightManager.checkAttackedListOverTime();


        }

        private void handleJoyRequests() {
            // Idle hint for level 33 and below. Any mouse movement resets the clock, and after
            // more than 5 seconds without movement hideTaskTishi is sent once; showTip stops it
            // repeating until the mouse moves again.
            if(PlayerData.getInstance().data.lvl <= 33) {
                if (Input.mousePosition.x != mouseX || Input.mousePosition.y != mouseY) {
                    mouseX = Input.mousePosition.x;
                    mouseY = Input.mousePosition.y;
                    lastTime = Time.realtimeSinceStartup;
                    showTip = false;
                } else {
                    if (Time.realtimeSinceStartup - lastTime > 5f) {
                        if(!showTip)
                            AppFacade.getInstance().SendNotification("hideTaskTishi", true);
                        showTip = true;
                    }
                }
            }

            // Joystick input is ignored within FightControl.STOP_INTERVAL after an attack, and the
            // stored direction is left untouched.
            if (Time.realtimeSinceStartup - FightControl.attackTime < FightControl.STOP_INTERVAL)
            {//攻击的间隙不响应摇杆事件
                return;
            }

            float joyX = Joystick.position.x;
            float joyY = Joystick.position.y;
            // Both axes at zero means the stick is released. The player and pet are stopped when
            // the stored previous direction has both components non-zero, and the stored direction
            // is then zeroed so the stop is issued once.
            if (joyX == 0 && joyY == 0)
            {
                if (last_touchKey_x != 0 && last_touchKey_y != 0)
                {
                    lastJoyEnd.Set(0, 0);
                    _rolePlayer.stopMove();
                    if (_rolePlayer.myPet != null)
                    {
                        GlobalVar.canPetMove = false;
                        _rolePlayer.myPet.stopMove();
                    }
                }
                last_touchKey_x = 0;
                last_touchKey_y = 0;

            }
            else
            {
                // HookControl is told about the press even when movement is then refused by
                // MoveUtil.canMove or a running drama.
                HookControl.Instance.joyOnPress();
                if (!MoveUtil.canMove(false) || GlobalVar.isDramaing) return;

                Vector2 pos = _rolePlayer.currentPoint;
                // The direction is normalised, scaled to one cell width, truncated to int and then
                // multiplied by 12. For example, with a cell width of 30 and a stick at (3, 4): 30
                // * 3 / 5 = 18 gives 216, and 30 * 4 / 5 = 24 gives 288.
                int xx = (int)(MapConfig.cellWidth * joyX / Mathf.Sqrt(joyX * joyX + joyY * joyY)) * 12;
                int yy = (int)(MapConfig.cellWidth * joyY / Mathf.Sqrt(joyX * joyX + joyY * joyY)) * 12;
                // Every quadrant applies the same offset: x is added and y is subtracted, because
                // stick y points up while map y grows downward, as in onClick's flip. The (3, 4)
                // example targets the current point plus (216, -288).
                if (joyX > 0)
                {
                    if (joyY > 0)
                    {// 第一象限
                        pos.x += xx;
                        pos.y -= yy;
                    }
                    else
                    {// 第四象限
						pos.x += xx;
						pos.y -=yy;

                    }
                }
                else
                {
                    if (joyY > 0)
                    {// 第二象限
						pos.x += xx;
						pos.y -= yy;
                    }
                    else
                    {// 第三象限
						pos.x += xx;
						pos.y -=yy;
						
                    }
                }
                // The target is clamped into the map rectangle from 0 to MapConfig.width and from
                // 0 to MapConfig.height.
                if (pos.x < 0)
                {
                    pos.x = 0;
                }
                else if (pos.x > MapConfig.width)
                {
                    pos.x = MapConfig.width;
                }
                if (pos.y < 0)
                {
                    pos.y = 0;
                }
                else if (pos.y > MapConfig.height)
                {
                    pos.y = MapConfig.height;
                }

                // While the stick direction is exactly unchanged, a new path is only requested
                // once the fresh target is at least 300 units from the last one. A target 200
                // units away is skipped; one 350 units away re-paths.
                if (joyX == last_touchKey_x && joyY == last_touchKey_y)
                {//拖动方向不变时，只在移动距离变到大于300修改寻路目标点
                    if (Vector2.Distance(pos, lastJoyEnd) < 300)
                    {
                        return;
                    }
                }

                // The direction and target are recorded before the jump and walkability checks, so
                // a refused move still counts as the last request for the throttle above.
                last_touchKey_x = joyX;
                last_touchKey_y = joyY;

                lastJoyEnd.Set(pos.x, pos.y);

                if (_rolePlayer.isJump())//跳转中摇杆无效
                    return;

                // While already moving across a cell that MapUtil.isWalk rejects, joystick
                // re-targeting is skipped.
                if(_rolePlayer.isMove() && !MapUtil.isWalk(_rolePlayer.currentPoint)) {
                    return;
                }

                _rolePlayer.moveToObject(pos, RolePlayer.SCENE);
                // Hides the warm tip while the joystick is steering.
                WarmTip.GetInstance().Show(TipOption.None, false);
            }
        }

		private void initMainUI() {
			
			
			// The main panel is built by the Lua "core" module, not in C#.
			LuaManager.instance.playLua("core","initMainPanel",null);
		}

/**
 * 加入怪物动态资源路径信息
 * @param modelPath 怪物模型动态资源路径信息
 */
        private ArrayList _monster_modelPath_list = new ArrayList();
        /// <summary>
        /// Paths build up for the current scene and are released through LoadManager when
        /// sceneChange calls removeMonsterModelPath. A duplicate entry is removed once per entry.
        /// </summary>
        public void enterMonsterModelPath(string modelPath) {
            this._monster_modelPath_list.Add(modelPath);
        }

/**
 * 移除怪物动态资源路径信息
 */
        private void removeMonsterModelPath() {
            // Each entry is released, and the list is then emptied so the next scene starts fresh.
            for (int i = 0; i < this._monster_modelPath_list.Count; i++)
            {
                LoadManager.getInstance().removeResource(_monster_modelPath_list[i] as string);
            }
            this._monster_modelPath_list.Clear();
        }

        private ArrayList _monster_effect_list=new ArrayList();

        /// <summary>
        /// Same life cycle as the model path list: filled during a scene and released by
        /// removeMonsterEffect on the next sceneChange.
        /// </summary>
        public void enterMonsterEffect(string effect) {
            _monster_effect_list.Add(effect);
        }

        private void removeMonsterEffect() {
            for(int i=0;i<_monster_effect_list.Count;i++) {
                LoadManager.getInstance().removeResource(_monster_effect_list[i] as string);
            }
            _monster_effect_list.Clear();
        }
        
        /// <summary>
        /// Clears the tired-boss list and disposes every tracked thing. The player is stopped and
        /// its head icon reset only once _rolePlayer exists, which is after the first map load.
        /// </summary>
        public void changeLineCelar() {
            BossManager.clearTiredBoss();
            GlobalVar.thingContainer.dispose();
            if (_rolePlayer != null)
            {
                _rolePlayer.stopWalking();
                _rolePlayer.setHeadIcon(0);
            }
        }
/**
 * 转换场景
 * @param sceneID
 * @param isGc
 */
        public void sceneChange(int sceneID, bool isGc=true) {    
            // The teardown sits in a try block. If a step throws, the later teardown steps are
            // skipped, but isTileDataLoad is still reset and loadMap still scheduled after the
            // catch.
            try
            {
                GlobalVar.isSceneEnter = false;
                LoadingScreen.isChangeScene = true;
                LoadingScreen.getInstance().show(1);
               
                if (ImageOperaAlert.IsShow) ImageOperaAlert.getInstance().dispose();
                FactionUtil.ShowActivityTime(0, false);
                FactionUtil.removeFightExits();
                LastFightUtil.reback();
                HolyFlamePanel.Destroy();
                
                HookControl.Instance.Reset(true);

                this.changeLineCelar();
                AudioManager.disposeAllSceneSound();
                EffectManager.getInstance().destroyAll();
                // currSceneId must be set here because loadMap reads it later, when the timer
                // fires.
                MapConfig.currSceneId = sceneID;
                this.removeMonsterModelPath();
                this.removeMonsterEffect();
                FightConfig.selectedId = 0;
                
                // isGc defaults to true: every loaded resource is removed and memory cleared. init
                // passes false for the first scene.
                if(isGc) {
					LoadManager.getInstance().RemoviAllResouces ();
                    Util.ClearMemory();
                }
            }
            catch (System.Exception exception)
            {

            }
            // Stays false until onMapMptLoaded, which marks the tile data as loaded.
            GameWorld.isTileDataLoad = false;
			(FrameTimerManager.getInstance()).add(10,1,this.loadMap);
        }
        /// <summary>
        /// Reads MapConfig.currSceneId when the timer fires, so if sceneChange runs again before
        /// then, the newer scene is loaded.
        /// </summary>
        private void loadMap() {
            _mapDraw.loadMap(MapConfig.currSceneId);
        }
        public void showFullScreenEff(FullScreen3DEffectVO vo) {
            new FullScreen3DEffect(vo);
        }
        public void showWeather(FullScreen3DEffectVO vo) {
            // A null vo only removes the current weather; a non-null vo replaces it.
            if (weatherEff!=null) {
                weatherEff.disposeObject();
                weatherEff=null;
            }
            if (vo!=null) {
                weatherEff = new FullScreen3DEffect(vo);
            }
        }
		/// <summary>
		/// The handler runs before the loading screen is hidden and sceneEnterAfter is sent, so
		/// listeners see the player already placed.
		/// </summary>
		private void onMapMptLoaded(object g)
        {
            dataLoadCompleteHandler();
			GameWorld.isTileDataLoad = true;
			LoadingScreen.isChangeScene = false;
            LoadingScreen.getInstance().hide();
            AppFacade.getInstance().SendNotification("sceneEnterAfter");
		}

        private float _beginTime = 0;
        private int _last_msec = 0;
        private int spd = 500;
        private int _num = 0;
/**
 * 测试修改时间
 * @param seTime
 * @param msec
 *
 */
        public void testChangeTime(int seTime, int msec)
        {
            // The first call only records a baseline: the server tick, the millisecond part and
            // the local time.
            if (_beginTime == 0)
            {
                TimeUtil.serverTick = seTime;
                _beginTime = Time.realtimeSinceStartup;
                _last_msec = msec;
            }
            else
            {
                // Compares server elapsed time with local elapsed time in milliseconds. For
                // example, from tick 100 ms 0 to tick 101 ms 200 with 0.5 s passed locally gives
                // 1000 + 200 - 500 = 700, which is over 500 and counts as a mismatch.
                if (DataUtils.absFloat((seTime - TimeUtil.serverTick) * 1000 + (msec - _last_msec) - (Time.realtimeSinceStartup - _beginTime) * 1000) > spd)
                {
                    _num++;
                    // After more than three mismatches, each further mismatching call returns
                    // without updating the baseline, while calls within 500 ms still update it;
                    // _num is never reset here.
                    if (_num > 3)
                    {
                        return;
                    }
                }
                TimeUtil.serverTick = seTime;
                _beginTime = Time.realtimeSinceStartup;
                _last_msec = msec;
            }
        }

        /// <summary>
        /// Runs on every completed map load. It places the player, announces sceneEnter, then
        /// registers the poll and the auto-select callback that fits the scene.
        /// </summary>
        private void dataLoadCompleteHandler() {
            if (SettingVO.isShieldMap)
            {
                LoadingScreen.getInstance().setPrgress(Lang.getValue("107481"), 100);
            }
            GameWorld.isInitialize = true;
            GlobalVar.thingContainer.sceneChanged();
            // _rolePlayer is null on the first load and again after destroy, so initPlayer runs in
            // both cases.
            if ( _rolePlayer == null ){ //如果人物数据不存在，说明是第一次登录
                this.initPlayer();
            } else //如果人物角色信息已经存在了的条件下
            {
                // On later loads the player is placed at the tile stored in its data, and the
                // camera is told a scene change is in progress.
                _rolePlayer.setTilePoint(this._rolePlayer.data.px, this._rolePlayer.data.py); //取当前的位置
                CameraControl.Instance.isChangeScene = true;
                _rolePlayer.updateSceneXY();
            }

            // Guardian visuals are cleared with null first, then rebuilt from the cuff slot only
            // when that slot is equipped.
            _rolePlayer.updateShouHu(null);
            if (_rolePlayer.usData.equipList.ContainsKey(ToolUtil.PART_CUFF)) {
                _rolePlayer.updateShouHu(_rolePlayer.usData.equipList[ToolUtil.PART_CUFF]);
            }
            if (_rolePlayer.usData.girlGodId != 0) {
                _rolePlayer.clearGirlGod();
                _rolePlayer.updateGirlGod();
            }
            
            RolePlayer.isExit=false;
            FightConfig.selectedId=0;
            GlobalVar.isSceneEnter=true;
            AppFacade.getInstance().SendNotification("sceneEnter");

            FrameTimerManager.getInstance().add(1, 0, this.onSecondLoop);	
            FrameTimerManager.getInstance().add(30, 1, this.switchUI);

			// Exactly one auto-select callback stays active: the other one is removed before this
			// one is added, so autoSelectEnemy serves scene 40003 and autoSelectThing serves every
			// other scene.
			if(PlayerData.getInstance().data.sceneId ==40003)
			{
				FrameTimerManager.getInstance().remove(this.autoSelectThing);
				FrameTimerManager.getInstance().add(10, 0, this.autoSelectEnemy);	
			}
			else
			{
            	FrameTimerManager.getInstance().remove(this.autoSelectEnemy);
            	FrameTimerManager.getInstance().add(2, 0, this.autoSelectThing);	
			}
        }
        /// <summary>
        /// Scheduled from dataLoadCompleteHandler. Exceptions from updateScene are caught so they
        /// do not leave the timer callback.
        /// </summary>
        private void switchUI() {
            try
            {
                FuBenUtil.getInstance().updateScene(MapConfig.currSceneId);
            }
            catch (System.Exception exception)
            {
            }
        }
        
        //攻击怪物
        public void autoSelectEnemy()
        {
			// Does nothing before the first map load, while auto-collecting, or while a manual or
			// rank-panel selection is active.
			if(this._rolePlayer == null)
				return;
            
            if (HookControl.Instance.isAutoCollecting || isSelectObject || isSelecteFromRankPanel)
            {//采集的时候不响应，手动选中的时候不响应
                return;
            }
            ThingPlayer target;
            // A selected player is kept, and the method returns, until they are dead or beyond
            // MONSTER_RANGE. Any other kind of selection is dropped so a player can be chosen
            // instead.
            if (FightConfig.selectedId > 0) {
                target = ThingUtil.getThingById(FightConfig.selectedId);
                if(target == null) {
                    FightConfig.selectedId = 0;
                    AppFacade.getInstance().SendNotification("hideNpcHead");
                    return;
                }
                if (target.data.kind == AnKind.USER) {
                    if((Vector2.Distance(target.currentPoint, this._rolePlayer.currentPoint)>MONSTER_RANGE||(target as AnimalPlayer).isDead)) {
                        target.selected=false;
                        FightConfig.selectedId = 0;
                    }
                    return;
                }
                target.selected=false;
                FightConfig.selectedId = 0;
            }
            // While hooking, the stale selection is cleared but no new player is picked.
            if(GlobalVar.hooking) return;
            AppFacade.getInstance().SendNotification("hideNpcHead");
            target = TabThing.getInstance().nextThing(AnKind.USER, true);

            if (target != null)
            {
                if (!(target as UserPlayer).isDead && target.isInitComplete && target.inView)
                {
                	// A player is only picked outside base scenes, when attackable, within
                	// MONSTER_RANGE and allowed by MainWinUtil.canSelected; otherwise nothing is
                	// selected.
                	if(!MapUtil.isBaseScene(PlayerData.getInstance().data.sceneId) 
                        && GlobalVar.fight.canAttack(target,0,false) && Vector2.Distance(target.currentPoint, this._rolePlayer.currentPoint) <= MONSTER_RANGE && MainWinUtil.canSelected(target.data))
                    {
                        FightConfig.selectedId = target.data.roleId;
                        target.selected = true;
                        AppFacade.getInstance().SendNotification("showNpcHead", target.data);
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            else
            {
            }
            
        }
        //攻击物件
        public void autoSelectThing()
        {
			// Does nothing before the first map load, while hooking, or after auto-selection has
			// been switched off.
			if(this._rolePlayer == null || !isAutoSelectThing || GlobalVar.hooking)
				return;

            ThingPlayer target;
			if(FightConfig.selectedId > 0)
			{
				target = ThingUtil.getThingById(FightConfig.selectedId);
				if(target == null)
				{
					FightConfig.selectedId = 0;
					AppFacade.getInstance().SendNotification("hideNpcHead");
					return;
				}
				// An existing selection is kept and its head panel shown again if the thing lost
				// its selected flag.
				if(!target.selected)
				{
					target.selected = true;
					AppFacade.getInstance().SendNotification("showNpcHead", target.data);
				}
				//检查当前选中的角色是否超出范围
				if(target.data.kind == AnKind.NPC)
				{
					// NPCs are deselected beyond NPC_RANGE, except those with npcType 12, which
					// distance never deselects here.
					if(Vector2.Distance(target.currentPoint, this._rolePlayer.currentPoint) > NPC_RANGE && (target as NpcPlayer).anData.npcType != 12)
					{
						target.selected = false;
						FightConfig.selectedId = 0;
					}
				}
				else if(target.data.kind == AnKind.MONSTER)
				{
					if(Vector2.Distance(target.currentPoint, this._rolePlayer.currentPoint) > MONSTER_RANGE || (target as AnimalPlayer).isDead)
					{
						target.selected = false;
						FightConfig.selectedId = 0;
					}
				}
				else if(target.data.kind == AnKind.USER)
				{
					// A selected player is deselected when dead or beyond MONSTER_RANGE, but only
					// while FriendUtil.nearId is 0.
					if((Vector2.Distance(target.currentPoint, this._rolePlayer.currentPoint) > MONSTER_RANGE || (target as AnimalPlayer).isDead) && FriendUtil.nearId == 0)
					{
						target.selected = false;
						FightConfig.selectedId = 0;
					}
				}
			}
			
			// 如果已经选中过目标，则直接返回，直到选中目标死亡，或超出范围。
			if(FightConfig.selectedId > 0)
			{
				return;
			}

            AppFacade.getInstance().SendNotification("hideNpcHead");

			// Monsters come first: the next live, initialised, visible monster is chosen.
			target = TabThing.getInstance().nextThing(AnKind.MONSTER, true);
			if(target != null)
			{
				if(!(target as AnimalPlayer).isDead && target.isInitComplete && target.inView)
				{
					// Both halves of this condition require the monster to be within
					// MONSTER_RANGE, so distance is what decides here.
					if((FightControl.canCollect(target.data.cid) && Vector2.Distance(target.currentPoint, this._rolePlayer.currentPoint) <= MONSTER_RANGE) || 
						(!FightControl.canCollect(target.data.cid) && Vector2.Distance(target.currentPoint, this._rolePlayer.currentPoint) <= MONSTER_RANGE))
					{
						FightConfig.selectedId = target.data.roleId;
						target.selected = true;
						
                        AppFacade.getInstance().SendNotification("showNpcHead", target.data);
						return;
					}
				}
			}
			
			//玩家
            target = TabThing.getInstance().nextThing(AnKind.USER, true);
            if (target != null)
            {
                if (!(target as UserPlayer).isDead && target.isInitComplete && target.inView)
                {
                    // A non-zero FriendUtil.nearId selects the candidate player without the attack
                    // and range checks.
                    if (FriendUtil.nearId != 0)
                    {
                        FightConfig.selectedId = target.data.roleId;
                        target.selected = true;
                        AppFacade.getInstance().SendNotification("showNpcHead", target.data);
                        return;
                    }

					if(MainWinUtil.canSelected(target.data) && GlobalVar.fight.canAttack(target,0, false) && isInSelectArea(target))
					{
						// In scene 60100 a player whose avatar has no BoxCollider is not selected.
						if(MapConfig.currSceneId == 60100 && target.avatar.GetComponent<BoxCollider>()==null) return;
						FightConfig.selectedId = target.data.roleId;
						target.selected = true;
						AppFacade.getInstance().SendNotification("showNpcHead", target.data);
					}
                }
            }
        }
		//玩家不在选择范围内不自动选择
		private bool isInSelectArea(ThingPlayer thing)
		{
			// Defaults to MONSTER_RANGE (650); the two listed scenes allow 1000, so a player 800
			// units away is selectable only there.
			float len = MONSTER_RANGE;
			switch(PlayerData.getInstance().data.sceneId)
			{
				case 30102:
					//决斗场
					len = 1000;
					break;
				case 50001:
					//乾坤神殿
					len = 1000;
					break;
				
			}
			return Vector2.Distance(thing.currentPoint, this._rolePlayer.currentPoint) <= len;
		}

        /// <summary>
        /// Walks directly when no jump links are needed. Otherwise it builds a chain of arrive
        /// actions: walk to the first jump point, jump, walk to the next jump point, and so on,
        /// ending with a walk to endPoint.
        /// </summary>
        public void moveTo(Vector2 endPoint)
        {
			if (isMapClick)
			{
                BaseVo baseVo = new BaseVo();
				baseVo.posX = (int)endPoint.x;
				baseVo.posY = (int)endPoint.y;
                baseVo.sceneId = PlayerData.getInstance().data.sceneId;

                WorldMapUtil.setEndVo(baseVo);
			}				
            // The facing direction is set from the straight line to the destination before the
            // path is computed.
            _rolePlayer.setSpeedDirection(MapConfig.getDirectionByPoint(_rolePlayer.currentPoint, endPoint));
            _rolePlayer.changePath();
            // findPath works on the block types of the start and end points and returns an ordered
            // list of jump links.
            ArrayList link_list = MapDivider.instance.findPath(MapUtil.getBlockType(_rolePlayer.currentPoint.x, _rolePlayer.currentPoint.y),
                MapUtil.getBlockType(endPoint.x, endPoint.y));
            if (link_list == null || link_list.Count == 0)
            {
                //如果无链接数据，直接走到目标点，所有的终点最后都会走2步
                _rolePlayer.doMove(endPoint, null);
            }
            else
            {
                ArriveActionVo start_arrive_vo = null;
                int ex = 0, ey = 0;
                MoveArriveAction firstAction = null;

                // The loop runs backwards so each jump can point to the already-built rest of the
                // route. With two links, i = 1 builds jump1 then walk(end); i = 0 builds jump0
                // then walk(jump point 1) then jump1.
                for (int i = link_list.Count - 1; i >= 0; i--)
                {
                    LinkStruct link_ss = link_list[i] as LinkStruct;
                    JumpPoint jj = MapDivider.instance.getJumpPointData(link_ss.jumpPointKey);
                    		JumpArriveAction jumpAction=new JumpArriveAction(jj.targetX, jj.targetY, jj.id, jj.action,jj.jumpSpeed,jj.jumpAcc, jj.Jumptype,jj.process,null,true,jj.scale,jj.rolescale,jj.jumpEffect);
                    jumpAction.range=jj.r;
                    if (jj.jumpSpeed!=0) jumpAction.jumpSpeed=jj.jumpSpeed;
                    // The last link's jump lands and then walks to the clicked destination.
                    if (i == link_list.Count - 1)
                    {
                        firstAction = new MoveArriveAction((int)endPoint.x, (int)endPoint.y);
                        firstAction.next = null;
                    }
                    else if (start_arrive_vo != null)
                    {
                        // Earlier links walk from their landing to the next link's jump point,
                        // then continue with the chain built so far.
                        LinkStruct nextStruct = link_list[i + 1] as LinkStruct;
                        JumpPoint nextJumpPoint = MapDivider.instance.getJumpPointData(nextStruct.jumpPointKey);
                        firstAction = new MoveArriveAction(nextJumpPoint.posX, nextJumpPoint.posY);
                        firstAction.next = start_arrive_vo;
                        start_arrive_vo = null;
                    }
                    jumpAction.next=firstAction;
                    // Only the first link's jump point becomes the initial walk target (ex, ey);
                    // start_arrive_vo is then the head of the chain.
                    if (i == 0)
                    {
                        ex = jj.posX;
                        ey = jj.posY;
                    }
                    start_arrive_vo = jumpAction;
                }

                _rolePlayer.doMove(new Vector2(ex, ey), start_arrive_vo);
            }

        }
        /// <summary>
        /// Marks the move as a map-driven destination; the flag stays set until the next map click
        /// clears it.
        /// </summary>
        public void moveToForMiniMap(Vector2 endPoint) { //小地图寻路
            isMapClick = true;
            _rolePlayer.moveToObject(endPoint, RolePlayer.SCENE);
        }

        /// <summary>
        /// Runs once per login, on the first map load. It registers the player singleton as a thing
        /// and, unless rvtype is 2, requests the initial state of each game system.
        /// </summary>
        public void initPlayer()
        { //初始化玩家
            this._rolePlayer = RolePlayer.getInstance(); //角色信息

            _rolePlayer.initThingData(PlayerData.getInstance().data);
            _rolePlayer.updateSceneXY();

            // Adding the player to ThingUtil and raising the sort and move flags lets the thing
            // loop pick the player up.
            ThingUtil.add(_rolePlayer);
            _rolePlayer.stopMove();
            ThingUtil.isDepthSort = true;
            ThingUtil.isMoveChage = true;

            EquipExtractConfigData.getInstance().ReadEquipExtractConfig();


            // rvtype 2 requests only the skill list and money; the full request set is in the else
            // branch.
            if (ServerConfig.rvtype == 2)
            {
                AppFacade.getInstance().SendNotification("sSkillList");
                AppFacade.getInstance().SendNotification("sGetMoney"); //货币
            }
            else
            {
                AppFacade.getInstance().SendNotification("sgetChatLimitLevel");

                AppFacade.getInstance().SendNotification("sHellList");//试炼副本

                AppFacade.getInstance().SendNotification("sFunctionList");
                LuaManager.instance.playLua("core","GetDailyData");

                AppFacade.getInstance().SendNotification("sTaskList");



                AppFacade.getInstance().SendNotification("sGetPetInfo");

                AppFacade.getInstance().SendNotification("sGetPackInfo", 1);
                AppFacade.getInstance().SendNotification("sGetPackInfo", 3);
                AppFacade.getInstance().SendNotification("sGetPackInfo", 2);

                AppFacade.getInstance().SendNotification("GetAllFlagState");

                AppFacade.getInstance().SendNotification("sRideInfo");

                AppFacade.getInstance().SendNotification("S_getJiziInfo");


                AppFacade.getInstance().SendNotification("sGetMoney"); //货币
                AppFacade.getInstance().SendNotification("sGetPlayerPropertyInfo");
                AppFacade.getInstance().SendNotification("sRedpointInfo"); //红点提示	
                AppFacade.getInstance().SendNotification("sGoodFriendInfo");//好友信息
                AppFacade.getInstance().SendNotification("sGetActivityListInfo");


                PlayerConnect.sRequestScene();


                AppFacade.getInstance().SendNotification("sChargeInfo"); //首冲
                AppFacade.getInstance().SendNotification("sVipInfo");


                AppFacade.getInstance().SendNotification("sSkillList"); //技能列表
                AppFacade.getInstance().SendNotification("sGetFirstChargeInfo");
                AppFacade.getInstance().SendNotification("sGetContinueRecharge");
                AppFacade.getInstance().SendNotification("sHookingInfo"); //发送挂机信息
                AppFacade.getInstance().SendNotification("sGetFayinAward"); //法印
                AppFacade.getInstance().SendNotification("sGetEquipAward"); //装备
                AppFacade.getInstance().SendNotification("sGetMallInfo", 1);
                AppFacade.getInstance().SendNotification("sGetMallInfo", 2);
                AppFacade.getInstance().SendNotification("sGetMallInfo", 3);
                AppFacade.getInstance().SendNotification("sGetMallInfo", 4);
                AppFacade.getInstance().SendNotification("sGetWuXianHaoLi");

                AppFacade.getInstance().SendNotification("sGoldInvest");
                AppFacade.getInstance().SendNotification("sGetOpenedModules");

                AppFacade.getInstance().SendNotification("Sgetteaminfo"); //组队
                AppFacade.getInstance().SendNotification("sgetSelfFaction"); //家族
                AppFacade.getInstance().SendNotification("sMyFactionInfo");
                AppFacade.getInstance().SendNotification("sMailList");//mail

                AppFacade.getInstance().SendNotification("sgetplayertitle");//称号
                AppFacade.getInstance().SendNotification("sGetGeneralInfo");


                AppFacade.getInstance().SendNotification("sEnterChangeLife");

                AppFacade.getInstance().SendNotification("sgetDesignation");
                AppFacade.getInstance().SendNotification("sgetDesignationAttr");
                AppFacade.getInstance().SendNotification("sSkillCDList"); //技能CD信息
                AppFacade.getInstance().SendNotification("SGetDailyTaskInfo");//请求日常活动
                AppFacade.getInstance().SendNotification("sFayinInfo");//请求法印
                AppFacade.getInstance().SendNotification("sgetGiftPackInfo");
                AppFacade.getInstance().SendNotification("sGetWelfare");
                AppFacade.getInstance().SendNotification("S_getYuling");
                AppFacade.getInstance().SendNotification("S_getQitian");
                AppFacade.getInstance().SendNotification("sgetSupplicate");
                AppFacade.getInstance().SendNotification("S_getKaifuKH");
                AppFacade.getInstance().SendNotification("rFashionInfo");
                AppFacade.getInstance().SendNotification("S_GETTAOZHUANG");
                AppFacade.getInstance().SendNotification("SclientLoadComplete");
                AppFacade.getInstance().SendNotification("sgetredpointdata");
                AppFacade.getInstance().SendNotification("sFactionSkill");
                
                AppFacade.getInstance().SendNotification("sGodSoulGetInfo");
                AppFacade.getInstance().SendNotification("sArtifactGetInfo");
                AppFacade.getInstance().SendNotification("sGetSoulInfo");
                AppFacade.getInstance().SendNotification("sFactionCopyInfo");
                
                AppFacade.getInstance().SendNotification("sResourceRewardState");
                AppFacade.getInstance().SendNotification("sBeastInfo");
                AppFacade.getInstance().SendNotification("s_GetInnateInfo");
                AppFacade.getInstance().SendNotification("sGetmarryinfo");
                AppFacade.getInstance().SendNotification("sGetZeroInfo");
                AppFacade.getInstance().SendNotification("sFayinTowerInfo");
                AppFacade.getInstance().SendNotification("sGetAllPoppleRedPacketInfo", 0);
                AppFacade.getInstance().SendNotification("sgetMemberInfo");
                AppFacade.getInstance().SendNotification("sGetHookingInfo");
                AppFacade.getInstance().SendNotification("S_getKaifuKH");

                // Achievement data is requested on a delayed timer rather than with the burst of
                // requests above.
                FrameTimerManager.getInstance().add(60 , 1, this.ongetAchievement);
                // The player's pet is spawned locally when petCid is set. Its model comes from the
                // config's modelID, falling back to the pet cid itself.
                if (_rolePlayer.usData.petCid > 0)
                {
                    PetData petData = new PetData();
                    petData.roleId = ThingIdBuild.petId;
                    petData.cid = _rolePlayer.usData.petCid.ToString();
                    Dictionary<string, object> config = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), petData.cid) as  Dictionary<string, object>;
                    
                    if(config.ContainsKey("modelID"))
                    {
                        petData.srcCid = JsonUtil.getString(config, "modelID");
                    }
                    else
                    {
                        petData.srcCid = petData.cid;
                    }
                    
                    petData.kind = AnKind.PET;
                    petData.category = "mounts";
                    petData.ownerId = PlayerData.getInstance().data.roleId;
                    petData.self = true;
                    ThingUtil.addPet(petData);
                }

                AppFacade.getInstance().SendNotification("sGetOnLineData");
            }
        }
        /**
		 * 设置当前屏幕的视野中心 
		 * @param x
		 * @param y
		 * 
		 */
        public void setViewCenter(float x, float y) {
            this.x = x;
            this.y = y;
            SceneRange.updateViewRange(x, y);
            this._mapDraw.updateView(false);
        }

        //获取角色的成就信息
        private void ongetAchievement()
        {
            AppFacade.getInstance().SendNotification("getPersonGrownUp");
            AppFacade.getInstance().SendNotification("getPetCulture");
            AppFacade.getInstance().SendNotification("getEquipBuild");
            AppFacade.getInstance().SendNotification("getActivityDaily");
            AppFacade.getInstance().SendNotification("getSocialRelation");
            AppFacade.getInstance().SendNotification("getKindJourney");
            AppFacade.getInstance().SendNotification("getOverviewInfo");

        }
        //重新连接
        private void onReconnect()
        {
            // Loads the "AutoUpdate" Unity scene by name.
            UnityEngine.Application.LoadLevel("AutoUpdate");
        }


        /// <summary>
        /// Read-only access to the map GameObject created in init.
        /// </summary>
        public GameObject MapRoot
        {
            get
            {
                return this.maproot;
            }
        }
        /// <summary>
        /// With _rolePlayer cleared, the next dataLoadCompleteHandler takes the first-login path
        /// and calls initPlayer again.
        /// </summary>
        public void destroy()
        {
            _rolePlayer = null;  //切换账号会跳场景，需要赋值为null，否则会出现人物消失的情况				
            ResidueShadowManager.getInstance().dispose();			
            FrameTimerManager.getTimer("default").remove(this.unloadResource);

        }
    }
}
