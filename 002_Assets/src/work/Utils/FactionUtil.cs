/*
 * Static helpers and shared state for the faction feature. It checks the player's role by
 * comparing factionVo.position with rank constants and reads a lazily loaded "faction" config. It
 * runs an icon-click flow in which clickFactionIcon sends "sHasFaction" and rHasFaction then opens
 * the faction window or the faction list. It spawns and removes activity effects from the
 * "factionActivity" config, shows a treasure-map effect once the player is near a target point,
 * keeps a guard monster list, raises alerts that send join notifications and drives an on-screen
 * activity countdown. Paired calls share static fields, so each show/hide or add/remove pair acts
 * on the same instance or id list.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using System.Collections;
using UnityEngine;

namespace AssemblyCSharp
{
    public class FactionUtil
    {
        public const int ATTACK = 0;
        public const int DEFENSE = 1;
        /// <summary>帮会长（Leader）1级 2级 3级</summary>
        public static int LEADER_TYPE = 40;
        /// <summary>帮会副会长（Senior member）1级 2级 3级</summary>
        public static int ASSISTANT_LEADER_TYPE = 30;
        /// <summary>平民</summary>
        public static int CIVILIAN_TYPE = 0;
        /// <summary> 帮会特效ID </summary>
        public static long TREASUREEFFECT_ID = 13234659132L;
        /// <summary>帮会简介最大长度</summary>
        public static int introMax = 88;
        /// <summary> 是否是保卫帮会 </summary>
        public static bool isGuard = false;
        /// <summary> 帮会是否能领取工资 </summary>
        public static bool isGetSalary = false;
        /// <summary>帮会技能数据</summary>
        public static Dictionary<string, System.Object> skillConfig;
        /// <summary>帮派Json数据</summary>
        private static Dictionary<string, System.Object> _config;
        /// <summary> 帮会状态0：未报名,1: 已报名 </summary>
        public static int state = -1;
        /// <summary> 帮会仓库是否开启 </summary>
        public static bool warehouseOpen = false;
        /// <summary> 当前捐献值 </summary>
        public static int currentDonate;
        /// <summary> 是否点击过 工会图标 </summary>
        public static bool isClickIcon = false;
        /// <summary>藏宝图数量在背包里的index</summary>
        public static int treasureMapItemIndex;
        /// <summary>藏宝图特效是否已经播放过</summary>
        public static bool isFinishTreasureShowEffect = false;
        /// <summary>藏宝图宝藏位置</summary>
        public static Vector2 treasureEndPoint;
        /// <summary>列表的Depth</summary>
        public static int dragListDepth;
        /// <summary>旗台的坐标</summary>
        public static MyVector targetPos;
        /// <summary>铜币捐献限制</summary>
        public static int donateCopperLeft;
        /// <summary>金币捐献限制</summary>
        public static int donateGlodLeft;
        /// <summary>存放无联盟帮派缓存数据</summary>
        public static System.Collections.Generic.List<System.Object> oldFactionListAllData = new System.Collections.Generic.List<System.Object>();
        /// <summary>本日捐赠铜币数量</summary>
        public static int toalCopper;
        /// <summary>本日捐赠钻石数量</summary>
        public static int toalGlod;
        /// <summary> 是否自动接受申请</summary>
        public static bool isAutoAccept;
        /// <summary>自动接受申请最低战力</summary>
        public static int autoAcceptFighting;
        /// <summary>点击的外框</summary>
        public static UIAtlasSimpleBg lightBg;
        /// <summary>保卫怪物列表</summary>
        public static List<ThingPlayer> guardList;

        /// <summary>保护旗台出现时的剪影效果</summary>
        private static ThingPlayer protectEffect;

        /// <summary>帮派活动文字</summary>
        private static UILabel activityText;
        /// <summary>帮派活动剩余时间</summary>
        private static int leftActivityTime = 0;
        /// <summary>帮派活动背景图</summary>
        private static UIAtlasSimpleBg activityBG;

        /// <summary>
        /// 是否是帮主
        /// </summary>
        /// <returns></returns>
        public static bool isLeader()
        {
            // Reads the position from PlayerData on every call, so the result follows the player's
            // latest data.
            return PlayerData.getInstance().data.factionVo.position == LEADER_TYPE;
        }

        /// <summary>
        /// 是否是帮主或副帮主
        /// </summary>
        /// <returns></returns>
        public static bool isLeaderOrAssistant()
        {
            return PlayerData.getInstance().data.factionVo.position == LEADER_TYPE || PlayerData.getInstance().data.factionVo.position == ASSISTANT_LEADER_TYPE;
        }

        /// <summary>
        /// 是否是副帮主
        /// </summary>
        /// <returns></returns>
        public static bool isAssistant()
        {
            return PlayerData.getInstance().data.factionVo.position == ASSISTANT_LEADER_TYPE;
        }

        public static Dictionary<string, System.Object> config
        {
            get
            {
                // Loaded on first access. If the lookup is not a Dictionary, the "as" cast yields
                // null and the load is retried on the next access.
                if (_config == null)
                {
                    _config = ConfigManager.getInstance().getMiniJson("faction") as Dictionary<string, System.Object>;
                }
                return _config;
            }
        }

        /** 最大帮会成员数量 */
        public static int maxMember(int lv)
        {
            // Levels are 1-based but the config array is 0-based, so level 3 reads "maxFaction.2"
            // and converts it with Convert.ToInt32.
            return Convert.ToInt32(JsonUtil.getMiniObject(config, "maxFaction." + (lv - 1).ToString()));
        }
        /// <summary>
        /// 点击王成图标
        /// </summary>
        public static void clickFactionIcon()
        {
            // Returns without action when the current scene id is 60100.
            if (PlayerData.getInstance().data.sceneId == 60100) return;

            isClickIcon = true;
            // isClickIcon stays true until rHasFaction clears it.
            AppFacade.getInstance().SendNotification("sHasFaction");
        }

        public static void rHasFaction()
        {
            if (PlayerData.getInstance().data.factionVo.hasFaction)
            {
                // Members open the "faction" module and non-members open "factionListWindow". Both
                // pass targetPos.
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 1, targetPos));
            }
            else
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionListWindow", 0, 1, targetPos));
            // The flag is cleared on both branches.
            isClickIcon = false;
        }

        /// <summary>
        /// 响应创建成功
        /// </summary>
        public static void rCreateFaction()
        {

            // Sends three menuOpen notifications in this order. The first two pass 2 as the third
            // argument, and the last opens "faction" with 0.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionCreate", -1, 2));
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionListWindow", 0, 2));
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 0));
        }

        /**
         * 帮会列表，已经进入了帮会查看的列表要展示联盟信息
         * 没进入帮会查看的列表，只要帮会信息
         * */
        public static void rFactionList(Hashtable result)
        {
            // A null result is ignored.
            if (result == null) return;
            // Members get the list through the OtherFactionListWindow singleton. Non-members get
            // it as an "rFactionList" notification.
            if (PlayerData.getInstance().data.factionVo.hasFaction)
            {
                OtherFactionListWindow.getInstance().setData(result);
            }
            else
            {
                AppFacade.getInstance().SendNotification("rFactionList", result);
            }
        }

        /// <summary>
        /// 点击的外框显示或隐藏
        /// 
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="isShow"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="depth"></param>
        public static void showLightBg(GameObject parent, bool isShow, int x = 0, int y = 0, int z = 0, int w = 200, int h = 200, int depth = 0)
        {
            // One highlight frame is shared by all callers. It is created on the first call under
            // that call's parent and is reparented to the given parent on every call.
            if (lightBg == null)
            {
                lightBg = UICreate.createUIAtlasSimpleBg(parent, "", 0, 0, w, h);
                lightBg.setUIAtlas(MyUISettings.atlas, "frame_xuanzhong");
                lightBg.type = UIBasicSprite.Type.Sliced;
                lightBg.setPivot(UIWidget.Pivot.Left);
            }
            lightBg.gameObject.transform.parent = null;
            lightBg.gameObject.transform.parent = parent.transform;
            // With isShow false the frame is hidden, not destroyed, and size, depth and location
            // are still applied.
            lightBg.gameObject.SetActive(isShow);
            lightBg.setSize(w, h);
            lightBg.setDepth(depth);
            lightBg.setLocation(x, y, z);
        }

        /// <summary>
        /// 活动开启
        /// </summary>
        /// <param name="activity_type">1，帮会战 2，王座防卫战</param>
        /// <param name="activity_state">0，关闭 1 开启</param>
        public static void activity(int activity_type, int activity_state)
        {
            // Type 1 adds or removes the fight effects by state. Type 2 has an empty branch, and
            // any other type is ignored.
            if (activity_type == 1) //帮会战活动
            {
                if (activity_state == 1) //开启
                {
                    addFightExits();
                }
                else //关闭
                {
                    removeFightExits();
                }
            }
            else if (activity_type == 2) //王座防卫战活动
            {
            }
        }

        /// <summary>
        /// 显示出兵特效
        /// </summary>
        private static List<long> fightExitsList = new List<long>();
        public static void addFightExits()
        {
            if (fightExitsList.Count > 0)
                return;
            Dictionary<string, object> dic = ConfigManager.getInstance().getMiniJson("factionActivity") as Dictionary<string, object>;
            // Each entry of the "1.npcs" list must have "cid", "posX" and "posY".
            List<object> lists = JsonUtil.getMiniObject(dic, "1.npcs") as List<object>;
            Dictionary<string, object> d;

            for (int i = 0; i < lists.Count; i++)
            {
                d = lists[i] as Dictionary<string, object>;
                ActivityData effectData = new ActivityData();
                // Ids run from 10000 up, so the third entry gets 10002. removeFightExits removes
                // things by these same ids.
                effectData.roleId = 10000 + i;
                effectData.kind = AnKind.ACTIVITY_THING;
                effectData.category = "effects";
                effectData.srcCid = d["cid"].ToString();
                effectData.px = Convert.ToInt32(d["posX"]);
                effectData.py = Convert.ToInt32(d["posY"]);
                // The entry's index is stored as the effect's activity data.
                effectData.activityData = i;

                FightEffect fightEffect = new FightEffect();
                fightEffect.data = effectData;
                ThingUtil.add(fightEffect);

                fightExitsList.Add(effectData.roleId);
            }
        }

        public static void removeFightExits()
        {
            // Removes each tracked id, then empties the list so a later addFightExits can spawn
            // the effects again.
            int len = fightExitsList.Count;

            for (int i = 0; i < len; i++)
            {
                ThingUtil.removeThing(fightExitsList[i]);
            }

            fightExitsList.Clear();
        }

        /// <summary>
        /// 检测是否需要播放藏宝图自动寻路特效
        /// </summary>
        public static void checkTreasure(int px, int py)
        {
            // Always records the target point. The per-frame check starts only when
            // isFinishTreasureShowEffect is true.
            treasureEndPoint = new Vector2(px, py);
            //如果消失动画播放完毕，就需要开启播放特效的帧事件
            if (isFinishTreasureShowEffect)
            {
                FrameTimerManager.getInstance().add(30, 0, onTreasureFrame);
            }
        }
        /// <summary>
        /// 播放宝藏特效帧事件
        /// </summary>
        public static void onTreasureFrame()
        {
            // Runs on each timer tick until the scene id is 10300 and the player is closer than
            // 500 to treasureEndPoint. It then removes itself, so the effect is shown once per
            // check.
            if (PlayerData.getInstance().data.sceneId == 10300 && MathUtil.getDistanceByTwoPoint(GlobalVar.player._currentPoint, treasureEndPoint) < 500)
            {
                FrameTimerManager.getInstance().remove(onTreasureFrame);
                showTreasureEffect();
            }
        }

        /// <summary>
        /// 显示藏宝图特效
        /// </summary>
        private static void showTreasureEffect()
        {
            // The effect uses the fixed TREASUREEFFECT_ID and cid "System_Chanzi". Its position is
            // treasureEndPoint truncated to int.
            ActivityData effectData = new ActivityData();
            effectData.roleId = FactionUtil.TREASUREEFFECT_ID;
            effectData.kind = AnKind.ACTIVITY_THING;
            effectData.category = "effects";
            effectData.srcCid = "System_Chanzi";
            effectData.px = (int)treasureEndPoint.x;
            effectData.py = (int)treasureEndPoint.y;
            effectData.activityData = "treasureMap";

            FightEffect fightEffect = new FightEffect();
            fightEffect.data = effectData;
            ThingUtil.add(fightEffect);
        }

        /// <summary>
        /// 移除藏宝图特效
        /// </summary>
        public static void removeTreasureEffect()
        {
            ThingUtil.removeThing(FactionUtil.TREASUREEFFECT_ID);
        }

        /// <summary>
        /// 添加怪物到保卫列表
        /// </summary>
        public static void addGuardMonster(ThingPlayer monster)
        {
            // The list is created on first use, and a monster already in it is not added again.
            if (guardList == null)
                guardList = new List<ThingPlayer>();

            if (guardList.IndexOf(monster) < 0)
                guardList.Add(monster);
        }

        public static void refreshGuardMonsterTime()
        {
            // Does nothing if no monster was ever added. Null entries are skipped.
            if (guardList == null)
                return;

            ThingPlayer monster;
            int len = guardList.Count;
            for (int i = 0; i < len; i++)
            {
                monster = guardList[i];
                if (monster != null)
                    monster.refreshTime();
            }
        }

        /// <summary>
        /// 显示是否进入帮会战 for 帮会成员或副帮主
        /// </summary>
        public static void showAlertFight()
        {
            // Confirming runs onJoinFactionfight, which sends "sJoinFightFaction".
            MyAlert.getInstance().showWindow(LanUtil.getValue(100706), onJoinFactionfight, w: 450, h: 250);
        }

        private static void onJoinFactionfight()
        {
            AppFacade.getInstance().SendNotification("sJoinFightFaction");
        }

        /// <summary>
        /// 显示是否进入帮会战 for 帮会领导 确定挑战 and 取消跑到旗台
        /// </summary>
        public static void showEnterFight()
        {
            // Assigns MyAlert's static OK and cancel captions before showing. Confirming sends
            // "sJoinFightFactionQuan".
            MyAlert.OK_STR = LanUtil.getValue(100203);
            MyAlert.CANCEL_STR = LanUtil.getValue(101633);
            MyAlert.getInstance().showWindow(LanUtil.getValue(100707), onEnterQuanFactionfight, w: 450, h: 250);
        }
        private static void onEnterQuanFactionfight()
        {
            AppFacade.getInstance().SendNotification("sJoinFightFactionQuan");
        }

        public static void playProtectUpEffect()
        {
            // Looks up thing id 100. If its avatar has a "chuansongUP" child, the child is turned
            // off and on again to restart it, and changeScene is scheduled to hide it again.
            protectEffect = ThingUtil.getThingById(100);
            if (protectEffect != null && protectEffect.avatar != null && protectEffect.avatar.transform.FindChild("chuansongUP") != null)
            {
                protectEffect.avatar.transform.FindChild("chuansongUP").gameObject.SetActive(false);
                protectEffect.avatar.transform.FindChild("chuansongUP").gameObject.SetActive(true);
                FrameTimerManager.getInstance().add(60, 1, changeScene);
            }
        }
        private static void changeScene()
        {
            // Removes its own timer first. It then hides "chuansongUP" only if the thing and child
            // still exist.
            FrameTimerManager.getInstance().remove(changeScene);
            if (protectEffect != null && protectEffect.avatar != null && protectEffect.avatar.transform.FindChild("chuansongUP") != null)
                protectEffect.avatar.transform.FindChild("chuansongUP").gameObject.SetActive(false);

        }

        public static void ShowActivityTime(int leftTime, bool isShow = true)
        {
            // With isShow false, the countdown stops and the background is destroyed along with
            // its child text label.
            if (isShow == false)
            {
                FrameTimerManager.getTimer("default").remove(OnLeftTimeCountDown);

                if (activityBG != null)
                {
                    GameObject.Destroy(activityBG.gameObject);
                    activityBG = null;
                }
            }
            else
            {
                // The background and label are created only once, at the top-left of the main
                // panel, and are reused by later calls.
                if (activityBG == null)
                {
                    activityBG = UICreate.createUIAtlasSimpleBg(MainPanel.topLeft, UrlManager.ModuleAtlasPath("BossSystem", "bossbg"), 0, -200, 202, 26);
                    activityBG.pivot = UIWidget.Pivot.Left;
                    activityBG.setLocation(0, -200, 0);
                    activityBG.setDepth(1);

                    activityText = UICreate.createLabel(activityBG.gameObject, string.Empty, 10, 0, 100, 30);
                    activityText.pivot = UIWidget.Pivot.Center;
                    activityText.transform.localPosition = new Vector3(100, 0, 0);
                    activityText.depth = 2;
                }

                // Language id 2 is the text shown when leftTime is 0 or less.
                string str = LanUtil.getValue(2);

                leftActivityTime = leftTime;

                if (leftActivityTime > 0)
                {
                    // A positive time starts the per-tick countdown and shows the remaining time
                    // formatted by transSeconds5.
                    FrameTimerManager.getTimer("default").add(1, 0, OnLeftTimeCountDown);
                    str = string.Format(LanUtil.getValue(101414),  TimeTransform.getInstance().transSeconds5(leftActivityTime));
                }
                // Wrapped in NGUI color markup [4af441]...[-].
                activityText.text = string.Format("[4af441]{0}[-]", str);
            }
        }

        private static void OnLeftTimeCountDown()
        {
            // Shows the current value and only then decrements. With leftActivityTime 3, ticks
            // show 3, 2 and 1.
            activityText.text = string.Format("[4af441]"+ LanUtil.getValue(101414) + "[-]", TimeTransform.getInstance().transSeconds5(leftActivityTime));

            // When the value reaches 0, ShowActivityTime(0) keeps the background, shows the
            // language-id-2 text and starts no timer, and this handler is removed.
            if (--leftActivityTime == 0)
            {
                ShowActivityTime(0);
                FrameTimerManager.getTimer("default").remove(OnLeftTimeCountDown);
            }
        }
    }


}
