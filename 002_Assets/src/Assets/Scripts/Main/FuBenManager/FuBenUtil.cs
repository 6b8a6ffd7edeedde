/*
 * Decides what the client shows and changes when the player enters a scene, and drives the steps
 * at the end of a dungeon. A lazily created singleton holds the per-scene state: the FubenTypeVo
 * for the current scene, the dungeon countdown widget, the PK mode saved before a PK scene and the
 * last win result. Public static flags record which kind of scene is active, for other code to
 * read. updateScene resets those flags and clears what the previous scene left behind, then takes
 * the first matching branch by scene id and sends AppFacade notifications carrying the vo.
 * ShowFubenFinish either opens the results screen (at once or after a timer) or starts the exit
 * countdown. Most of the static predicates test MapConfig.currSceneId, either by exact id or by an
 * integer-division prefix.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using msg;

namespace AssemblyCSharp
{
    public class FuBenUtil
    {
        public const int FACTION_GUARD_SCENEID = 30001;//帮派护送大保场景ID
        public const int FIGHTING_READY_SCENE = 30101; //帮派战：战场准备区
        public const int FIGHTING_SCENE = 30102; //帮派战：战场
        public const int XIAN_YU_ZHENG_BA = 30201;//霸业鏖战
        public const int FACTION_PROTECT = 30301;//帮派小保场景ID
        public const int FACTION_EXPRESS = 30401;
        public const int TREASUREMAP_SCENEID = 10300;
        public const int MAIN_CITY = 10400;
        public const int RI_YUE_ZHENG_HUI = 40003; //日月争辉
        public const int SHUSHAN = 40004; //仙缘圣地
        public const int TowardsWelkin = 40005;//登峰造极
        public const int AREA = 50001;//异色枫林
        public const int WORLD_BOSS = 40001;//世界BOSS
        public const int GONG_BOSS = 40101;//宫BOSS
        public const int PUSH_BOSS = 40103;//天仙宫BOSS
        public const int PUSH_BOSS2 = 40113;//大天仙宫BOSS
        public const int LIPUSH_BOSS = 40104;//离火宫
        public const int topWarSceneId = 40006;//巅峰战场
        public const int SELF_DELIVERY = 50201;
        public const int XINSHOU_MAP = 1001001;//新手地图
        public const int ZHUANGBI_FUBEN = 3002001;//装备地图
        public const int FAQI_FUBEN = 3006001;//法器
        public const int FAQI_FUBEN1 = 3006002;//法器
        public const int FAQI_FUBEN2 = 3006003;//法器
        public const int FAQI_FUBEN3 = 3006004;//法器
        public const int FAQI_FUBEN4 = 3006005;//法器
        public const int JINGJIE_FUBEN = 3004001;//祭天礼
        public const int JINGJIE_FUBEN1 = 3004002;//祭天礼
        public const int JINGJIE_FUBEN2 = 3004003;//祭天礼
        public const int JINGJIE_FUBEN3 = 3005001;//试炼之塔
        public const int JINGJIE_FUBEN4 = 3005002;//试炼之塔
        public const int JINGJIE_FUBEN5 = 3005003;//试炼之塔
        public const int EXP_FUBEN_SINGLE = 3007001;//主角验证
        public const int EXP_FUBEN_TEAM = 3015001;//队伍验证
        public const int XILIAN_FUBEN = 3008001;//洗炼
        public const int SKILL_FUBEN = 3010001;//技能
        public const int NEWBIE_FUBEN2 = 60400;
        /// <summary>
        /// Same value as TREASUREMAP_SCENEID, so both names match scene 10300.
        /// </summary>
        public const int FACTION_CAR_MAP = 10300; //跑商地图id
        public const int ARENA_MAP = 3020001;
        public const int GROUP_BOSS = 3009001;//群仙Boss
        public const int FACTION_MEETING = 3021001;//帮派宴会
        public const int FACTION_BATTLE = 3022001;//帮派战场
        public const int MAP_TREASURE_FORBIDDEN = 1082001;//禁地宝藏
        public const int MARRY_WEEDDING = 3027001;//婚礼
        public const int COUPLES_FUBEN = 1086001;
        /// <summary>
        /// This and the next two are not full scene ids but prefixes: isQinYun, isQinYunDuobao and
        /// isfactionGuard compare them against currSceneId / 1000, so 3030 matches 3030000–3030999.
        /// </summary>
        public const int QINGYUN_FUBEN = 3030;
        public const int QINGYUNDUOBAO_FUBEN = 3031;
        public const int FACTIONGUARD = 3032;
        /// <summary>
        /// Read at the end of updateScene: "taixu" starts TaiXuFubenEffect and "zhuxian" starts
        /// ZhuXianFubenEffect. Nothing in this class resets it, so the effect starts again on every
        /// later updateScene until other code changes it.
        /// </summary>
        public static string dramaEffect;
        /// <summary>
        /// Built by getInstance on first use. clear sets it back to null, so the next getInstance
        /// returns a fresh object with vo and the countdown widget unset.
        /// </summary>
        private static FuBenUtil instance;

        /// <summary>
        /// updateScene sets it to AREA, FACTION_PROTECT or FACTION_EXPRESS when entering those
        /// scenes. It is set back to 0 on any scene whose current id is outside 20300–20399. A
        /// nonzero value in a dungeon or fighting scene is what creates FubenCountDownPanel2.
        /// </summary>
        public static int fuBenId = 0;    //副本场景id
        public static int chapter = 0;  //章节
        public static int piece = 0;    //节
        /// <summary>
        /// Copied from GlobalVar.hooking each time showExit runs. The ZhuXian branch of updateScene
        /// reads it before its own showExit call, so it sees the value stored by the previous call.
        /// </summary>
        private bool isHook = false;
        /// <summary>
        /// Replaced by a new object on every updateScene. Until that point it still describes the
        /// scene being left, which is what the world-boss and ZhanYao/ZhuXian checks near the top
        /// of updateScene rely on.
        /// </summary>
        private FubenTypeVo vo;
        public static int left_relive = 0; //本次副本剩余复活次数
        /// <summary>
        /// On entering a base scene while this is true, updateScene creates a FubenFailTip. Every
        /// updateScene then sets it back to false, so the tip is shown at most once per failure.
        /// </summary>
        public static bool isfail = false; //副本是否挑战失败过

        /// <summary>
        /// When true, every updateScene ends with ShowFirstTip. Neither updateScene nor clear
        /// resets it.
        /// </summary>
        public static bool isFirstEnter = false;//首次进入
        //是否处于仙域争霸场景
        public static  bool isInXianYuZhengBa = false;
        //是否处于帮派争霸场景
        public static  bool isInFactionFighting = false;
        //是否处于帮派小保场景
        public static  bool isInFactionProtect = false;
        //是否处于世界Boss场景
        public static  bool isWorldBoss = false;
        //世界Boss是否正在起跳
        public static bool isBeginWorldBoss = false;
        //是否第二次起跳
        public static  bool isSecondJump = false;
        //是否在异色枫林场景
        public static bool isInArea = false;
        /// <summary>
        /// This flag, isInTopWar and isTaiXu are set by their updateScene branches and cleared at
        /// the start of every updateScene and in clear.
        /// </summary>
        public static  bool isInTowards = false;
        public static bool isInTopWar = false;
        public static bool isInGongBoss = false;
        public static bool isTaiXu = false;

        //副本倒计时
        private GameCopyConductCountDown GcConductCountDown;

        //进挑战副本之前的pk模式
        private int beforePKMode;
        /// <summary>
        /// Saved by ShowFubenFinish and handed to the results menu by ShowStatementsUI. When
        /// ShowStatementsUI runs from a timer, it sends whatever result is stored at that moment.
        /// </summary>
        private CopyWinResult copyWinResult;

        /// <summary>
        /// Scene id of the vo built by the last updateScene, or 9999999 before any scene has been
        /// recorded.
        /// </summary>
        public int LastFubenID {
            get {
                if (vo != null)
                    return vo.sceneId;
                return 9999999;
            }
        }

        /// <summary>
        /// Holds no setup. Fields keep their defaults until updateScene or ShowFubenFinish fills
        /// them, so beforePKMode starts at 0.
        /// </summary>
        public FuBenUtil() {
        }

        /// <summary>
        /// 副本结束第一步
        /// </summary>
        /// <param name="object">msg.CopyWinResult.</param>
        public void ShowFubenFinish(CopyWinResult msg)
        {
            // Stored before any branch runs, because ShowStatementsUI reads the field instead of
            // taking a parameter, in some cases after a timer delay.
            copyWinResult = msg;
            // When help is 1, a centre float text is built from language key 104157 with helpScore
            // filled in. If itemList is present, the items are cleared and score and exp are
            // zeroed, so the results screen shows no rewards.
            if (msg.help == 1)
            {
                FloatTextControl.addCenterSingle(string.Format(LanUtil.getValue(104157) ,msg.helpScore));
                if (copyWinResult.itemList != null)
                {
                    copyWinResult.itemList.Clear();
                    copyWinResult.score = 0;
                    copyWinResult.exp = 0;
                }
            }
            // Only hell maps use a delay. If the award effect plays, the screen waits 4 timer
            // units and delayTime is cut by the same amount. Example: delayTime 10 with the effect
            // gives a 4-unit wait and delayTime 6. Without the effect the delay is 0 but still
            // goes through the timer.
            int delay = 0;
            if (isHellFuBen()) 
            {
                if (showHellAwardEffect())
                { 
                    delay = 4; 
                } 
                copyWinResult.delayTime -= delay;
                FrameTimerManager.getTimer("default").add(delay, 1, ShowStatementsUI);
            }
            else if (isFaqiMap() || isExpMap() || isXlLian() || isArenaMap() || 
                isFayinTower() || isLimitTreasure()  || isSingleTreasure() || 
                isMeleeMap() || isGodSoul() || isSkyStair() || 
                isBountyCopy() || isQinYun() || isQinYunDuobao() || isfactionGuard() || isCouplesCopy())
            {
                ShowStatementsUI();
            }
            else if (isPKMap())
            {
                // The PK result is prepared first, so isCommonPKWin can be read.
                // pkXiaoYingLingType changes only from 0 to 1, and only on a loss.
                GameCopyManager.getInstance().makeCommonPKOverResult(copyWinResult);
                if (GameCopyManager.getInstance().pkXiaoYingLingType == 0 && !GameCopyManager.getInstance().isCommonPKWin())
                {
                    GameCopyManager.getInstance().pkXiaoYingLingType = 1;
                }
                ShowStatementsUI();
            }
            else
            {
                // Every other map gets no results screen here, only the exit countdown, and only
                // when delayTime is positive.
                CountDownExit(msg);
            }
        }

        /// <summary>
        /// 是否有显示地狱奖励
        /// </summary>
        bool showHellAwardEffect()
        {
            // Returns true only when the award thing, its avatar, the configured effect child and
            // that child's "baoza" child are all found. The id from MapUtil.getHellAward goes
            // through long.Parse, so it must be numeric.
            string id = MapUtil.getHellAward(MapConfig.currSceneId);
            if (!string.IsNullOrEmpty(id))
            {
                ThingPlayer player = ThingUtil.getThingById(long.Parse(id));
                if (player == null || player.avatar == null)
                {
                    return false; 
                }
                // The effect child's name comes from the "robot" mini config under the key
                // "<id>.effect".
                string effName = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), id + ".effect");
                if (!string.IsNullOrEmpty(effName))
                {
                    Transform effObj = player.self.transform.FindChild(effName);
                    if (effObj != null)
                    {
                        Transform bao = effObj.FindChild("baoza");
                        // Scheduled as soon as the effect child exists, even when "baoza" is
                        // missing and the method goes on to return false.
                        FrameTimerManager.getTimer("default").add(1, 1, onHellEffEnd);
                        if (bao != null)
                        {
                            bao.gameObject.SetActive(true);
                            Hashtable ht = new Hashtable();
                            ht.Add("time", 0.5);
                            ht.Add("delay", 1);
                            // The player's 2D map point goes into x and z of the target, with y
                            // set to 0. Both tweens start after a delay of 1 and run for 0.5, so
                            // the avatar moves to the player and shrinks to half size together.
                            ht.Add("position", new Vector3(GlobalVar.player.currentPoint.x, 0, GlobalVar.player.currentPoint.y));
                            ht.Add("islocal", true);
                            ht.Add("easetype", iTween.EaseType.linear);
                            iTween.MoveTo(player.avatar, ht);
                            ht = new Hashtable();
                            ht.Add("time", 0.5);
                            ht.Add("delay", 1);
                            ht.Add("scale", new Vector3(0.5f, 0.5f, 0.5f));
                            ht.Add("easetype", iTween.EaseType.linear);
                            iTween.ScaleTo(player.avatar, ht);
                            //销毁
                            FrameTimerManager.getTimer("default").add(3, 1, onHellEnd);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs from the 1-unit timer set in showHellAwardEffect. It looks up the award thing and
        /// its effect child again by the same id and config key, then hides that child. Nothing
        /// happens if the scene is no longer a hell map.
        /// </summary>
        void onHellEffEnd()
        {
            if(isHellFuBen())
            {
                ThingPlayer player = ThingUtil.getThingById(long.Parse(MapUtil.getHellAward(MapConfig.currSceneId)));
                Transform effObj = player.self.transform.FindChild(JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), MapUtil.getHellAward(MapConfig.currSceneId) + ".effect"));
                effObj.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Runs from the 3-unit timer and removes the award thing by id. It is skipped if the
        /// current scene is no longer a hell map.
        /// </summary>
        public void onHellEnd()
        {
            if (isHellFuBen())
            {
                ThingUtil.removeThing(long.Parse(MapUtil.getHellAward(MapConfig.currSceneId)));
            }
        }


        /// <summary>
        /// Takes object so it can be used as a callback. It casts to CopyWinResult and does nothing
        /// unless delayTime is above 0. The isExitCountDown flag is set before the alert and the
        /// notification.
        /// </summary>
        public void CountDownExit(object msg) {
            CopyWinResult cwr = msg as CopyWinResult;
            if (cwr.delayTime > 0)
            {
                FuBenManager.getInstance().isExitCountDown = true;
                ExitFuBenAlert.getInstance().show(cwr.delayTime);
                AppFacade.getInstance().SendNotification("sOnFuBenExitCountDown");
            }
        }
        /// <summary>
        /// 副本结束第二步
        /// </summary>
        public void ShowStatementsUI() {
            // Opens the "GAMECOPYOVER" module with the stored copyWinResult as payload.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GAMECOPYOVER", 0, 1, null, copyWinResult));
        }

        /// <summary>
        /// Shows the fuben count down.
        /// </summary>
        /// <param name="time">副本持续时间.</param>
		public void ShowFubenCountDown(int time)
		{
            // The GameCopyStatus config is keyed by the first four digits of the current scene id,
            // so the id needs at least four digits. Example: 3006001 gives "3006". A five-digit id
            // such as 30101 gives "3010", the same key as 3010001.
            Dictionary<string ,object> GameCopyStatusConfig = ConfigManager.getInstance().getMiniJson("GameCopyStatus") as Dictionary<string ,object>;
            String strTheOne = MapConfig.currSceneId.ToString().Substring(0, 4);
            if (GameCopyStatusConfig.ContainsKey(strTheOne))
            {
                 Dictionary<string ,object> jsonTheOne =  GameCopyStatusConfig[strTheOne] as Dictionary<string ,object>;
                // The countdown is created only when that config entry has isShowOverTime set to
                // 1. Scenes without an entry get no countdown.
                if (JsonUtil.getInt(jsonTheOne, "isShowOverTime") == 1)
                {
                    CreateFubenCountDown(time);
                }
            }
          
        }
        void CreateFubenCountDown(int time) {
            // Does nothing if a countdown already exists or time is 0 or negative, so a second
            // call never stacks a second widget.
            if (GcConductCountDown == null && time > 0)
            {
                GcConductCountDown = UICreate.create<GameCopyConductCountDown>(DataUtils.getTopLeftGo);
                GcConductCountDown.initCounDown(time);
            }
        }

        /// <summary>
        /// A new countdown is still subject to the time &gt; 0 check in CreateFubenCountDown. An
        /// existing one only has its time reset.
        /// </summary>
        public void resetFubenCountDown(int time)
        {
            if (GcConductCountDown == null)
            {
                this.CreateFubenCountDown(time);
            }
            else
            {
                  GcConductCountDown.resetTime(time);
            }
        }

        /// <summary>
        /// 销毁副本倒计时
        /// </summary>
        public void DestroyFubenCountDown()
        {
            // Uses Unity's object truth test, which is also false for an already-destroyed
            // component. The field is then set to null so CreateFubenCountDown can build a new
            // one.
            if (GcConductCountDown)
            {
                UnityEngine.Object.Destroy(GcConductCountDown.gameObject);
                GcConductCountDown = null;
            }
        }

        ///<summary>
        ///开始副本倒计时
        ///</summary>
        public void ShowStartCountDown(int time)
        {
            // Same four-digit GameCopyStatus lookup as ShowFubenCountDown, but it checks the
            // isShowStartTime flag.
            Dictionary<string, object> GameCopyStatusConfig = ConfigManager.getInstance().getMiniJson("GameCopyStatus") as Dictionary<string, object>;
            String strTheOne = MapConfig.currSceneId.ToString().Substring(0, 4);
            if (GameCopyStatusConfig.ContainsKey(strTheOne))
            {
                Dictionary<string, object> jsonTheOne = GameCopyStatusConfig[strTheOne] as Dictionary<string, object>;
                if (JsonUtil.getInt(jsonTheOne, "isShowStartTime") == 1)
                {
                    createStartFuBenAlert(time);
                }
            }
        }

        void createStartFuBenAlert(int time)
        {
            // A positive time shows the start alert and sends sOnFuBenStartCountDown. With no time
            // left in a faction battle, it instead marks the fenglu effect as not needed and
            // removes the "xianmengzhengba_fenglu" scene effect.
            if (time > 0)
            {
                StartFuBenAlert.getInstance().show(time);
                AppFacade.getInstance().SendNotification("sOnFuBenStartCountDown", true);
            }
            else if (isFactionBattle())
            {
                FactionBattleMgr.getInstance().isNeedntLoadFengLu = true;
                ThingUtil.removeSceneEffectBySrc("xianmengzhengba_fenglu");
            }
        }

        void checkFuBenTip()
        {
            // Both timers are removed first, so callbacks scheduled for an earlier scene cannot
            // fire in the new one or stack with the new ones.
            FrameTimerManager.getTimer("default").remove(toCheckCopyMonsterBlood);
            FrameTimerManager.getTimer("default").remove(toCheckCopyNumTip);
            if (GameCopyManager.getInstance().isShowPopUpTip(MapConfig.currSceneId))
            {
                if (GameCopyManager.getInstance().isContainPopUpKey(MapConfig.currSceneId, "bloodTip"))
                {
                    // Parameter index 0 of the bloodTip (or numTip) settings is the delay before
                    // the one-shot check runs.
                    FrameTimerManager.getTimer("default").add(int.Parse(GameCopyManager.getInstance().getShowParmByIndex(0, MapConfig.currSceneId, "bloodTip").ToString()), 1, toCheckCopyMonsterBlood);
                }
                if (GameCopyManager.getInstance().isContainPopUpKey(MapConfig.currSceneId, "numTip"))
                {
                    FrameTimerManager.getTimer("default").add(int.Parse(GameCopyManager.getInstance().getShowParmByIndex(0, MapConfig.currSceneId, "numTip").ToString()), 1, toCheckCopyNumTip);
                }
            }
        }
        void toCheckCopyMonsterBlood()
        {
            // The pop-up check is repeated because the scene may have changed during the delay.
            if (GameCopyManager.getInstance().isShowPopUpTip(MapConfig.currSceneId))
            {
                // Parameter 2 is parsed as a float and parameter 1 is passed as a string to
                // checkMosnterBlood. A true result asks TaskQuickStrongerManager to show its
                // panel.
                if (ThingUtil.checkMosnterBlood(float.Parse(GameCopyManager.getInstance().getShowParmByIndex(2, MapConfig.currSceneId, "bloodTip").ToString()), GameCopyManager.getInstance().getShowParmByIndex(1, MapConfig.currSceneId, "bloodTip").ToString()))
                {
                    TaskQuickStrongerManager.GetInstance().TryShowPanel();
                }
            }
        }
        //副本中怪物数量，满足条件时提示
        void toCheckCopyNumTip()
        {
            if (GameCopyManager.getInstance().isShowPopUpTip(MapConfig.currSceneId))
            {
                // Shows the panel when fewer monsters were killed than parameter 1. Example: a
                // threshold of 20 with 12 kills shows it; 20 kills does not.
                if (GameCopyManager.getInstance().curKillMonsterNum < int.Parse(GameCopyManager.getInstance().getShowParmByIndex(1, MapConfig.currSceneId, "numTip").ToString()))
                {
                    TaskQuickStrongerManager.GetInstance().TryShowPanel();
                }
            }
        }

        #region 地图状态判断
        /// <summary>
        /// Returns true if either the passed id or the current scene is a couples map (id / 1000 ==
        /// 1086). The passed id wins: it sets setIsGc(true). Only the current scene matching sets
        /// it to false.
        /// </summary>
        public static bool isCheckCouple(int sceneId)
        {
            if(isCouplesCopy(sceneId))
            {
                GameCopyUtil.setIsGc(true);
                return true;
            }
            else if(isCouplesCopy())
            {
                GameCopyUtil.setIsGc(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on each scene change. It clears scene flags, undoes what the previous scene set up,
        /// builds a new vo, and then takes only the first matching branch. Most predicates in the
        /// chain read MapConfig.currSceneId, not the sceneId argument.
        /// </summary>
        public void updateScene(int sceneId) {

            // isInFactionProtect is not reset here. The later branch for leaving FACTION_PROTECT
            // needs its old value to detect the exit. isBeginWorldBoss, isSecondJump and
            // isInGongBoss are not reset here either.
            isInXianYuZhengBa = false;
            isInFactionFighting = false;
            isWorldBoss = false;
            isInArea = false;
			isInTowards = false;
            isInTopWar = false;
            isTaiXu = false;


            // After removing the double negation, the flag is true for melee maps, game copies
            // (3xxxxxx), couples copies, sky stair and cross-server invade maps.
            AppFacade.getInstance().SendNotification("ChangeToprightState", !(!isMeleeMap() && !isInGameCopy() && !isCouplesCopy() && !isSkyStair()) || isSpanvade());
            AppFacade.getInstance().SendNotification("HideSettingIcon", true);
			FactionExpressTipPanel.GetInstance ().DestroySubviews ();

            ExitFuBenAlert.getInstance().removeObj();
            GameCopyManager.getInstance().soulDropIndex = 1;
            FuBenManager.getInstance().isDropInScreen = false;
            GameCopyManager.getInstance().isGoToHookPosFirst = true;
            GameCopyManager.getInstance().curKillMonsterNum = 0;//清除副本通关信息
            LimitActiviteHintUI.getInstance().hide(isSkyStair());
            
            // Reschedules the blood and kill-count tips for the current scene, after cancelling
            // any left from the previous one.
            checkFuBenTip();
            if (isSkyStair())
            {
                PopupUtil.closeAllWin();
            }

            // -100 means no PK mode is saved. A mode saved on entering an arena, PK, melee or
            // faction battle map is sent back here on the next scene change and then cleared.
            // Because the field starts at 0, the first call on a new instance sends mode 0.
            if (beforePKMode != -100)
			{
				AppFacade.getInstance().SendNotification("sBattleMode", beforePKMode);
				beforePKMode = -100;
			}

            if (GameCopyManager.getInstance().isLeaveCopyFromFactionCopy)
            {
                GameCopyManager.getInstance().isLeaveCopyFromFactionCopy = false;
                AppFacade.getInstance().SendNotification("sFactionCopyInfo");
            }

            if (sceneId == ZHUANGBI_FUBEN)
            {
                new DramaExeFuben0().start();
            }

            // vo still holds the previous scene here, so the boss head and opera alert are closed
            // when leaving the world boss map.
            if (vo != null && vo.sceneId == WORLD_BOSS) {
                AppFacade.getInstance().SendNotification("hideBossHead");
                ImageOperaAlert.getInstance().dispose();
            }

            if (vo != null && (isZhanYaoFuBen(vo.sceneId) || isZhuXianFuBen(vo.sceneId)))
            {
                AppFacade.getInstance().SendNotification("hideBossHead");
            }

            // Called with 0, so it tests the current scene. fuBenId is kept only inside
            // 20300–20399 and is otherwise zeroed before the branches below may set it again.
            if (!isZhanYaoFuBen(0))
            {
                fuBenId = 0;
            }

            if (MapUtil.isBaseScene(sceneId))
            {
                if (FuBenUtil.isfail)
                {
                    UICreate.create<FubenFailTip>(DataUtils.getMainUIGo);
                }
            }

            isfail = false;
            AppFacade.getInstance().SendNotification("hookIconState", 1);
            // Every scene starts with fubenExitState 1. Each branch below overwrites the fields it
            // needs before sending the vo.
            vo = new FubenTypeVo();
            vo.sceneId = sceneId;
            vo.fubenExitState = 1;
            if (sceneId == SHUSHAN)
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("shuShan", -1, 2, null, null));
                vo.fubenExitState = 3;
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
            }

            else if (isYouLinHeFuBen())
            {
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", false);
            }

            else if (sceneId == FACTION_GUARD_SCENEID)
            {//帮派护送
                vo.fubenExitState = 7;
                vo.showFuBenPanelIndex = 4;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", -1, 2, null, null));
            }

            else if (sceneId == FIGHTING_SCENE || sceneId == FIGHTING_READY_SCENE)
            {//帮派战
                isInFactionFighting = true;
                FactionFightingUtil.isInFightingScene();
                AppFacade.getInstance().SendNotification("showMiniMap", false);
                if (sceneId == FIGHTING_READY_SCENE)
                {
                    vo.fubenExitState = 7;
                    AppFacade.getInstance().SendNotification("fubenButton", vo);
                }
                vo.showFuBenPanelIndex = 0;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);

                //帮派战场景，隐藏帮队聊一体化
                AppFacade.getInstance().SendNotification("TaskAndTeamVisible", false);
                TaskAndTeamPanel.instance.Hide(true);
            }

            else if (sceneId == AREA)
            {
                fuBenId = AREA;
                isInArea = true;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("area", 0, 2, null, null));
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                AppFacade.getInstance().SendNotification("showFightingInfoPanel");
                if (GlobalVar.player != null)
                {
                    // Facing depends on which side of x = 1000 the player stands. Example: x 800
                    // gives direction -5 and x 1200 gives 170. The pet gets the same rule from its
                    // own position.
                    if (GlobalVar.player._currentPoint.x < 1000)
                    {
                        GlobalVar.player.direction = -5;
                    }
                    else
                    {
                        GlobalVar.player.direction = 170;
                    }
                    if (GlobalVar.player.pet != null)
                    {
                        if (GlobalVar.player.pet._currentPoint.x < 1000)
                        {
                            GlobalVar.player.pet.direction = -5;
                        }
                        else
                        {
                            GlobalVar.player.pet.direction = 170;
                        }
                    }
                }
                AppFacade.getInstance().SendNotification("hideNpcHead");
                AppFacade.getInstance().SendNotification("showMiniMap", false);
            }
            else if (sceneId != AREA && AreaUtil.isBeginGame)
            {
                fuBenId = 0;
                AreaUtil.isBeginGame = false;
                if (AreaUtil.haveClickBeStrongButton)
                {
                    AreaUtil.haveClickBeStrongButton = false;
                }
                else if (NpcTalkPopup.instance == null)
                {
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("area", 0, 1, null, null));
                }
                vo.showFuBenPanelIndex = 0;
                vo.fubenExitState = 0;
                resetToNormalScene();
            }
            else if (isBeiJiFuBen())
            {
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", false);
            }
            else if (isZhanYaoFuBen())
            {
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", true);
            }
            else if (isCoupleFuben())
            {
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                UICreate.create<PoemInfoPanel>(DataUtils.getMainUIGo);
            }
            else if (isFourxiangFuBen())
            {
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
            }
            else if (isXianzhong())
            {
                AppFacade.getInstance().SendNotification("hookIconState", 0);
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                vo.fubenExitState = 3;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", true);
            }
            else if (isZhuXianFuBen())
            {
                // isHook was stored by an earlier showExit. If it is true, hooking is restarted
                // before showExit(false) stores the current hooking state.
                if (isHook) HookControl.Instance.Start ();//新逻辑，副本退出的时候，设置成一开始的挂机状态
                showExit (false);
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                vo.fubenExitState = 2;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", false);
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", -1, 2, null, null));
            }
            else if (isTaiXuMiShi())
            {
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.fubenExitState = 3;
                vo.showFuBenPanelIndex = 4;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", false);
                AppFacade.getInstance().SendNotification("hookIconState", 0);
                ExitEffect.showEffect = false;
            }
            else if(isFactionSiegeFuben())
            {
                NewBieUtil.closeAllWin();
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.fubenExitState = 3;
                vo.showFuBenPanelIndex = 4;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
            }
            else if (isNewBieFuBen())
            {
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.fubenExitState = 3;
                AppFacade.getInstance().SendNotification("showMiniMap", false);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
            }
            else if (isTaiXuFuBen())
            {
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", false);
                isTaiXu = true;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", -1, 2, null, null));
            }
            else if (isBeastIsland())
            {
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
            }
            else if (sceneId == XIAN_YU_ZHENG_BA)
            {//仙域争霸
                isInXianYuZhengBa = true;
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 2;
                vo.fubenExitState = 3;
				AppFacade.getInstance().SendNotification("fubenEnter", vo);
				AppFacade.getInstance().SendNotification("fubenButton", vo);
                //仙域争霸场景，隐藏帮队聊一体化
                TaskAndTeamPanel.instance.Hide(true);
			}
			else if (sceneId == FACTION_PROTECT)
            {//帮派小保
                // isInFactionProtect stays true across later scene changes until the branch below
                // sees a different scene and clears it.
                fuBenId = FACTION_PROTECT;
                isInFactionProtect = true;
				AppFacade.getInstance().SendNotification("hideTopMenu", false);
				vo.showFuBenPanelIndex = 2;
                vo.fubenExitState = 3;
				AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                //帮派小保场景，隐藏帮队聊一体化
                TaskAndTeamPanel.instance.Hide(true);
			}
			else if (sceneId != FACTION_PROTECT && isInFactionProtect)
            {//离开帮派小保
                fuBenId = 0;
                isInFactionProtect = false;
                if (FactionProtectTipPanel.isShow)
                {
                    FactionProtectTipPanel.getInstance ().destroy();
                }
                vo.showFuBenPanelIndex = 0;
                vo.fubenExitState = 0;
                resetToNormalScene();
            }
            else if (sceneId == FACTION_EXPRESS)
            {//帮派送镖
                fuBenId = FACTION_EXPRESS;
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 2;
                vo.fubenExitState = 3;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", true);
                FactionExpressTipPanel.GetInstance();
            }
            else if (sceneId == SELF_DELIVERY)
            {
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.fubenExitState = 3;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", true);
                FactionExpressTipPanel.GetInstance();
            }
            else if (sceneId == WORLD_BOSS)
            {//世界Boss
                AppFacade.getInstance().SendNotification("hideNpcHead");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
				AppFacade.getInstance().SendNotification("TaskAndTeamVisible", false);
				vo.showFuBenPanelIndex = 2;
				AppFacade.getInstance().SendNotification("fubenEnter", vo);
                vo.fubenExitState = 3;
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                isWorldBoss = true;
            }
            else if (sceneId == RI_YUE_ZHENG_HUI) {
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                AppFacade.getInstance().SendNotification("TaskAndTeamVisible", false);
                vo.showFuBenPanelIndex = 2;
                AppFacade.getInstance().SendNotification("fubenFactionWarEnter", vo);
                vo.fubenExitState = 3;
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                TaskAndTeamPanel.instance.Hide(true);
			}
			else if (sceneId == TowardsWelkin) {
				isInTowards = true;
				AppFacade.getInstance ().SendNotification ("showMiniMap",false);
				AppFacade.getInstance ().SendNotification ("HideSettingIcon", false);
				WelkinWatchingStatue (ThingUtil.isWatchStatue);
				AppFacade.getInstance ().SendNotification ("TaskAndTeamVisible", false);
			}
			else if (AIFuBenUtil.isAiFuBen(sceneId))
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("aiFuBen", 0, 2, null, null));
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
            }
            else if (isTopWar())
            {
                isInTopWar = true;
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                vo.showFuBenPanelIndex = 1;
                vo.fubenExitState = 3;
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("showMiniMap", false);
                TaskAndTeamPanel.instance.Hide(false);
            }else if (isZhenMoFuben())
            {
                AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("MagicTower", 0, 2, null, null));
                AppFacade.getInstance().SendNotification("sFubenInfo");
                AppFacade.getInstance().SendNotification("hideTopMenu",false);
                AppFacade.getInstance().SendNotification("showMiniMap", true);
                vo.showFuBenPanelIndex = 1;
                vo.fubenExitState = 2;
                
                AppFacade.getInstance().SendNotification("fubenEnter",vo);
                AppFacade.getInstance().SendNotification("fubenButton",vo);
            }
            else if (sceneId == GONG_BOSS || sceneId == LIPUSH_BOSS)
            {//新宫BOSS
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BossMainWindow", -1, 2, null, null));
                vo.fubenExitState = 3;
                vo.showFuBenPanelIndex = 1;
                AppFacade.getInstance().SendNotification("hideTopMenu", false);
                // Both scenes first send hideTopMenu false. LIPUSH_BOSS then also sends true, and
                // GONG_BOSS switches to panel index 3 and hides the mini map.
                if (sceneId == LIPUSH_BOSS)
                {
                    AppFacade.getInstance().SendNotification("hideTopMenu", true);
                }
                if (sceneId == GONG_BOSS)
                {
                    vo.showFuBenPanelIndex = 3;
                    AppFacade.getInstance().SendNotification("showMiniMap", false);
                }
                AppFacade.getInstance().SendNotification("fubenButton", vo);
                AppFacade.getInstance().SendNotification("fubenEnter", vo);
            }
            else if (sceneId == PUSH_BOSS || sceneId == PUSH_BOSS2)
            {
                AppFacade.getInstance().SendNotification("sCreatePanel", true);
            }
			else if(isArenaMap() || isPKMap()){
				// The current PK mode is saved before switching to mode 2, so the restore at the
				// top of the next updateScene can put it back.
				beforePKMode = PlayerData.getInstance().curPKMode;
				AppFacade.getInstance().SendNotification("sBattleMode", 2);
			}
            else if (isMeleeMap())
            {
                GameCopyUtil.setIsGc(true);
                // Sends fubenEnter without the vo, unlike the other branches.
                AppFacade.getInstance().SendNotification("fubenEnter");
                beforePKMode = PlayerData.getInstance().curPKMode;
                AppFacade.getInstance().SendNotification("sBattleMode", 2);
            }
            else if (isFactionBattle())
            {
                beforePKMode = PlayerData.getInstance().curPKMode;
                AppFacade.getInstance().SendNotification("sBattleMode", 1);
            }
            else {
                AppFacade.getInstance().SendNotification("sCreatePanel", false);
                vo.fubenExitState = 0;
                // These checks read currSceneId, not the argument. resetToNormalScene is skipped
                // while the current scene is a push-boss map, and the task panel is hidden for
                // push and LIPUSH boss maps.
                if (MapConfig.currSceneId != PUSH_BOSS && MapConfig.currSceneId != PUSH_BOSS2)
                    resetToNormalScene();
                AppFacade.getInstance().SendNotification("showMiniMap", true);
                ExitEffect.showEffect = true;

                if (MapConfig.currSceneId == PUSH_BOSS || MapConfig.currSceneId == LIPUSH_BOSS || MapConfig.currSceneId == PUSH_BOSS2)
                    TaskAndTeamPanel.instance.Hide(true);
            }



            // isFuben matches ids 2000000–2999999 and isFightingFuBen matches FIGHTING_SCENE. The
            // countdown panel also needs a nonzero fuBenId, and the star panel appears only in
            // isFuben maps. Each is created only if no instance exists yet.
            if ((isFuben() || isFightingFuBen()))
            {
                if (fuBenId !=0 && FubenCountDownPanel2.instance == null)
                {
                    UICreate.create<FubenCountDownPanel2>(DataUtils.getMainUIGo, 0, 0);
                }
                if (FubenStarPanel.instance == null && isFuben())
                    UICreate.create<FubenStarPanel>(MainPanel.topRight, -160, -58, 0);

               
            }

            if (dramaEffect != null)
            {
                if (dramaEffect == "taixu")
                    new TaiXuFubenEffect().start();
                if (dramaEffect == "zhuxian")
                    new ZhuXianFubenEffect().start();
            }

            if (isFirstEnter) ShowFirstTip();
        }

        void ShowFirstTip()
        {
            // Uses the current scene id, not the argument passed to updateScene.
            int sceneId = MapConfig.currSceneId;
            if (FirstTipDialog.IsNeedTip(sceneId)) FirstTipDialog.Show(sceneId);
        }


		/// <summary>
		/// Watching gives exit state 4 with the Watching hook icon. Otherwise it gives state 5 with
		/// the reborn icon. Both use panel index 1. It writes into vo, so it must run after
		/// updateScene has built the new vo.
		/// </summary>
		void WelkinWatchingStatue(bool isWatching)
		{
			if (isWatching) {
				AppFacade.getInstance ().SendNotification ("hideTopMenu", false);
				vo.fubenExitState = 4;
				vo.showFuBenPanelIndex = 1;
				AppFacade.getInstance ().SendNotification ("fubenEnter", vo);
				AppFacade.getInstance ().SendNotification ("fubenButton", vo);
				AppFacade.getInstance ().SendNotification("TowardsWelkinWatchingStatue",true);
				AppFacade.getInstance().SendNotification("hookIconState", (int)FrameType.Watching);
			} else {
				AppFacade.getInstance ().SendNotification ("hideTopMenu", false);
				vo.fubenExitState = 5;
				vo.showFuBenPanelIndex = 1;
				AppFacade.getInstance ().SendNotification ("fubenEnter", vo);
				AppFacade.getInstance ().SendNotification ("fubenButton", vo);
				AppFacade.getInstance ().SendNotification("TowardsWelkinWatchingStatue",false);
                AppFacade.getInstance().SendNotification("hookIconState", (int)FrameType.reborn);
			}
		}

        /// <summary>
        /// Sends the vo as it is, so callers set its panel index and exit state first.
        /// </summary>
        private void resetToNormalScene() {
            AppFacade.getInstance().SendNotification("fubenButton", vo);
            AppFacade.getInstance().SendNotification("fubenEnter", vo);
            AppFacade.getInstance().SendNotification("hideTopMenu", true);
            AppFacade.getInstance().SendNotification("hide_VipIcon", true);
            AppFacade.getInstance().SendNotification("hideFightingInfoPanel");
        }

        /// <summary>
        /// Sets the static ExitEffect.showEffect, then shows or hides the exit thing with id 50. If
        /// its avatar is not loaded yet, the body is loaded only when showing. The
        /// "chuansong(Clone)" object is toggled only when the exit thing exists.
        /// </summary>
        public void showExit(bool b) {
            ExitEffect.showEffect = b;
            ExitEffect exit = ThingUtil.getThingById(50L) as ExitEffect;
            if (exit != null) {
                if (exit.avatar != null)
                    exit.avatar.SetActive(b);
                else {
                    if (b) {
                        exit.loadBody();
                    }
                }

                GameObject effObj = GameObject.Find("chuansong(Clone)");
                if (effObj != null)
                    effObj.SetActive(b);
            }

            // If the player is hooking and an exit exists, the walk to it is scheduled after 3
            // units. This happens even when b is false.
            isHook = GlobalVar.hooking;
            if (isHook && exit != null) {
                FrameTimerManager.getTimer("default").add(3, 1, goExit);

            }
        }

        private void goExit() {
            ExitEffect exit = ThingUtil.getThingById(50L) as ExitEffect;
            // Hooking is checked again because it may have stopped during the 3-unit delay. The
            // target is the exit's px, py.
            if (exit != null && GlobalVar.hooking)
                GlobalVar.player.moveToObject(new Vector2(exit.data.px, exit.data.py), RolePlayer.SCENE);
        }

        /// <summary>
        /// Builds "/maps/s&lt;src&gt;/s&lt;src&gt;.mpt", or
        /// "/maps/s&lt;src&gt;/s&lt;src&gt;_&lt;index&gt;.mpt" when index is given. Example:
        /// WORLD_BOSS with index 2 loads the "_2" variant. mptComplete runs when loading finishes.
        /// </summary>
        public void changeMpt(int sceneId, int index=-1) {
            
            if (index != -1)
            {
                LoadManager.getInstance().LoadMpt(UrlManager.GetMptPath("/maps/s" + MapUtil.getSceneSrc(sceneId) + "/s" + MapUtil.getSceneSrc(sceneId) + "_" + index + ".mpt", false), mptComplete);
            }
            else
                LoadManager.getInstance().LoadMpt(UrlManager.GetMptPath("/maps/s" + MapUtil.getSceneSrc(sceneId) + "/s" + MapUtil.getSceneSrc(sceneId) + ".mpt", false), mptComplete);
        }

        /// <summary>
        /// The new MapData takes mapId from the current MapUtil.mapData, so that line must run
        /// before MapUtil.mapData is replaced. The map divider is updated last so it reads the new
        /// data.
        /// </summary>
        void mptComplete(LoadParam param) {
            MapData mapData = new MapData();
            mapData.mapId = MapUtil.mapData.mapId;
            mapData.read(param.byteArr);
            MapResource.getInstace().addMapData(mapData);
            MapUtil.mapData = mapData;
            


            MapDivider.instance.updateMapDivider();
        }

        /// <summary>
        /// 0 means the current scene. Integer division by 100 makes this match ids 20300–20399. The
        /// next several predicates use the same pattern with other prefixes.
        /// </summary>
        public static bool isZhanYaoFuBen(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId / 100 == 203)
                return true;
            return false;

        }

        public static bool isArea(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId == AREA)
                return true;
            return false;

        }

        public static bool isBeiJiFuBen(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId / 100 == 202)
                return true;
            return false;
        }

        public static bool isFactionSiegeFuben()
        {
            // Fixed ids 30501 and 30502 (next method), always tested against the current scene.
            return MapConfig.currSceneId == 30501;
        }

        public static bool isTaiXuMiShi()
        {
            return MapConfig.currSceneId == 30502;
        }
        public static bool isYouLinHeFuBen(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId / 100 == 201)
                return true;
            return false;
        }

        public static bool isTaiXuFuBen(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId / 100 == 205 || sceneId / 100 == 206)
                return true;
            return false;
        }

        public static bool isNewBieFuBen(int sceneId = 0)
        {
            if (sceneId == 0) sceneId = MapConfig.currSceneId;
            // Matches every id from 60000 to 69999, including NEWBIE_FUBEN2 (60400) and the 60200
            // id checked by isShenHua.
            return sceneId / 10000 == 6;
        }

        public static bool isZhuXianFuBen(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId / 100 == 207 || sceneId / 100 == 208)
                return true;
            return false;
        }

        public static bool isWorldBossFuBen(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId == WORLD_BOSS)
                return true;
            return false;
        }

        public static bool isFourxiangFuBen(int sceneId = 0)
        {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            // Matches 20900–20999 and 21000–21999. The second range also contains 21101–21107
            // (isFengYing) and 21201 (isCoupleFuben). In updateScene, isCoupleFuben is tested
            // first, so 21201 takes the couples branch.
            if (sceneId / 100 == 209 || sceneId / 1000 == 21)
                return true;
            return false;
        }

        public static bool isZhenMoFuben(int sceneId = 0)
        {
            int scene_id;
            if (sceneId == 0)
                scene_id = MapConfig.currSceneId;
            else
                scene_id = sceneId;

            // Unlike the others, the argument is copied into a separate local. The range is
            // 28100–28740 inclusive, and isZhenMoLastFuben below is its subrange 28700–28740.
            if (scene_id >= 28100 && scene_id <= 28740)
                return true;
            return false;
        }
        public static bool isZhenMoLastFuben(int sceneId = 0)
        {
            int scene_id;
            if (sceneId == 0)
                scene_id = MapConfig.currSceneId;
            else
                scene_id = sceneId;

            if (scene_id >= 28700 && scene_id <= 28740)
                return true;
            return false;
        }

        public static bool isFightingFuBen(int sceneId = 0) {
            if (sceneId == 0)
                sceneId = MapConfig.currSceneId;
            if (sceneId == FIGHTING_SCENE)
                return true;
            return false;
        }

        public static bool isZhuangBiFuBen() {
            return MapConfig.currSceneId == ZHUANGBI_FUBEN;
        }

        public static bool isXianYuZhengBa() {
            // Also false until player data has loaded, whatever the scene.
            return PlayerData.getInstance().data != null && MapConfig.currSceneId == XIAN_YU_ZHENG_BA;
        }

        public static bool isFactionGuard() {
            return PlayerData.getInstance().data != null &&  MapConfig.currSceneId == FACTION_GUARD_SCENEID;
        }

        /// <summary>
        /// Matches ids 2000000–2999999. isNormalScene and isInGameCopy use 1xxxxxx and 3xxxxxx in
        /// the same way.
        /// </summary>
        public static bool isFuben() {
            return MapConfig.currSceneId / 1000000 == 2;
        }

        /// <summary>
        /// 仙缘圣地里面副本
        /// </summary>
        /// <returns><c>true</c>, if guild fuben was ised, <c>false</c> otherwise.</returns>
        public static bool isGuildFuben()
        {
            // Divides by 100, so it matches 302300–302499. isFamilyMission divides by 1000 and
            // matches 3023000–3024999.
            return MapConfig.currSceneId / 100 == 3023 || MapConfig.currSceneId / 100 == 3024;
        }

        /// <summary>
        /// 帮宴会
        /// </summary>
        /// <returns><c>true</c>, if guild party was ised, <c>false</c> otherwise.</returns>
        public static bool isGuildParty()
        {
            return MapConfig.currSceneId == FACTION_MEETING;
        }

        public static bool isNormalScene() {
            // Besides ids 1000000–1999999, cross-server LingShou, invade and QinYun duobao maps
            // also count as normal.
            if (MapConfig.currSceneId / 1000000 == 1 || isSpanLingShou() || isSpanvade() || isQinYunDuobao())
                return true;
            return false;
        }

        public static bool isShushan() {
            return MapConfig.currSceneId == SHUSHAN;
        }

        public static bool isGongBoss() {
            // The 21101–21107 range here is the same as isFengYing.
            if(MapConfig.currSceneId == GONG_BOSS || MapConfig.currSceneId == LIPUSH_BOSS || (MapConfig.currSceneId <= 21107 && MapConfig.currSceneId >= 21101))
                return true;
            return false;
        }

        public static bool isXianzhong() {
            return MapConfig.currSceneId ==50101;
        }

		public static bool isTowardsWelkin()
		{
			return MapConfig.currSceneId == TowardsWelkin;
		}

        public static bool isInGameCopy() {
            return MapConfig.currSceneId / 1000000 == 3;
        }

        public static bool isTopWar() {
            return MapConfig.currSceneId == topWarSceneId;
        }

        public static bool isBeastIsland() {
            return MapConfig.currSceneId / 100 == 204;
        }

        public static bool isMainCity() {
            return MapConfig.currSceneId == MAIN_CITY;
        }

        public static bool isShenHua() {
            return MapConfig.currSceneId == 60200;
        }

        public static bool isFactionGuardScene() {
            return MapConfig.currSceneId == FACTION_GUARD_SCENEID;
        }

        public static bool isCoupleFuben() {
            return MapConfig.currSceneId == 21201;
        }

        public static bool isFengYing() {
            return MapConfig.currSceneId >= 21101 && MapConfig.currSceneId <= 21107;
        }

        public static bool isInFactionExpress()
        {
            return MapConfig.currSceneId == FACTION_EXPRESS;
        }

        public static bool isHellFuBen()
        {
            // Same test as isJingjie: 3004xxx or 3005xxx, which covers JINGJIE_FUBEN through
            // JINGJIE_FUBEN5.
            return MapConfig.currSceneId / 1000 == 3004 || MapConfig.currSceneId / 1000 == 3005;
        }

        public static bool isGodSoul()
        {
            return MapConfig.currSceneId / 1000 == 3025;
        }

        public static bool isSkyStair()
        {
            return MapConfig.currSceneId / 1000 == 4003;
        }

        public static bool isInSelfDelivery() {
            return MapConfig.currSceneId == SELF_DELIVERY;
        }

        /// <summary>
        /// Uses -1 as the "current scene" marker, so an argument of 0 is tested as given instead of
        /// being replaced.
        /// </summary>
        public static bool isCouplesCopy(int sceneId = -1)
        {
            if (sceneId == -1)
            {
                sceneId = MapConfig.currSceneId;
            }
            return sceneId / 1000 == 1086;
            
        }

		public static bool isZhuangBiMap(){
			return MapConfig.currSceneId == ZHUANGBI_FUBEN;
		}

        public static bool isBountyCopy(int sceneId = -1)
        {
            if (sceneId == -1)
            {
                sceneId = MapConfig.currSceneId;
            }
            return sceneId/1000 == 3029;
        }

        public static bool isArenaMap() {
            return MapConfig.currSceneId == ARENA_MAP;
        }

        public static bool isPKMap() {
            return MapConfig.currSceneId / 1000 == 3026;
        }

        public static bool isQinYun() {
            return MapConfig.currSceneId / 1000 ==QINGYUN_FUBEN;
        }
        public static bool isQinYunDuobao() {
            return MapConfig.currSceneId / 1000 == QINGYUNDUOBAO_FUBEN;
        }

        public static bool isfactionGuard() {
            return MapConfig.currSceneId / 1000 == FACTIONGUARD;
        }

        public static bool isExpMap() {
            return MapConfig.currSceneId == EXP_FUBEN_SINGLE || MapConfig.currSceneId == EXP_FUBEN_TEAM;
        }

        public static bool isXlLian() {
            return MapConfig.currSceneId == XILIAN_FUBEN;
        }

        public static bool isSkillMap() {
            return MapConfig.currSceneId / 1000 == 3010;
        }

        public static bool isGroupBoss()
        {
            return MapConfig.currSceneId / 1000 == 3009;
        }

        public static bool isPlotMap() {
            return MapConfig.currSceneId / 1000 == 3003;
        }

        public static bool isShangjin() {
            return MapConfig.currSceneId / 1000 == 3013 || MapConfig.currSceneId / 1000 == 3014;
        }

        public static bool isFayinTower() {
            return MapConfig.currSceneId / 1000 == 3016;
        }

        public static bool isFactionCopy() {
            return MapConfig.currSceneId / 1000 == 3012;
        }

        public static bool isLimitTreasure() {
            return MapConfig.currSceneId / 1000 == 3017;
        }

        public static bool isSingleTreasure() {
            return MapConfig.currSceneId / 1000 == 3018;
        }

        public static bool isFamilyMission() {
            return MapConfig.currSceneId / 1000 == 3023 || MapConfig.currSceneId / 1000 == 3024;
        }

        public static bool isJingjie() {
            return MapConfig.currSceneId / 1000 == 3004 || MapConfig.currSceneId / 1000 == 3005;
        }

        public static bool isForbbien() {
            return MapConfig.currSceneId == MAP_TREASURE_FORBIDDEN;
        }

        public static bool isFaqiMap() {
            return MapConfig.currSceneId / 1000 == 3006;
        }

        public static bool isFactionMeeting() {
            return MapConfig.currSceneId == FACTION_MEETING;
        }

        public static bool isMarryweedidng() {
            return MapConfig.currSceneId == MARRY_WEEDDING;
        }

        public static bool isMeleeMap() {
            return MapConfig.currSceneId / 1000 == 1084;
        }

        public static bool isFactionBattle() {
            return MapConfig.currSceneId == FACTION_BATTLE;
        }

        public static bool isLingShou() {
            return MapConfig.currSceneId / 1000 == 1085 || MapConfig.currSceneId / 1000 == 1090;
        }

        public static bool isSpanLingShou() {
            return MapConfig.currSceneId / 1000 == 4002;
        }

        public static bool isSpanvade() {
            return MapConfig.currSceneId / 1000 == 4004 || MapConfig.currSceneId / 1000 == 4005;
        }
        #endregion


        /// <summary>
        /// Lazy singleton with no locking. It creates the instance on first use and again after
        /// clear.
        /// </summary>
        public static FuBenUtil getInstance() {
            if (instance == null)
                instance = new FuBenUtil();
            return instance;
        }

        public static bool isRiYueZenHui()
        {
            return PlayerData.getInstance().data != null && MapConfig.currSceneId == RI_YUE_ZHENG_HUI;
        }

        public static void sFubenRankData(int pageType) {
            // Sends the request only in XIAN_YU_ZHENG_BA. pageType goes to HegemontUtil to pick
            // the next page.
            if (MapConfig.currSceneId == XIAN_YU_ZHENG_BA) {
                AppFacade.getInstance().SendNotification("sHegemontAllRank",HegemontUtil.getfubenRankNextPage(pageType));
            }
        }

        /// <summary>
        /// 判断是否可以直接跳.
        /// </summary>
        /// <param name="endX"> x</param>
        /// <param name="endY"> y</param>
        public static bool canJump(float endX, float endY)
        {
            // Both axes must be strictly under 40 away. Example: from (100,100), a target at
            // (130,139) passes, but (140,100) fails because 40 is not under 40.
            if (DataUtils.absFloat(GlobalVar.player._currentPoint.x - endX) < 40 &&
                DataUtils.absFloat(GlobalVar.player._currentPoint.y - endY) < 40)
            {
                return true;
            }
            return false;
        }

        public static bool canRemoveThing(ThingPlayer player)
        {
            // Returns true for any argument.
            return true;
        }

        /// <summary>
        /// 玩家复活，发协议之后，重置世界boss地图旗增
        /// </summary>
        public static void rPlayerRevive()
        {
            if (FuBenUtil.isWorldBossFuBen(MapConfig.currSceneId))
            {
                // Standing more than 50 short of WorldBossUtil.endPoint.x loads map variant 2 and
                // clears isJumping. Otherwise the base map loads. Example: endPoint.x 1000 and px
                // 900 gives 900 < 950, so variant 2.
                if (PlayerData.getInstance().data.px < (WorldBossUtil.endPoint.x - 50))
                {
                    FuBenUtil.getInstance().changeMpt(FuBenUtil.WORLD_BOSS,2);
					WorldBossUtil.isJumping = false;
                }
                else
                {
                    FuBenUtil.getInstance().changeMpt(FuBenUtil.WORLD_BOSS);
                }
            }
        }

        public static bool canVisible()
        {
            // False inside the area, faction fighting or TowardsWelkin scenes, and true everywhere
            // else.
            if (isInArea)
                return false;
            if (isInFactionFighting)
                return false;
            if (isInTowards)
                return false;
            return true;
        }

        /// <summary>
        /// Clear this instance.
        /// </summary>
        public static void clear()
        {
            // Resets the scene statics and drops the singleton. isInFactionProtect,
            // isBeginWorldBoss, isSecondJump, isInGongBoss, isFirstEnter and dramaEffect keep
            // their values.
            fuBenId = 0;
            FuBenUtil.left_relive = 0;  
            FuBenUtil.isfail = false;  
            instance = null;
            isInArea = false;
            isInXianYuZhengBa = false;
            isInFactionFighting = false;    
            isWorldBoss = false;
			isInTowards = false;
            isInTopWar = false;
            isTaiXu = false;
           
        }

    }
}
