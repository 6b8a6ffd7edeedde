/*
 * Connects the client UI to the game servers for copy sessions through two channels. The
 * constructor binds handlers on four RPC registers fetched from rpc.ObjectMgr, for server pushes
 * and for replies to client requests, and it registers listeners for raw ByteCode packets through
 * MsgUtil. Outgoing requests go either through the registers' _async stubs or as BaseCmd and
 * ProtoNNN packets sent on the shared connection. Most handlers first store the payload in a
 * singleton manager such as FuBenManager, GameCopyManager or MeleeManager, then send a PureMVC
 * notification so views read the fresh data. A few instance fields (fubenId, fubenTeamId, go,
 * lbl_time, time, first, haveItem) carry state from one request or timer tick to the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using PureMVC.Patterns;
using PureMVC.Interfaces;

using Proto;
using msg;
using System;

namespace AssemblyCSharp
{
    public class FuBenProxy : Proxy
    {
        /// <summary>
        /// Key handed to the Proxy base constructor; PureMVC registers and retrieves the proxy
        /// under this name.
        /// </summary>
        public static string NAME = "FuBenProxy";
        /// <summary>
        /// Fetched once in the constructor; every packet-style request in this class is sent
        /// through it.
        /// </summary>
        IConnection con;
        /// <summary>
        /// Copy id taken from the latest onUseMoney reply. addTimes sends it, onMopup passes it to
        /// mopup, and onAddTimes uses it to choose the entry path. It stays 0 until that reply
        /// arrives.
        /// </summary>
        int fubenId;
        /// <summary>
        /// Copy id from the latest switch packet. It is held here until DelayFubenTeam can pass it
        /// to the team window.
        /// </summary>
        private int fubenTeamId = 0;

        /// <summary>
        /// Sent as the body of the rFubenResult notification in FubenOver.
        /// </summary>
        object msg;
        /// <summary>
        /// Recomputed on every delayShow tick after the first. It is true while any DropItemThing
        /// is still in the scene.
        /// </summary>
        bool haveItem = false;
        /// <summary>
        /// Makes delayShow skip its first tick after Delay. FubenOver sets it back to true, so the
        /// next round skips a tick again.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Push registers (M2c, U2C) deliver server events, and request registers (C2m, C2U) send
        /// requests and receive their replies. All four are looked up by name in the constructor.
        /// </summary>
        idlrpc.RPCM2cCopy RPCM2cCopy;
        idlrpc.RPCC2mCopy RPCC2mCopy;
        idlrpc.RPCC2UCopy RPCC2UCopy;
        idlrpc.RPCU2CCopy RPCU2CCopy;
        /// <summary>
        /// Holder for the drop countdown label. ShowCountDown creates it lazily, and it is
        /// destroyed when the wait ends.
        /// </summary>
        GameObject go;
        UILabel lbl_time;
        /// <summary>
        /// Ticks left in the drop countdown. ShowCountDown lowers it by one per tick once the label
        /// exists, and FubenOver resets it to 30.
        /// </summary>
        int time = 30;

        /// <summary>
        /// Binds every handler once at construction. Delegate fields are assigned with =, so a
        /// later instance built the same way would take over all of these RPC callbacks.
        /// </summary>
        public FuBenProxy() : base(NAME)
        {
            con = ConnectionManager.getConnection("default");
            // Each lookup uses as, so a register of another type gives null, and the delegate
            // assignments below would then throw NullReferenceException.
            RPCC2mCopy = rpc.ObjectMgr.getRegisterBy("C2mCopy") as idlrpc.RPCC2mCopy;
            RPCM2cCopy = rpc.ObjectMgr.getRegisterBy("M2cCopy") as idlrpc.RPCM2cCopy;
            RPCC2UCopy = rpc.ObjectMgr.getRegisterBy("C2UCopy") as idlrpc.RPCC2UCopy;
            RPCU2CCopy = rpc.ObjectMgr.getRegisterBy("U2CCopy") as idlrpc.RPCU2CCopy;
            //////////////////////////系统副本服务器推送信息
            RPCM2cCopy.updatePlotCopy = rUpdtePlotCopy;							//波数更新信息
            RPCM2cCopy.copyCombatInit = rCopyInit;								//副本战斗准备状态
            RPCM2cCopy.copyCombatStart = rCopyStart;								//副本战斗开始时间		
            RPCM2cCopy.copyFinish = rCopyFinish;								//副本胜利
            RPCM2cCopy.copyFail = rCopyFail;									//副本失败

            RPCU2CCopy.updateFactionCopyInfo = rUpdateFactionInfo;                                              //帮派副本信息更新
            RPCU2CCopy.updateFayinTowerCopyInfo = rUpdateFayinTowerCopyInfo;                                    //法印宝塔信息更新
            // This push and the rSingleBagState reply both write the same map id list into
            // GameCopyManager.
            RPCU2CCopy.updateSingleCopyBagState = rUpdateSingleCopyState;
            RPCU2CCopy.updatePkCopyInfo = rUpdatePkInfo;														//pk副本信息更新
            RPCU2CCopy.updatePkRecord = rUpdatePKRecord;														//pk副本记录更新
            RPCU2CCopy.updatePkChallengeList = rUpdatePKItems;
            // These pet, boss and panel pushes come through the M2c register even though they sit
            // beside the U2C bindings.
            RPCM2cCopy.updatePetCopyInfo = rUpdatePetCopyTimes;
            RPCM2cCopy.updatePetCopyPanel = rUpdtePetCopyPanel;
            RPCM2cCopy.copyFrontBoss = rCopyFrontBoss;
            RPCM2cCopy.copyAfterBoss = rCopyAfterBoss;
            RPCM2cCopy.updateTelvarelJieCopyPanel = rUpdateTelvarelJieCopyPanel;
            RPCM2cCopy.updateExpCopyInfo = rUpdateExpCopyInfo;
            RPCM2cCopy.updateExpCopyPanel = rUpdateExpCopyPanel;
            RPCM2cCopy.updateXiLianCopyPanel = rUpdateXiLianCopyPanel;                                          //一骑讨洗炼场信息
            RPCM2cCopy.updateSkillCopyPanel = rUpdateSkillCopyPanel;                                          //发饰副本界面信息
            RPCM2cCopy.skillCopyFinish = rSkillCopyFinish;                                          //帮派副本结束
            RPCM2cCopy.updateShiLianCopyPanel = rUpdateLimitInfoPanel;
            RPCM2cCopy.updateQinYunCopyPanel = rUpdateQinYunCopyPanel;//琴韵副本
            RPCM2cCopy.updateQingYunTreasure = rUpdateeQingYunTreasurePanel;                                          //清韵宝箱
            RPCM2cCopy.updateFactionGuardPanel = rUpdateFactionGuardPanel;                                  //战盟守卫副本界面信息
            RPCM2cCopy.updateFactionGuardDamage = rUpdateFactionGuardDamage;                                  //战盟守卫副本伤害信息
            RPCM2cCopy.updateFactionGuardObj = rUpdateFactionGuardObj;                                  //战盟守卫副本 个人有输出的怪物 或者水晶被攻击
            RPCM2cCopy.updateFactionGuardTips = rUpdateFactionGuardTips;                                  //战盟守卫副本  水晶被攻击的提示

            RPCM2cCopy.updateFactionBossCopyPanel = rUpdateFactionInfoPanel;                                    //帮派boss界面信息
            RPCM2cCopy.updateGroupBossCopyPanel = rUpdateGroupBossCopyPanel;                                    //室内boss界面信息
            RPCM2cCopy.updateEvilBossPanel = rUpdateEvilBossPanel;                                              //禁地boss界面信息
            RPCM2cCopy.finishEvilBoss = rfinishEvilBoss;

            RPCM2cCopy.updatePersonalBattlePanel = rUpdateMeleeBattleInfo;                                      //乱斗副本界面信息
            RPCM2cCopy.updatePersonalBattleShenFu = rUpdateMeleeShenFu;                                         //乱斗副本本界面信息
            RPCM2cCopy.updatePersonalBattleTips = rUpdateMeleeTip;                                              //乱斗副本本界面信息

            RPCM2cCopy.updateFactionBattlePanel = rUpdateFactionBattleInfo;                                     //帮战副本界面信息
            RPCM2cCopy.factionBattleTips = rFactionBattleTip;                                                   //帮战副本本界面信息
            RPCM2cCopy.stopFactionBattleFlag = rFactionBattleFlagStop;                                          //帮战副本本界面信息
            RPCM2cCopy.factionBattleFinish = rFactionBattleFinish;                                              //帮战副本结束信息

            RPCM2cCopy.updateGuardCopyPanel = rUpdateGodSoulCopy;                                              //神魂仙域副本信息
            RPCM2cCopy.updateGuardBuildInfo = rUpdateGodSoulBuildInfo;                                              //神魂仙域建造成功信息
            RPCM2cCopy.updateGuardDorp = rUpdateGodSoulDrop;                                              //神魂仙域刷怪信息
            RPCM2cCopy.updateGuardItems = rUpdateGodSoulItems;                                              //神魂仙域玩家打怪掉落信息

            RPCM2cCopy.updateCoupleSceneData = rUpdateCoupleSceneData;
            RPCM2cCopy.updatePvpRoundInfo = rUpdateSkyStairRoundInfo;                                           //胜负轮次信息更新
            // Round-time pushes restart the copy countdown directly, without the sky-stair check
            // that rCopyStart applies.
            RPCM2cCopy.updateRoundTimeInfo = rUpdateRoundTime;

            //////////////////////////系统副本客户端请求服务器回复信息
            RPCC2mCopy.leaveCopy_response = respLeaveCopy;										//离开副本
            RPCC2mCopy.addExpCopy_response = respAddExpCopy;                                    //请求副本buff

            RPCC2mCopy.getGroupBossCopyInfo_response = respGroupBossInfo;						//请求地图怪物位置
            // The success reply only changes the top-right state; the copy itself begins when the
            // copyCombatInit push reaches rCopyInit.
            RPCC2mCopy.enterCopy_response = respCopyEnter;										//请求进入副本，注意副本结束后需要发协议 RPC_LEAVE_COPY 离开副本

            RPCC2mCopy.getPersonalBattleShenFu_response = rGetMeleeShenFu;

            RPCC2mCopy.factionBattleFlagStart_response = rStartFactionBattleFlag;
            RPCC2mCopy.factionBattleFlagStop_response = rStopFactionBattleFlag;

            //////////////////////////////////////////////神魂副本
            RPCC2mCopy.guardCopyBuild_response = rUpdateGuardBuild;
            RPCC2mCopy.guardCopyControl_response = rUpdateGuardControl;

            ////////////////////////////////////////////// 系统副本客户端向UGateway请求
            RPCC2UCopy.buyCopyTimes_response = respCopyTimesBuy;								//购买系统副本次数	
            RPCC2UCopy.generalCopyInfo_response = respGeneralCopyInfo;							//通用副本界面信息
            RPCC2UCopy.quickFinishCopy_response = respSweepCopy;
            RPCC2UCopy.clearCdTime_response = respClearCD;
            RPCC2UCopy.getFactionCopyInfo_response = rFactionCopyInfo;
            RPCC2UCopy.openFactionCopy_response = rOpenFactionCopy;
            RPCC2UCopy.submitFactionShouliang_response = rFeedFactionCopy;
            RPCC2UCopy.getFactionMonsterInfo_response = rFactionCopyMonsterInfo;
            RPCC2UCopy.getFayinTowerCopyInfo_response = rFayinTowerInfo;
            RPCC2UCopy.getAward_response = rGetRewards;
            RPCC2UCopy.getSingleTreasureList_response = rGetSingleTreasureBossInfo;
            RPCC2UCopy.getSingleCopyBagState_response = rSingleBagState;
            RPCC2UCopy.buySingleCopyBag_response = rBuySingleBag;
            RPCC2UCopy.getPkCopyInfo_response = rGetPKCopyInfo;
            RPCC2UCopy.getPkRecordList_response = rGetPKRecord;
            RPCC2UCopy.getPkChallengeList_response = rGetPKChallengeList;
            RPCC2UCopy.refreshPkChallengeList_response = rRefreshPKChallengeList;
            RPCC2UCopy.buyPkCopyTimes_response = rPKVipBuy;
            RPCC2UCopy.challengePkCopy_response = rOnEnterPK;
            RPCC2UCopy.getPkAward_response = rOnGetPKReward;
            // Packet replies arrive as ByteCode events keyed by the reply id string. Each listener
            // below except onFubenSwitch checks getErrorCode before it deserializes the body.
            MsgUtil.addEventListener("50400918", onFubenList);
            MsgUtil.addEventListener("50400912", onMoupTime);
            MsgUtil.addEventListener("50400913", onMoupFastTime);
            MsgUtil.addEventListener("51401207", onMoupMoney);
            MsgUtil.addEventListener("50400919", onUseMoney);
            MsgUtil.addEventListener("50400920", onAddTimes);
            MsgUtil.addEventListener("80100403", onFubenSwitch);
        }

        private void rfinishEvilBoss(rpc.Context cont, Int msg)
        {
            // Only the manager field is set. No notification goes out, so views must read
            // FuBenManager.outtime themselves.
            FuBenManager.getInstance().outtime = msg.val;
        }

        #region 法印宝塔  
        private void rUpdateFayinTowerCopyInfo(rpc.Context cont, FayinTowerCopyInfo msg)
        {
            // Only a zero code updates the floor. Any other code keeps the floor stored earlier.
            if (msg.code == 0)
            {
                GameCopyManager.getInstance().curFayinTowerFloor = msg.layer;
            }
            else
            {
            }
        }
        #endregion
        #region 乱斗
        void rUpdateMeleeBattleInfo(rpc.Context cont, PersonalBattlePanel msg)
        {
            // The manager is filled before the notification, and the notification carries no body,
            // so listeners must read MeleeManager.
            MeleeManager.getInstance().makeBattlePanelInfo(msg);
            AppFacade.getInstance().SendNotification("rUpdateMeleeInfo");
        }
        #endregion

        void rUpdateEvilBossPanel(rpc.Context cont, EvilBossPanel msg)
        {
            // The evil value is narrowed to int for the manager, while the whole message goes to
            // the notification.
            ObtainTreasureManager.getinstance().setForbiddenEvil((int)msg.evil);
            AppFacade.getInstance().SendNotification("rOTForbiddenPanel", msg);
        }

        void rUpdateGroupBossCopyPanel(rpc.Context cont, GroupBossPanel msg)
        {
            // Restarts the shared copy countdown from restTime before views redraw.
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
            AppFacade.getInstance().SendNotification("sGroupBossPanel", msg);
        }

        void respGroupBossInfo(Int msg)
        {
            // Reply to sGroupBossInfo. Only the integer goes out, under the same rCopyTimes name
            // that rUpdateExpCopyInfo uses.
            AppFacade.getInstance().SendNotification("rCopyTimes", msg.val);
        }

        void rSkillCopyFinish(rpc.Context cont, SkillFinish msg)
        {
            // Clears the in-copy flag and removes the countdown before the GAMECOPYOVER1 result
            // module opens with the message as its data.
            GameCopyUtil.setIsGc(false);
            FuBenUtil.getInstance().DestroyFubenCountDown();
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GAMECOPYOVER1", 0, 1, null, msg));
            // Only help equal to 1 adds the center text, with helpScore filled into the localized
            // format.
            if (msg.help == 1)
            {
                FloatTextControl.addCenterSingle(string.Format(LanUtil.getValue(104157), msg.helpScore));
            }
        }

        void rUpdateSkillCopyPanel(rpc.Context cont, SkillPanel msg)
        {
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
            AppFacade.getInstance().SendNotification("rSkillPanelInfo", msg);
        }

        #region 帮派boss

        public void sGetFactionCopyInfo()
        {
            // The reply arrives in rFactionCopyInfo.
            RPCC2UCopy.getFactionCopyInfo_async(10);
        }

        void rUpdateFactionInfoPanel(rpc.Context cont, SkillPanel msg)
        {
            // The panel is kept in FuBenManager because the rCopyFactionInfo notification carries
            // no body.
            FuBenManager.getInstance().factionCopyInfo = msg;
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
            AppFacade.getInstance().SendNotification("rCopyFactionInfo");
        }
        #endregion

        void rUpdateLimitInfoPanel(rpc.Context cont, SkillPanel msg)
        {
            // As with the faction boss panel, the data lives in FuBenManager.limitTreasureCopyInfo
            // and the notification carries no body.
            FuBenManager.getInstance().limitTreasureCopyInfo = msg;
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
            AppFacade.getInstance().SendNotification("rCopyLimitTreasureInfo");
        }

        private void rUpdateQinYunCopyPanel(rpc.Context cont, QinYunCopyPanelInfo msg)
        {
            FuBenManager fm = FuBenManager.getInstance();
            // The first panel of a session, when nothing is stored yet, never triggers the layer
            // banner.
            if (fm.QinYunCopyInfo != null)
            {
                // The stored layer is compared before it is overwritten below. Example: stored
                // layer 3 and pushed layer 4 sends showintolayer with 4; a second push of layer 4
                // sends nothing.
                if (fm.QinYunCopyInfo.layer < msg.layer)
                {
                    AppFacade.getInstance().SendNotification("showintolayer", msg.layer);
                }
            }
            // isPeakednessTopEnd ends up equal to isLast on every push.
            if (msg.isLast == true)
            {
                fm.isPeakednessTopEnd = true;
            }
            else
            {
                fm.isPeakednessTopEnd = false;
            }
            // The store happens after the comparison, so the next push is measured against this
            // layer.
            fm.QinYunCopyInfo = msg;
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
            AppFacade.getInstance().SendNotification("rCopyQinYunCopyInfo", msg);
        }

        private void rUpdateeQingYunTreasurePanel(rpc.Context cont, QingYunTreasureInfo msg)
        {
            FuBenManager fm = FuBenManager.getInstance();
            // The info is stored whatever its type.
            fm.QingYunTreasureInfo = msg;

            // Type 1 forwards only the time value; any other type forwards the whole message.
            if (msg.type == 1)
            {
                AppFacade.getInstance().SendNotification("rCopyQingYunTreasureTime", msg.time);
            }
            else
            {
                AppFacade.getInstance().SendNotification("rCopyQingYunTreasureCopyInfo", msg);
            }
        }

        #region 帮派守卫战
        private void rUpdateFactionGuardPanel(rpc.Context cont, FactionGuardInfo msg)
        {
            FuBenManager fm = FuBenManager.getInstance();
            // Stored before notifying, so listeners can read either the payload or
            // FuBenManager.FactionGuardInfo.
            fm.FactionGuardInfo = msg;
            AppFacade.getInstance().SendNotification("rCopyFactionGuardCopyInfo", msg);
        }
        private void rUpdateFactionGuardDamage(rpc.Context cont, FactionGuardDamage msg)
        {
            FuBenManager fm = FuBenManager.getInstance();
            fm.FactionGuardDamage = msg;
            AppFacade.getInstance().SendNotification("uUpdateFactionGuardDamage", msg);
        }

        private void rUpdateFactionGuardObj(rpc.Context cont, FactionGuardObjInfo msg)
        {
            FuBenManager fm = FuBenManager.getInstance();

            // Only type 0 replaces the stored object info. Other types reach listeners without
            // being kept.
            if (msg.type == 0)
            {
                fm.AllfactionGuardObjInfo = msg;
            }

            AppFacade.getInstance().SendNotification("uUpdateFactionGuardObj", msg);
        }

        private void rUpdateFactionGuardTips(rpc.Context cont, FactionGuardTips msg)
        {
            // Tips are not stored; they go straight to listeners.
            AppFacade.getInstance().SendNotification("uUpdateFactionGuardTips", msg);
        }
        #endregion

        void rUpdateXiLianCopyPanel(rpc.Context cont, XiLianPanel msg)
        {
            // Restarts the copy countdown from restTime, as the other panel pushes do.
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
            AppFacade.getInstance().SendNotification("r_XilianPanelInfo", msg);
        }
        void respAddExpCopy(RetCode msg)
        {
            // Reply to BuyGuwuBuff. The ShowGuwuTips notification goes out only on a zero code.
            if (msg.code == 0)
            {
                GameCopyUtil.buyGuwuBuff = true;
                AppFacade.getInstance().SendNotification("ShowGuwuTips");
            }
            else
            {
                GameCopyUtil.buyGuwuBuff = true;
            }
        }
        void rUpdateExpCopyPanel(rpc.Context cont, msg.ExpPanel msg)
        {
            // The panel is stored and announced first; the countdown reset follows the
            // notification here.
            FuBenManager.getInstance().ExpInfo = msg;
            AppFacade.getInstance().SendNotification("UpdateExpPanel", msg);
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
        }
        void rUpdateExpCopyInfo(rpc.Context cont, Int msg)
        {
            // Forwards only the integer value, under the same name respGroupBossInfo uses.
            AppFacade.getInstance().SendNotification("rCopyTimes", msg.val);

        }

        void rUpdateTelvarelJieCopyPanel(rpc.Context cont, TelvarelJiePanel msg)
        {
            // Only the kill count goes to listeners.
            AppFacade.getInstance().SendNotification("rUpdateTelvarelJieCopyPanel", msg.kill);
        }
        void rUpdtePetCopyPanel(rpc.Context cont, PetPanel msg)
        {

            AppFacade.getInstance().SendNotification("rUpdtePetCopyPanel", msg);
            // The countdown restarts after listeners have been notified.
            FuBenUtil.getInstance().resetFubenCountDown(msg.restTime);
        }
        void rCopyFrontBoss(rpc.Context cont, MonsterAppear msg)
        {

        }

        void rCopyAfterBoss(rpc.Context cont, MonsterAppear msg)
        {
            // Shows the bosstishi image alert with the two fixed display arguments.
            ImageAlert.show("bosstishi", 60, 150);

        }
        void rUpdatePetCopyTimes(rpc.Context cont, Int msg)
        {
            // Forwards only the count value under rPetCopyTimes.
            AppFacade.getInstance().SendNotification("rPetCopyTimes", msg.val);

        }
        //副本
        void respLeaveCopy(RetCode msg)
        {
            // Reply to the leaveCopy request from exitScene. On success the proxy-level rFubenExit
            // goes out and the in-copy flag is cleared again.
            if (msg.code == 0)
            {
                SendNotification("rFubenExit");
                GameCopyUtil.setIsGc(false);
            }
        }

        void rCopyStart(rpc.Context cont, Int msg)
        {
            // Sky stair copies skip this countdown; their timing comes through rUpdateRoundTime
            // instead.
            if (!FuBenUtil.isSkyStair())
            {
                FuBenUtil.getInstance().ShowFubenCountDown(msg.val);
            }
        }
        void rUpdateRoundTime(rpc.Context cont, Int msg)
        {
            FuBenUtil.getInstance().ShowFubenCountDown(msg.val);
        }

        void rCopyInit(rpc.Context cont, Int msg)
        {
            // zhuang_bi maps first play a black-screen drama whose text is start_content from the
            // zhuang_bi mini config.
            if (FuBenUtil.isZhuangBiMap())
            {
                new DramaExeBlackScreen { data = new DramaExeVO { world = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("zhuang_bi"), "start_content") } }.start(false);
            }

            int times = msg.val;
            // msg.val is the length passed to the start countdown.
            FuBenUtil.getInstance().ShowStartCountDown(times);

            // The in-copy flag is set only once the server reports the preparation stage, not when
            // the entry is confirmed.
            GameCopyUtil.setIsGc(true);

            SendNotification("fubenEnter");
        }

        void rCopyFail(rpc.Context cont, Int msg)
        {
            GameCopyUtil.setIsGc(false);
            // Faction meeting copies only send sFubenExit; the window clearing and fail module
            // below are skipped for them.
            if (FuBenUtil.isFactionMeeting())
            {
                AppFacade.getInstance().SendNotification("sFubenExit");
            }
            else
            {
                // Windows are closed before GameCopyFail opens, so the fail panel is not left
                // underneath them.
                PopupUtil.closeAllWin();
                GameCopyUtil.ClearStatements();
                SendNotification("menuOpen", new ModuleParam("GameCopyFail", 0, 1, null, null));
                FuBenUtil.getInstance().DestroyFubenCountDown();

                // Only rvtype 0 walks the copy entries of the upgrade config.
                if (ServerConfig.rvtype == 0)
                {
                    Dictionary<string, object> cfg = JsonUtil.getMiniObject(UpgradeConfig.getConfig(), "copy") as Dictionary<string, object>;

                    foreach (KeyValuePair<string, object> el in cfg)
                    {
                        Dictionary<string, object> element = JsonUtil.getMiniObject(cfg, el.Key.ToString()) as Dictionary<string, object>;
                        // The level range is exclusive at the low end and inclusive at the high
                        // end. Example: level.0 20 and level.1 30 match levels 21 to 30, but not
                        // 20.
                        if (PlayerData.getInstance().data.level > JsonUtil.getInt(element, "level.0") && PlayerData.getInstance().data.level <= JsonUtil.getInt(element, "level.1"))
                        {
                            System.Random ra = new System.Random();
                            // Next(1, 100) yields 1 to 99, which is then compared with the entry's
                            // gailv value.
                            int gl = ra.Next(1, 100);
                            if (gl <= JsonUtil.getInt(element, "gailv"))
                            {
                            }
                        }
                    }
                }
            }
        }
        void rUpdtePlotCopy(rpc.Context cont, Int msg)
        {
            // The wave reaches DramaExeFuben0 only when an instance exists; UpdateZhuangBiInfo
            // goes out either way.
            if (DramaExeFuben0.instance != null) DramaExeFuben0.instance.updateWave(msg.val);
            AppFacade.getInstance().SendNotification("UpdateZhuangBiInfo", msg.val);
        }

        void rCopyFinish(rpc.Context cont, CopyWinResult msg)
        {
            // Result 0 is always handled. Result 1 is handled only on arena, PK, sky stair,
            // faction guard and couples maps. Any other result or map combination is ignored here.
            if (msg.result == 0 || (msg.result == 1 && (FuBenUtil.isArenaMap() || FuBenUtil.isPKMap() || FuBenUtil.isSkyStair() || FuBenUtil.isfactionGuard() || FuBenUtil.isCouplesCopy())))
            {
                PopupUtil.closeAllWin();
                GameCopyUtil.setIsGc(false);
                if (DramaExeFuben0.instance != null)
                {
                    // With a drama instance present, the delay is forced to 5 before it is passed
                    // to finish.
                    msg.delayTime = 5;
                    // While the drama shows its black screen, the method returns before the finish
                    // panel appears and before the countdown is destroyed.
                    if (DramaExeFuben0.instance.isShowBlack) return;
                    DramaExeFuben0.instance.finish(msg.delayTime);
                }
                // The finish panel gets the message, including any delayTime changed above.
                FuBenUtil.getInstance().ShowFubenFinish(msg);
                FuBenUtil.getInstance().DestroyFubenCountDown();
            }
        }

        public void exitNewbie()
        {
            // Packet with no body beyond the command id.
            BaseCmd msg = new BaseCmd(10400907);
            con.sendMsg(msg);
        }

        #region 单人副本扫荡状态
        internal void sGetSingleCopyBagState()
        {
            // The reply lands in rSingleBagState.
            RPCC2UCopy.getSingleCopyBagState_async(10);
        }
        void rSingleBagState(msg.SingleCopyBagState msg)
        {
            // The list replaces the stored one; it is not merged.
            GameCopyManager.getInstance().singleBagStateIDs = msg.mapIds;
            AppFacade.getInstance().SendNotification("rSingleBagState");
        }
        #endregion
        #region 单人副本购买扫荡
        internal void sBuySingleCopyBag(int mapID)
        {
            // The map id travels in a SingleCopyBagRequest, and rBuySingleBag handles the reply.
            RPCC2UCopy.buySingleCopyBag_async(new msg.SingleCopyBagRequest() { mapId = mapID }, 10);
        }
        void rBuySingleBag(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                // Role attributes are refreshed on success, and then a center text confirms the
                // purchase.
                AppFacade.getInstance().SendNotification("rRoleAttrChange", true);
                FloatTextControl.addCenterMulti(LanUtil.getValue(104151));
            }
        }
        #endregion
        #region PK副本
        public void rGetPKGeneralInfo()
        {
            // Sends the PK info request; rGetPKCopyInfo stores the reply only on a zero code.
            RPCC2UCopy.getPkCopyInfo_async(10);
        }
        void rGetPKCopyInfo(PkCopyInfo msg)
        {
            if (msg.code == 0)
            {
                GameCopyManager.getInstance().pkCopyInfo = msg;
                AppFacade.getInstance().SendNotification("rPKCopyInfoUpdate");

            }
        }
        public void sGetPKRecord()
        {
            RPCC2UCopy.getPkRecordList_async(10);
        }
        void rGetPKRecord(PkRecordList msg)
        {
            // Replaces the whole record list. rUpdatePKRecord later appends single pushed records
            // to this same list.
            GameCopyManager.getInstance().lsPKRecord = msg.recordList;
            AppFacade.getInstance().SendNotification("rPKCopyRecordUpdate");

        }
        public void getPKChallengeList()
        {
            RPCC2UCopy.getPkChallengeList_async(10);
        }
        void rGetPKChallengeList(PkChallengeList msg)
        {
            // The list is stored without a code check, unlike the refresh reply below.
            GameCopyManager.getInstance().lsPKChanllenge = msg.challengeList;
            AppFacade.getInstance().SendNotification("rGetPKChallengeList");
        }
        public void refreshPKChallengeList()
        {
            RPCC2UCopy.refreshPkChallengeList_async(10);
        }
        void rRefreshPKChallengeList(msg.PkChallengeList msg)
        {
            // A refresh reply is applied only on a zero code, and it uses the same
            // rGetPKChallengeList notification as a normal fetch.
            if (msg.code == 0)
            {
                GameCopyManager.getInstance().lsPKChanllenge = msg.challengeList;
                AppFacade.getInstance().SendNotification("rGetPKChallengeList");
            }
        }
        public void sPKVipBuy()
        {
            RPCC2UCopy.buyPkCopyTimes_async(10);
        }
        void rPKVipBuy(msg.PkCopyInfo msg)
        {
            if (msg.code == 0)
            {
                // Stores the new PK info as other PK replies do. A second notification carries a
                // CopyInfo on which only vipBuyTimes is set here.
                GameCopyManager.getInstance().pkCopyInfo = msg;
                AppFacade.getInstance().SendNotification("rPKCopyInfoUpdate");
                CopyInfo copyinfo = new CopyInfo();
                copyinfo.vipBuyTimes = msg.vipBuyTimes;
                AppFacade.getInstance().SendNotification("rCopyInfo", copyinfo);
                FloatTextControl.addCenterMulti(LanUtil.getValue(104125));
            }
            else
            {
            }

        }

        void rUpdatePkInfo(rpc.Context cont, msg.PkCopyInfo msg)
        {
            // Pushed PK info overwrites the stored info without a code check.
            GameCopyManager.getInstance().pkCopyInfo = msg;
            AppFacade.getInstance().SendNotification("rPKCopyInfoUpdate");
        }

        void rUpdatePKRecord(rpc.Context cont, PkRecord msg)
        {
            // Creates the list on the first push, so a record can arrive before any rGetPKRecord
            // reply.
            if (GameCopyManager.getInstance().lsPKRecord == null)
            {
                GameCopyManager.getInstance().lsPKRecord = new List<PkRecord>();
            }
            GameCopyManager.getInstance().lsPKRecord.Add(msg);
            AppFacade.getInstance().SendNotification("rPKCopyRecordUpdate");
        }

        void rUpdatePKItems(rpc.Context cont, msg.PkChallengeList msg)
        {
            GameCopyManager.getInstance().lsPKChanllenge = msg.challengeList;
            AppFacade.getInstance().SendNotification("rGetPKChallengeList");
        }

        public void sToEnterPK(int rank)
        {
            // The rank is wrapped in an Int; rOnEnterPK handles the reply.
            RPCC2UCopy.challengePkCopy_async(new msg.Int { val = rank }, 10);
        }

        private void rOnEnterPK(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                // On success the copy is entered through sExchallengeFuben with a fixed two-id
                // list.
                AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { 3026000, 3026001 });
            }
        }
        public void sToGetPKReward(int type)
        {
            // The reward type is wrapped in an Int; rOnGetPKReward stores the returned PK info on
            // success.
            RPCC2UCopy.getPkAward_async(new msg.Int { val = type }, 10);
        }
        void rOnGetPKReward(msg.PkCopyInfo msg)
        {
            if (msg.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(251008));
                GameCopyManager.getInstance().pkCopyInfo = msg;
                AppFacade.getInstance().SendNotification("rPKCopyInfoUpdate");
            }
            else
            {
            }
        }
        #endregion
        void rUpdateSingleCopyState(rpc.Context cont, msg.SingleCopyBagState msg)
        {
            // Same handling as the rSingleBagState reply, but driven by a server push.
            GameCopyManager.getInstance().singleBagStateIDs = msg.mapIds;
            AppFacade.getInstance().SendNotification("rSingleBagState");
        }


        //副本次数购买**************************************************
        internal void sbuyCopyTimes(int type)
        {
            // The purchase type is wrapped in an Int; respCopyTimesBuy handles the reply.
            RPCC2UCopy.buyCopyTimes_async(new msg.Int { val = type }, 10);
        }

        private void respCopyTimesBuy(msg.CopyInfo msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rCopyInfo", msg);
                // A sweep result still held in FuBenManager also gets the new copy info, so its
                // view shows the updated counts.
                if (FuBenManager.getInstance().sweepData != null)
                {
                    FuBenManager.getInstance().sweepData.copyInfo = msg;
                }
                FloatTextControl.addCenterMulti(LanUtil.getValue(104125));
            }
            else
            {
            }
        }
        //副本扫荡*****************************
        internal void sSweepCopy(string str)
        {
            // The input is mapId|ext. Example: "2001|3" gives mapId 2001 and ext 3. A missing
            // second part throws IndexOutOfRangeException, a non-numeric part makes int.Parse
            // throw, and parts after the second are ignored.
            string[] idAndCount = str.Split(new char[] { '|' });
            RPCC2UCopy.quickFinishCopy_async(new msg.CopyQuickFinishRequest() { mapId = int.Parse(idAndCount[0]), ext = int.Parse(idAndCount[1]) }, 10);
        }

        private void respSweepCopy(msg.CopyQuickFinishResult msg)
        {
            // The code is read from the nested copyInfo, not from the result itself.
            if (msg.copyInfo.code == 0)
            {
                PopupUtil.closeAllWin();
                // The whole result is kept as sweepData before GAMECOPYOVER opens, so that module
                // can read it.
                FuBenManager.getInstance().sweepData = msg;
                AppFacade.getInstance().SendNotification("rCopyInfo", msg.copyInfo);
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GAMECOPYOVER", 0, 1, null, null));
            }
            else
            {
                // On failure sweepData is rebuilt with empty values, and the error text for the
                // code is shown.
                FuBenManager.getInstance().makeSweepData("", "", null, null, 0);
                FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.copyInfo.code));
            }
        }
        //副本清除冷却时间******************************************************
        internal void sClearCD(int req)
        {
            // The request value is wrapped in an Int; respClearCD handles the reply.
            RPCC2UCopy.clearCdTime_async(new msg.Int { val = req }, 10);
        }

        private void respClearCD(msg.CopyInfo msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rCopyInfo", msg);
                FloatTextControl.addCenterMulti(LanUtil.getValue(104126));
            }
            else
            {
            }
        }

        //副本进行
        public void intoScene(int EntryID, int mapID)
        {
            // When an alert is due for this map, no entry request is sent. The map id is
            // remembered and fubenAttrImprove opens instead.
            if (GameCopyManager.getInstance().checkShowUpAlret(mapID))
            {
                GameCopyManager.getInstance().curAlertMapID = mapID;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fubenAttrImprove", 0, 1, null, null));
            }
            else
            {
                SceneID msg = new SceneID();
                msg.entryId = EntryID;
                msg.mapId = mapID;
                RPCC2mCopy.enterCopy_async(msg, 10);
                // The in-copy flag is set as soon as the request goes out, before respCopyEnter
                // answers.
                GameCopyUtil.setIsGc(true);
            }
            // isCheckAlert becomes true on both paths.
            GameCopyManager.getInstance().isCheckAlert = true;
        }
        public void intoScene(SceneID SceneID)
        {
            // This overload skips the alert check and sends a SceneID the caller has already
            // built.
            RPCC2mCopy.enterCopy_async(SceneID, 10);
            GameCopyUtil.setIsGc(true);
            GameCopyManager.getInstance().isCheckAlert = true;
        }

        private void respCopyEnter(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                // Only success changes the top-right state; failures are not reported here.
                AppFacade.getInstance().SendNotification("ChangeToprightState", true);
            }
            else
            {
            }
        }
        //退出副本
        public void exitScene()
        {
            // Local exit state is reset before the leave request, so nothing waits on
            // respLeaveCopy.
            FuBenManager.getInstance().isExitCountDown = false;

            // Faction copy exits are marked before the leave request is sent.
            if(FuBenUtil.isFactionCopy())
            {
                GameCopyManager.getInstance().isLeaveCopyFromFactionCopy = true;
            }

            RPCC2mCopy.leaveCopy_async(10);
            GameCopyUtil.ClearStatements();
            GameCopyUtil.setIsGc(false);
            // fubenEnter is sent on exit as well as in rCopyInit; here the in-copy flag has
            // already been cleared above.
            AppFacade.getInstance().SendNotification("fubenEnter");

            FuBenUtil.getInstance().DestroyFubenCountDown();

            // The start alert and the countdown are both removed so that neither outlives the
            // copy.
            StartFuBenAlert.getInstance().destroy();
        }
        //宠物副本



        //试炼副本,
        internal void sBuyPetCopy()//购买宠物副本次数
        {
            // Request only; the constructor binds no reply handler for it.
            RPCC2mCopy.buyPetCopy_async(10);
        }

        //玩家副本**************************************************
        internal void BuyGuwuBuff(int mark)
        {
            // mark travels as an Int; the reply reaches respAddExpCopy.
            msg.Int msg = new msg.Int();
            msg.val = mark;
            RPCC2mCopy.addExpCopy_async(msg, 10);
        }

        internal void BuyXiaolvBuff()
        {
        }

        internal void sGeneralCopyInfo(int entry)
        {
            // The entry id is wrapped in an Int; respGeneralCopyInfo forwards a successful reply
            // as rCopyInfo.
            RPCC2UCopy.generalCopyInfo_async(new msg.Int { val = entry }, 10);
        }

        private void respGeneralCopyInfo(CopyInfo msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rCopyInfo", msg);
            }
        }

        internal void sNextSkillCopy()
        {
            // The flag is set before the request is sent.
            FuBenManager.getInstance().isFayinTopNext = true;
            RPCC2mCopy.nextSkillCopy_async(10);
        }

        internal void sGroupBossInfo()
        {
            // The reply reaches respGroupBossInfo.
            RPCC2mCopy.getGroupBossCopyInfo_async(10);
        }


        #region 帮派副本
        private void rFactionCopyInfo(FactionCopyInfo msg)
        {
            if (msg.code == 0)
            {
                // The info is rebuilt in GameCopyManager before the notification and the red point
                // read it.
                GameCopyManager.getInstance().makeFactionCopyInfo(msg);
                AppFacade.getInstance().SendNotification("rFactionCopyInfo");
                // Red point 223 is switched on when isFactionCopyCanOpen returns false, after the
                // info above is rebuilt.
                RedPointManager.GetInstance().SetState(223, !GameCopyManager.getInstance().isFactionCopyCanOpen());
            }
        }

        private void rUpdateFactionInfo(rpc.Context cont, FactionCopyInfo msg)
        {
            if (msg.code == 0)
            {
                // If the local open flag is false when a push arrives, a confirm window offers to
                // enter the faction copy at its entry and scene ids.
                if (!GameCopyManager.getInstance().isFactionCopyOpen)
                {
                    MyAlert.getInstance().showWindow(LanUtil.getValue(181144), delegate ()
                     {
                         AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { GameCopyManager.getInstance().getFactionCopySceneEntry(), GameCopyManager.getInstance().getFactionCopySceneID() });
                     }, "", delegate ()
                    {
                    }, 0, false, 24, 400, 250);
                }
                // The flag is reset to false on every push, so each later push prompts again
                // unless something sets it to true in between.
                GameCopyManager.getInstance().isFactionCopyOpen = false;
                GameCopyManager.getInstance().makeFactionCopyInfo(msg);
                AppFacade.getInstance().SendNotification("rFactionCopyInfo");
                RedPointManager.GetInstance().SetState(223, !GameCopyManager.getInstance().isFactionCopyCanOpen());
            }
            else
            {
            }
        }

        public void sOpenFactionCopy()//开启帮派副本
       {
            // The reply reaches rOpenFactionCopy, which rebuilds the info on success.
            RPCC2UCopy.openFactionCopy_async(10);
        }
        public void rOpenFactionCopy(FactionCopyInfo msg)
        {
            if (msg.code == 0)
            {
                GameCopyManager.getInstance().makeFactionCopyInfo(msg);
                AppFacade.getInstance().SendNotification("rFactionCopyInfo");
            }
            else
            {
            }
        }

        public void sFeedFactionCopy()//帮派副本使用令牌
        {
            // The reply reaches rFeedFactionCopy.
            RPCC2UCopy.submitFactionShouliang_async(10);
        }

        public void rFeedFactionCopy(FactionCopyInfo msg)
        {
            if (msg.code == 0)
            {
                GameCopyManager.getInstance().makeFactionCopyInfo(msg);
                AppFacade.getInstance().SendNotification("rFactionCopyInfo");
                // feeCountUse times 100L fills both placeholders, computed as long. Example:
                // feeCountUse 3 gives 300 twice.
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(104127), GameCopyManager.getInstance().feeCountUse * 100L, GameCopyManager.getInstance().feeCountUse * 100L));
            }
            else
            {
            }
        }
        public void sFactionCopyMonsterInfo()//帮派副本怪物信息
        {
            // The reply reaches rFactionCopyMonsterInfo.
            RPCC2UCopy.getFactionMonsterInfo_async(10);
        }
        public void rFactionCopyMonsterInfo(FactionCopyMonster msg)
        {
            if (msg.code == 0)
            {
                // The monster info goes straight to listeners and is not stored.
                AppFacade.getInstance().SendNotification("rFactionCopyMonster", msg);
            }
            else
            {
            }
        }
        #endregion

        public void sFayinTowerInfo()
        {
            RPCC2UCopy.getFayinTowerCopyInfo_async(10);
        }
        public void rFayinTowerInfo(FayinTowerCopyInfo msg)
        {
            if (msg.code == 0)
            {
                // Sets the current floor and the next floor as layer plus 1 (layer 5 gives 5 and
                // 6), and keeps the pass value before notifying.
                GameCopyManager.getInstance().curFayinTowerFloor = msg.layer;
                GameCopyManager.getInstance().nextFayinTower = msg.layer + 1;
                GameCopyManager.getInstance().lastFayinTowerPass = msg.pass;
                AppFacade.getInstance().SendNotification("rFayinTowerInfo", msg);
            }
            else
            {
            }
        }

        public void sGetRewards(int entry)
        {
            // The entry id is wrapped in an Int; a successful reply is forwarded as rCopyInfo.
            RPCC2UCopy.getAward_async(new msg.Int { val = entry }, 10);
        }
        private void rGetRewards(CopyInfo msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rCopyInfo", msg);
            }
            else
            {
            }
        }

        public void sGetSingleTreasureBossInfo()
        {
            RPCC2UCopy.getSingleTreasureList_async(10);
        }
        private void rGetSingleTreasureBossInfo(msg.SingleTreasureList msg)
        {
            // The manager builds its boss list first; the notification carries no body.
            GameCopyManager.getInstance().makeSingleTreasureBoss(msg);
            AppFacade.getInstance().SendNotification("r_SingleTreasureBoss");
        }


        public void sGetMeleeShenFu(double id)
        {
            // The id travels as a double inside ObjId.
            RPCC2mCopy.getPersonalBattleShenFu_async(new msg.ObjId { objId = id }, 10);
        }
        private void rGetMeleeShenFu(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
            }
            else
            {
            }
        }

        void rUpdateMeleeShenFu(rpc.Context cont, PersonalBattleShenFuList msg)
        {
            // Like the melee panel, the data goes to MeleeManager and the notification carries no
            // body.
            MeleeManager.getInstance().makeShenFuInfo(msg);
            AppFacade.getInstance().SendNotification("rShenFuUpdate");
        }

        void rUpdateMeleeTip(rpc.Context cont, PersonalBattleTips msg)
        {
            // Types 1 and 2 format param1 alone. Type 3 also formats param2 through
            // NumberUtil.FormatCount. Any other type shows nothing.
            switch (msg.type)
            {
                case 1: FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(104142), msg.param1)); break;
                case 2: FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(104143), msg.param1)); break;
                case 3: FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(104144), msg.param1, NumberUtil.FormatCount(msg.param2))); break;
            }
        }

        private void rUpdateFactionBattleInfo(rpc.Context cont, FactionBattlePanelInfo msg)
        {
            // FactionBattleMgr is filled before FactionBattleFightInfo is sent.
            FactionBattleMgr.getInstance().makeFactionBattleFightInfo(msg);
            AppFacade.getInstance().SendNotification("FactionBattleFightInfo");
        }

        public void onFactionBattleCountDown(bool b)
        {
            // The countdown state is recorded for every copy, but only faction battle maps change
            // the map layer below.
            FuBenManager.getInstance().isFuBenInCountDown = b;
            if (FuBenUtil.isFactionBattle())
            {
                // true selects the ready layer through onFactionBattleReady; false selects the
                // camp layer through onFactionBattleFight.
                if (b)
                {
                    onFactionBattleReady();
                }
                else
                {
                    onFactionBattleFight();
                }
            }
        }
        private void onFactionBattleReady()
        {
            // changeMpt needs loaded tile data. If none is loaded yet, checkTileDataLoad is added
            // to the default frame timer to retry.
            if (GameWorld.isTileDataLoad)
            {
                FuBenUtil.getInstance().changeMpt(MapConfig.currSceneId, 1);
            }
            else
            {
                FrameTimerManager.getTimer("default").add(0, 0, checkTileDataLoad);
            }
        }

        private void onFactionBattleFight()
        {
            // The layer value is camp plus 1. Example: camp 0 gives 1 and camp 1 gives 2. The
            // fenglu scene effect is then removed.
            FuBenUtil.getInstance().changeMpt(MapConfig.currSceneId, PlayerData.getInstance().data.camp + 1);
            ThingUtil.removeSceneEffectBySrc("xianmengzhengba_fenglu");
        }

        void checkTileDataLoad()
        {
            // After applying the ready layer, it removes itself from the default timer. Until then
            // each tick does nothing.
            if (GameWorld.isTileDataLoad)
            {
                FuBenUtil.getInstance().changeMpt(MapConfig.currSceneId, 1);
                FrameTimerManager.getTimer("default").remove(checkTileDataLoad);
            }
        }


        public void toStartFactionBattleFlag(long id)
        {
            // The id travels as a long inside ObjId.
            RPCC2mCopy.factionBattleFlagStart_async(new msg.ObjId { objId = id }, 10);
        }
        void rStartFactionBattleFlag(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                // On success a SkillPrepare bar shows on the player for
                // FactionBattleMgr.curPickTime, using the localized text.
                SkillPrepare.getInstance().show(GlobalVar.player, FactionBattleMgr.getInstance().curPickTime, null, LanUtil.getValue(111930), true, 30);
            }
            else
            {
            }
        }

        public void toStopFactionBattleFlag(long id)
        {
            RPCC2mCopy.factionBattleFlagStop_async(new msg.ObjId { objId = id }, 10);
        }
        void rStopFactionBattleFlag(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                // A confirmed stop clears the pick id and stops the bar. rFactionBattleFlagStop
                // does the same for a server-side stop.
                ObtainTreasureManager.getinstance().curPickID = 0;
                SkillPrepare.getInstance().stop();
            }
            else
            {
            }
        }

        void rFactionBattleTip(rpc.Context cont, Int msg)
        {
            // The Int payload is ignored; only the fixed localized text is shown.
            FloatTextControl.addCenterMulti(LanUtil.getValue(108302));
        }

        void rFactionBattleFlagStop(rpc.Context cont, Int msg)
        {
            // Server-forced stop, with the same cleanup as a successful stop reply.
            SkillPrepare.getInstance().stop();
            ObtainTreasureManager.getinstance().curPickID = 0;
        }

        private void rFactionBattleFinish(rpc.Context cont, FactionBattleFinish msg)
        {
            // Finish items are built before FactionBattleFinishPanel opens, so the panel can read
            // them.
            FactionBattleMgr.getInstance().makeFinishItem(msg);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleFinishPanel", 0, 0, null, null));
        }

        private void rUpdateGodSoulCopy(rpc.Context cont, GuardPanelInfo msg)
        {
            // The manager is filled first; rGodSoulFightInfi carries no body.
            GameCopyManager.getInstance().makeGodSoulFightInfo(msg);
            AppFacade.getInstance().SendNotification("rGodSoulFightInfi");
        }
        private void rUpdateGodSoulBuildInfo(rpc.Context cont, GuardBuildInfo msg)
        {
            // Only the position list is passed on to the manager.
            GameCopyManager.getInstance().makeGodSoulBuildList(msg.pos);
        }
        private void rUpdateGodSoulDrop(rpc.Context cont, GuardDrop msg)
        {
            // Keeps the per-slot list and recomputes the sum from zero. Example: [2, 5, 1] gives
            // totalSoulDrops 8. A null list leaves the sum at 0.
            GameCopyManager.getInstance().godSoulDropsTotal = msg.dropTotal;
            GameCopyManager.getInstance().totalSoulDrops = 0;
            if (msg.dropTotal != null)
            {
                for(int i=0;i< msg.dropTotal.Count;i++)
                {
                    GameCopyManager.getInstance().totalSoulDrops += msg.dropTotal[i];
                }
            }
            // The same notification as the panel update, so one view refresh covers both.
            AppFacade.getInstance().SendNotification("rGodSoulFightInfi");
        }
        private void rUpdateGodSoulItems(rpc.Context cont, GuardItems msg)
        {
            // Each entry spawns count items, one per unit. Example: entries with counts 2 and 3
            // create five drop things.
            for (int i = 0; i < msg.drop.Count; i++)
            {
                for (int j = 0; j < msg.drop[i].count; j++)
                {
                    // Each item is placed at a random pixel within 100 of the converted grid
                    // position on both axes. Its cid takes the form godSoul|itemId|0.
                    ThingUtil.addDropThing(new DropItemData { id = GameCopyManager.getInstance().soulDropIndex, roleId = GameCopyManager.getInstance().soulDropIndex, px = UnityEngine.Random.Range(MapUtil.getPixelPointX(msg.posX) - 100, MapUtil.getPixelPointX(msg.posX) + 100), py = UnityEngine.Random.Range(MapUtil.getPixelPointY(msg.posY) - 100, MapUtil.getPixelPointY(msg.posY) + 100), cid = "godSoul|" + msg.drop[i].itemId +"|0", kind = AnKind.DROP_ITEM, ownerId = null, amount = 1 });
                    // soulDropIndex gives each item its own id and roleId and keeps rising across
                    // pushes.
                    GameCopyManager.getInstance().soulDropIndex++;
                }
            }
            // The totals are updated after all items are spawned.
            GameCopyManager.getInstance().updateTotalDrops(msg.drop);
        }

        public void sGodSoulCopyCall(int type)
        {
            // The control type is wrapped in an Int; the reply reaches rUpdateGuardControl.
            RPCC2mCopy.guardCopyControl_async(new msg.Int { val = type}, 10);
        }
        void rUpdateGuardControl(msg.RetCode msg)
        {
            if (msg.code == 0)
            {

            }
        }



        public void sBuildGodSoulGuide(UnityEngine.Vector2 v)
        {
            // Casts to int before dividing by 30, so coordinates become grid cells by truncation.
            // Example: (95, 61) becomes (3, 2), and -10 becomes 0.
            RPCC2mCopy.guardCopyBuild_async(new msg.GuardBuildPos { posX = (int)v.x / 30, posY = (int)v.y / 30 }, 10);
            // The cell is added locally right away, without waiting for the server reply.
            GameCopyManager.getInstance().addGodSoulBuildList((int)v.x / 30, (int)v.y / 30);
        }
        void rUpdateGuardBuild(msg.GuardBuildInfo msg)
        {
            if (msg.code == 0)
            {
                // The text shows getGodSoulGuardLeft minus 1. Example: 4 left gives 3.
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(181051), GameCopyManager.getInstance().getGodSoulGuardLeft()-1));
            }
        }

        public void sChangeSitState(int v)
        {
            // The sit state is wrapped in an Int and sent on the C2m register.
            RPCC2mCopy.changeSitState_async(new msg.Int { val = v }, 10);
        }
        private void rUpdateCoupleSceneData(rpc.Context cont, CoupleSceneData msg)
        {
            // Experience and the maximum are both stored before rUpdataCoupleSceneData goes out
            // without a body.
            GameCopyManager.getInstance().couplesExp = msg.exp;
            GameCopyManager.getInstance().couplesMaxExp = msg.maxExp;
            AppFacade.getInstance().SendNotification("rUpdataCoupleSceneData");
        }
        private void rUpdateSkyStairRoundInfo(rpc.Context cont, CrossPvpRoundInfo msg)
        {
            // The copy countdown is removed first, then the round info is stored and
            // SkyStairHintPanel opens.
            FuBenUtil.getInstance().DestroyFubenCountDown();
            SkyStairMgr.getInstance().makeRoundInfo(msg);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SkyStairHintPanel", 0, 1, null, null));
        }

        public void getInfo()
        {
            // BaseCmd packets carry only a command id; replies, where this class handles them,
            // return through the MsgUtil listeners.
            BaseCmd msg = new BaseCmd(10400903);
            con.sendMsg(msg);
        }
        // 易经五行信息请求
        public void getZhanyaoInfo(int id)
        {
            // Proto packets like this one set their fields and then go out on con.
            Proto10400909 msg = new Proto10400909();
            msg.piece = id;
            con.sendMsg(msg);
        }

        // 扫荡信息获取
        public void getMopupInfo()
        {
            BaseCmd msg = new BaseCmd(11401201);
            con.sendMsg(msg);
        }
        // 获取扫荡奖励
        public void getMopupAward()
        {
            BaseCmd msg = new BaseCmd(11401205);
            con.sendMsg(msg);
        }
        // 副本扫荡
        public void mopup(int id)
        {
            Proto11401202 msg = new Proto11401202();
            // The id goes out as script_sort.
            msg.script_sort = id;
            con.sendMsg(msg);
        }
        // 副本快速扫荡
        public void fastMopup()
        {
            BaseCmd msg = new BaseCmd(11401203);
            con.sendMsg(msg);
        }
        // 副本扫荡花钱
        public void moneyPopup()
        {
            BaseCmd msg = new BaseCmd(11401206);
            con.sendMsg(msg);
        }
        // 停止副本扫荡
        public void overMopup()
        {
            BaseCmd msg = new BaseCmd(11401204);
            con.sendMsg(msg);
        }
        // 请求组队信息
        public void getTeamInfo(int id)
        {
            Proto10100401 msg = new Proto10100401();
            // The copy id goes out as fb_id.
            msg.fb_id = id;
            con.sendMsg(msg);
        }
        //响应队员信息
        public void responseTeam(int type)
        {
            Proto10100410 msg = new Proto10100410();
            // The operation type goes out as oper_type.
            msg.oper_type = type;
            con.sendMsg(msg);
        }
        // 一键组队
        public void recruitAll()
        {
            BaseCmd msg = new BaseCmd( 10100402);
            con.sendMsg(msg);
        }
        public void prepare(bool b)
        {
            Proto10100409 msg = new Proto10100409();
            // The ready state goes out as a bool.
            msg.ready_state = b;
            con.sendMsg(msg);
        }
        public void getAvatarList()
        {
        }
        public void recruit(long id)
        {
            Proto10100417 msg = new Proto10100417();
            // The role id goes out as a long.
            msg.role_id = id;
            con.sendMsg(msg);
        }
        public void dissolveTeam()
        {
            BaseCmd msg = new BaseCmd(10100415);
            con.sendMsg(msg);
        }
        public void getTeamInfo()
        {
            BaseCmd msg = new BaseCmd(10100301);
            con.sendMsg(msg);
        }
        // 索要好友信息
        public void getFubenTeamFriend()
        {
            BaseCmd msg = new BaseCmd( 10100403);
            con.sendMsg(msg);
        }
        // 请求副本扫荡时间
        public void getFubenMopupTime(int id)
        {
            Proto10400912 msg = new Proto10400912();
            // The copy id goes out as script_sort. A zero-code reply reaches onMoupTime.
            msg.script_sort = id;
            con.sendMsg(msg);
        }

        public void getFubenMopupTime2()
        {
            // The reply reaches onMoupFastTime, which asks the player to confirm a fast sweep.
            BaseCmd msg = new BaseCmd( 10400913);
            con.sendMsg(msg);
        }

        public void getFubenMopupMoney()
        {
            // The reply reaches onMoupMoney, which asks the player to confirm the gold cost.
            BaseCmd msg = new BaseCmd( 11401207);
            con.sendMsg(msg);
        }

        // 副本切换
        public void switchFuben(int id)
        {
            // Only the team leader may switch; any other player returns without sending.
            if (!PlayerData.getInstance().data.teamVo.isLeager) return;

            Proto10100413 msg = new Proto10100413();
            msg.fb_id = id;
            con.sendMsg(msg);
        }
        // 获取剩余可扫荡次数
        public void mopupLeftTimes()
        {
            BaseCmd msg = new BaseCmd( 11401208);
            con.sendMsg(msg);
        }
        // 获取副本剩余次数
        public void fubenLeftTimes(int id)
        {
            Proto10400914 msg = new Proto10400914();
            // The copy id goes out as script_sort.
            msg.script_sort = id;
            con.sendMsg(msg);
        }
        // 进入副本
        /*flag 为-1时需要判断金币，-2时判断元宝
         */
        public void intoFuben2(int id, int flag)
        {
            // FuBenUtil.fuBenId is set on both paths, and onAddTimes later reads it to decide how
            // to enter again.
            FuBenUtil.fuBenId = id;
            // The hash collects the id, a count of 1 and the player's current gold for
            // getUseMoney.
            Hashtable hash = new Hashtable();
            hash.Add("id", id);//副本编号
            hash.Add("num", 1);//副本次数
            hash.Add("gold", PlayerData.getInstance().data.moneyData.gold);//副本金币
            // Flag -1 sends a cost query through getUseMoney instead of the entry packet. Any
            // other flag, including -2, sends the entry packet at once.
            if (flag == -1)
            {
                getUseMoney(hash);
                return;
            }
            Proto10100414 msg = new Proto10100414();
            msg.script_sort = id;
            con.sendMsg(msg);
        }
        // 停止副本扫荡
        public void stopMopup()
        {
            BaseCmd msg = new BaseCmd(11401204);
            con.sendMsg(msg);
        }
        // 请求开始
        public void start()
        {
            // The request body is an empty Proto10400905.
            Proto10400905 msg = new Proto10400905();
            con.sendMsg(msg);
        }
        // 战斗结束从服务器请求回来
        public void stop()
        {
            BaseCmd msg = new BaseCmd(10400904);
            con.sendMsg(msg);
        }
        // 战斗开始单线程异步
        public void start0()
        {
            BaseCmd msg = new BaseCmd( 10400915);
            con.sendMsg(msg);
        }
        // 复活信息请求
        public void getReveiveInfo(int type)
        {
            Proto10400916 msg = new Proto10400916();
            // The relive mode goes out as relive_mode; buyAndUse sends the same field with a
            // different packet.
            msg.relive_mode = type;
            con.sendMsg(msg);
        }
        // 复活的处理
        public void buyAndUse(int type)
        {
            Proto10400917 msg = new Proto10400917();
            msg.relive_mode = type;
            con.sendMsg(msg);
        }
        // 队员关闭队伍窗口
        public void teamerCloseWindow()
        {
            BaseCmd msg = new BaseCmd( 10100418);
            con.sendMsg(msg);
        }
        //请求副本信息
        public void getFubenList()
        {
            BaseCmd msg = new BaseCmd( 10400918);
            con.sendMsg(msg);
        }
        public void bossLastHit()
        {
            BaseCmd msg = new BaseCmd( 10400935);
            con.sendMsg(msg);
        }
        // 自动组队
        public void sRecruitNewbie(int type)
        {
            Proto10100416 msg = new Proto10100416();
            // The type goes out as is_introduction.
            msg.is_introduction = type;
            con.sendMsg(msg);
        }

        public void sJump(Vector2 pos)
        {
            Proto10400112 msg = new Proto10400112();
            // The int casts truncate toward zero. Example: 12.7 becomes 12 and -3.5 becomes -3.
            msg.pixel_x = (int)pos.x;
            msg.pixel_y = (int)pos.y;
            con.sendMsg(msg);
        }

        public void sJumpOver(Vector3 pos)
        {
            // Takes a Vector3 but sends only x and y.
            Proto10400114 msg = new Proto10400114();
            msg.pixel_x = (int)pos.x;
            msg.pixel_y = (int)pos.y;
            con.sendMsg(msg);
        }

        public void sSlide(Vector2 pos)
        {
            // Slide positions are truncated to whole pixels, as for sJump.
            Proto10400113 msg = new Proto10400113();
            msg.pixel_x = (int)pos.x;
            msg.pixel_y = (int)pos.y;
            con.sendMsg(msg);
        }

        // 翻牌子
        public void turnCard(int index)
        {
            Proto10400910 msg = new Proto10400910();
            // The card index goes out as index.
            msg.index = index;
            con.sendMsg(msg);
        }
        // 请求翻牌信息
        public void getChater()
        {
            BaseCmd msg = new BaseCmd(10400911);
            con.sendMsg(msg);
        }

        public void newBieFubenFight()
        {
            BaseCmd msg = new BaseCmd( 10400936);
            con.sendMsg(msg);
        }

        // 查询去副本
        public void getUseMoney(Hashtable hash)
        {
            Proto10400919 msg = new Proto10400919();
            // The values are unboxed with (int) casts, so each must be a boxed int; a missing key
            // or any other boxed type makes the cast throw.
            msg.script_sort = (int)hash["id"];
            msg.inc_times = (int)hash["num"];
            msg.cur_gold = (int)hash["gold"];

            con.sendMsg(msg);
        }
        // 增加副本
        public void addTimes(int time)
        {
            Proto10400920 msg = new Proto10400920();
            // fubenId comes from the last onUseMoney reply, so with no reply yet it sends 0.
            msg.script_sort = fubenId;
            msg.inc_times = time;
            con.sendMsg(msg);
        }


        // 战法升级
        public void zhenFaLvlUp(int id)
        {
            Proto10400908 msg = new Proto10400908();
            // The id goes out as puppet.
            msg.puppet = id;
            con.sendMsg(msg);
        }

        // 进入剧情副本 
        public void sEnterDramaFuben(int sceneId)
        {
            Proto10400930 msg = new Proto10400930();
            // The scene id goes out as scene_id.
            msg.scene_id = sceneId;
            con.sendMsg(msg);
        }

        // 剧情副本推漫步骤
        public void sDramaFubenStep(int step)
        {
            Proto10400906 msg = new Proto10400906();
            // The step goes out as novice_step.
            msg.novice_step = step;
            con.sendMsg(msg);
        }

        public void sZhanyaoAwardInfo(int piece)
        {
            Proto10400933 msg = new Proto10400933();
            msg.piece = piece;
            con.sendMsg(msg);
        }

        public void sGetZhanyaoAward(int piece, int lvl)
        {
            Proto10400934 msg = new Proto10400934();
            // The piece and the star level go out together.
            msg.piece = piece;
            msg.award_star = lvl;
            con.sendMsg(msg);
        }

        public void sEnterFieldFuben()
        {
            // BaseCmd with no body beyond the command id.
            BaseCmd msg = new BaseCmd(10401511);
            con.sendMsg(msg);
        }

        void onFubenList(object evt)
        {
            // A nonzero error code drops the reply. Otherwise the deserialized Proto50400918 goes
            // out under rFubenList.
            if (((ByteCode)evt).getErrorCode() == 0)
                SendNotification("rFubenList", MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50400918)));
        }

        void onMoupTime(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                Proto50400912 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50400912)) as Proto50400912;
                // Zero left_times shows a localized alert. Any other value opens the sweep windows
                // through the parameterless mopup.
                if (msg.left_times == 0)
                {
                    OperateAlert.getInstance().show(LanUtil.getValue("102323"));
                }
                else mopup();
            }
        }


        void mopup()
        {

            // The sweep window gets a fixed selectedId before fuBenMopup and fuBenZhanYao open.
            FuBenMopupWindow.selectedId = 20300;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenMopup", 0, 0, null, null));
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenZhanYao", 0, 0, null, null));
        }
        void onMopup()
        {
            // Sweeps the copy remembered in fubenId.
            mopup(fubenId);
        }
        void onMoupFastTime(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {

                Proto50400913 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50400913)) as Proto50400913;
                // use_tick is formatted by transSeconds6 into the prompt, and confirming calls
                // fastMopup.
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("102329"), TimeTransform.getInstance().transSeconds6(msg.use_tick)), fastMopup, LanUtil.getValue(107508), null, 0, false, 24, 450, 250);


            }
        }


        void onMoupMoney(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {

                Proto51401207 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51401207)) as Proto51401207;


                // The gold cost fills the prompt, and confirming calls moneyPopup.
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("102330"), msg.gold), moneyPopup, LanUtil.getValue(107509), null, 0, false, 24, 450, 250);


            }
        }

        void onUseMoney(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                Proto50400919 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50400919)) as Proto50400919;
                // The static fields are filled first, so a window opened later reads the same
                // values. The title wraps the configured copy name in green markup.
                FubenBuyWindow.MyTitle = string.Format("[00ff00]{0}[-]{1}", JsonUtil.getString(ConfigManager.getInstance().getMiniJson("fuben"), msg.script_sort + ".name"), LanUtil.getValue(310384));
                // fubenId is remembered here for the following addTimes and onAddTimes.
                fubenId = msg.script_sort;
                FubenBuyWindow.BuyCost = 5;
                FubenBuyWindow.ServerCost = msg.gold;
                FubenBuyWindow.MaxCanBuyNum = msg.left_times;
                // An open window is refreshed at once; otherwise the values wait in the static
                // fields.
                if (FubenBuyWindow.instance != null) FubenBuyWindow.instance.FreshData();
            }
        }

        void onAddTimes(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
                // A zero FuBenUtil.fuBenId means no entry is pending, so the player is only told
                // and rFubenAddTimes is sent with fubenId.
                if (FuBenUtil.fuBenId != 0)
                {
                    // Integer division picks the family. Example: 20612 / 100 = 206 goes through
                    // intoFuben2 with flag 0, and 20712 / 100 = 207 goes through intoScene with
                    // fubenId as the entry id and map 0.
                    if (fubenId / 100 == 206 || fubenId / 100 == 208) intoFuben2(fubenId, 0);
                    else intoScene(fubenId, 0);
                }
                else
                {
                    OperateAlert.getInstance().show(LanUtil.getValue("102332"));
                    SendNotification("rFubenAddTimes", fubenId);
                }
            }
        }

        void onMopupAward(object evt)
        {
            if (((ByteCode)evt).getErrorCode() == 0)
            {
            }
        }
        // 猜关卡时候切换的副本
        void onFubenSwitch(object evt)
        {
            Proto80100403 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80100403)) as Proto80100403;
            // AI副本 帮会副本
            if (AIFuBenUtil.isAiFuBen(msg.fb_id))
            {
                // AI copies keep the id as a string; any other copy clears it to an empty string.
                AIFuBenData.getInstance().fubenID = msg.fb_id.ToString();
            }
            else
            {
                AIFuBenData.getInstance().fubenID = "";
            }
            // Only a team member who is not the leader follows the switch.
            if (PlayerData.getInstance().data.teamVo != null && PlayerData.getInstance().data.teamVo.hasTeam && !PlayerData.getInstance().data.teamVo.isLeager)
            {
                FuBenTeamWindow.selectedId = int.Parse(msg.fb_id.ToString());
                // grade is the fourth character of the id string parsed as a number. Example:
                // "20312" gives 1. An id shorter than four characters makes Substring throw.
                FuBenTeamWindow.grade = int.Parse(msg.fb_id.ToString().Substring(3, 1));
                fubenTeamId = msg.fb_id;
                // The team window may not exist yet, so DelayFubenTeam is added to the default
                // frame timer to retry.
                FrameTimerManager.getTimer("default").add(1, 1, DelayFubenTeam);
            }
        }

        void DelayFubenTeam()
        {
            // It removes itself only once a window instance exists, then passes fubenTeamId.
            if (FuBenTeamWindow.instance != null)
            {
                FrameTimerManager.getTimer("default").remove(DelayFubenTeam);
                FuBenTeamWindow.instance.changeFuben2(fubenTeamId);
            }
        }


        void delayShow2()
        {
            // Opens the fail popup singleton.
            FubenFailPopup.getInstance().show();
        }
        //延迟检验是否有掉落物品
        public void Delay()
        {
            // Starts the drop wait; delayShow keeps running until FubenOver or the no-drop branch
            // removes it.
            TimeManager.add(delayShow);
        }
        void delayShow()
        {

            // The first tick only clears first, so the scan starts on the second tick.
            if (first)
            {
                first = false;
            }
            else
            {
                haveItem = false;
                Dictionary<string, ThingPlayer> things = ThingUtil.things();
                // Scans every scene thing for a DropItemThing. haveItem was reset above, so it
                // reflects only this tick.
                foreach (KeyValuePair<string, ThingPlayer> thing in things)
                {
                    if (thing.Value is DropItemThing)
                    {
                        haveItem = true;
                    }
                }
                // With no drops left, the wait ends at once: the timer is removed, the label
                // destroyed and FubenOver runs.
                if (!haveItem)
                {
                    TimeManager.remove(delayShow);
                    GameObject.Destroy(go);
                    FubenOver();
                }
                if (haveItem)
                {


                    // While drops remain, each tick advances the countdown by one step.
                    ShowCountDown();
                }
            }
        }
        void ShowCountDown()
        {
            // The first call only builds a blank label under the main panel. Every later call
            // lowers time and shows it.
            if (go == null)
            {
                go = UICreate.createGameObject(DataUtils.getMainPanelGo, -100, 208, 0);
                lbl_time = UICreate.createLabel(go, "", 0, 0, 100, 30, 20);
                lbl_time.text = "";
                lbl_time.gameObject.name = "CountDown";
            }
            else
            {
                // With time at 30, the label reads 29 on the second call, and FubenOver runs on
                // the 31st call when time reaches 0.
                time--;
                lbl_time.text = string.Format(LanUtil.getValue(110303), time.ToString());
                if (time <= 0)
                {
                    TimeManager.remove(delayShow);
                    GameObject.Destroy(go);
                    FubenOver();
                }
            }

        }

        void FubenOver()
        {
            // The timer is removed here too, so both ending paths leave no tick behind.
            TimeManager.remove(delayShow);
            if (go != null) GameObject.Destroy(go);
            NewBieUtil.closeAllWin();
            // The exit control is shown again with its click handler cleared before the fubenOver
            // module opens.
            PauseAndExit.instance.gameObject.SetActive(true);
            PauseAndExit.instance.onclick = null;
            SendNotification("menuOpen", new ModuleParam("fubenOver", 0, 1, null, null));
            SendNotification("rFubenResult", msg);
            // Resets the countdown and the skip flag so the next Delay starts a fresh round.
            time = 30;
            first = true;

        }
        void checkPick()
        {
            bool hasPickItem = false;
            Dictionary<string, ThingPlayer> things = ThingUtil.things();
            // Stops at the first DropItemThing found; only an empty scene moves on.
            foreach (KeyValuePair<string, ThingPlayer> thing in things)
            {
                if ((thing.Value as DropItemThing) != null)
                {
                    hasPickItem = true;
                    break;
                }
            }
            if (!hasPickItem)
            {
                // When nothing is left to pick, it stops its own polling and schedules checkExit
                // on the frame timer.
                FrameTimerManager.getInstance().remove(checkPick);
                FrameTimerManager.getInstance().add(150, 1, checkExit);
            }
        }
        void checkOver()
        {
            // Acts only in scene 60300; any other scene returns at once.
            if (MapConfig.currSceneId != 60300) return;
            FrameTimerManager.getInstance().remove(checkPick);
            // checkPick is replaced by checkExit before the remaining drops are picked up.
            FrameTimerManager.getInstance().add(150, 1, checkExit);
            Dictionary<string, ThingPlayer> things = ThingUtil.things();
            foreach (KeyValuePair<string, ThingPlayer> thing in things)
            {
                DropItemThing item = thing.Value as DropItemThing;
                if (item != null)
                {
                    // Every drop item still in the scene is picked up directly.
                    item.pickup();
                }
            }
        }
        void checkExit()
        {
            // Waits while a MyAlert window is showing.
            if (MapConfig.currSceneId == 60300 && !MyAlert.isWinShow)
            {
                // While a NewBieEquip child exists under the window UI root, it adds itself to the
                // timer again; once it is gone, the newbie exit shows and the check removes
                // itself.
                if (DataUtils.getWindowUIGo.transform.Find("NewBieEquip") == null)
                {
                    PauseAndExit.instance.ShowNewbie();
                    FrameTimerManager.getInstance().remove(checkExit);
                }
                else FrameTimerManager.getInstance().add(30, 0, checkExit);
            }
        }
    }
}
