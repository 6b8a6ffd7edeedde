/*
 * Translates PureMVC notifications about instances (副本) into calls on a shared FuBenProxy, and for
 * rank data into one static FuBenUtil call. Execute reads the notification's name and body and
 * switches on the name string. It converts the untyped body into the argument shape that case
 * expects: a two-int list, a boxed struct, a parsed string, a Hashtable, a SceneID or nothing.
 * Apart from the rank case, each handled name forwards to exactly one proxy method. No state is
 * kept between calls, because the proxy is looked up again on every notification.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;
using UnityEngine;

namespace AssemblyCSharp
{
    /**
     * 	副本录
     * 	
     * 	sExchallengeFuben
     * 	
     * 	sMopupFuben
     * 	
     * 	sFubenExit		请求退出副本
     * 	
     * */

    public class FuBenCommand : SimpleCommand
    {
        /// <summary>
        /// Runs once per notification routed to this command; the notification name selects one
        /// proxy call and the body supplies its arguments.
        /// </summary>
        public override void Execute(INotification notification)
        {
            // The body's runtime type depends on the case, so each branch converts ox itself; a
            // body of the wrong shape throws inside that branch.
            object ox = notification.Body;
            string name = notification.Name;

            // If the registered object is not a FuBenProxy, the as-cast leaves p null and any
            // proxy case below throws a NullReferenceException.
            FuBenProxy p = Facade.RetrieveProxy(FuBenProxy.NAME) as FuBenProxy;

            // A name with no matching case falls through the switch and does nothing.
            switch (name)
            {
                //进入副本
                case "sExchallengeFuben":
                    // The body must be a List<int> with at least two entries, [fubenId,
                    // difficulty]; for example a body of {101, 2} enters instance 101 at
                    // difficulty 2. A non-list body makes the as-cast null and the indexer throws.
                    int fubenId = (ox as List<int>)[0];
                    int difficulty = (ox as List<int>)[1];
                    p.intoScene(fubenId, difficulty);
                    break;
                //扫荡副本
                case "sMopupFuben":
                    // Uses the same two-int list layout as sExchallengeFuben and the same
                    // intoScene call.
                    int fubenId2 = (ox as List<int>)[0];
                    int difficulty2 = (ox as List<int>)[1];
                    p.intoScene(fubenId2, difficulty2);
                    break;
                //发送退出副本
                case "sFubenExit":
                    p.exitScene();
                    break;
                //获取副本信息
                case "sFubenInfo":
                    p.getInfo();
                    break;
                //发送请求开始副本
                case "sFubenStart":
                    p.start();
                    break;
                //发送请求暂停副本
                case "sFubenPause":
                    p.stop();
                    break;
                    //退出新手引导副本
                case "sExitNewbie":
                    p.exitNewbie();
                    break;
                //请求获取副本信息(排名界面)
                case "sFubenRankData":
                    // Handled by the static FuBenUtil rather than the proxy; (int)ox unboxes, so
                    // the body must be a boxed int exactly, and a boxed long or a string throws
                    // InvalidCastException.
                    FuBenUtil.sFubenRankData((int)ox);
                    break;
                case "sPlayerJump":
                    // Unboxing needs a boxed Vector2; a Vector3 body throws even though Unity
                    // converts between the two types implicitly.
                    p.sJump((Vector2)ox);
                    break;
                case "sPlayerJumpOver":
                    // Jump-over takes a full Vector3, unlike the jump and slide cases, which take
                    // Vector2.
                    p.sJumpOver((Vector3)ox);
                    break;
                case "sPlayerSlide":
                    p.sSlide((Vector2)ox);
                    break;
                //获取战耀塔信息
                case "sFubenZhanyao":
                    // int.Parse(ox.ToString()) accepts an int or a numeric string alike; for
                    // example a boxed 3 and the string "3" both give 3. A null body throws on
                    // ToString, and non-numeric text throws FormatException.
                    p.getZhanyaoInfo(int.Parse(ox.ToString()));
                    break;
                //请求翻牌
                case "sTurnCard":
                    p.turnCard(int.Parse(ox.ToString()));
                    break;
                //请求副本篇章信息
                case "sFubenChapter":
                    p.getChater();
                    break;
                //请求个副本篇章扫荡信息
                case "sFubenMopupInfo":
                    p.getMopupInfo();
                    break;
                //请求扫荡奖励
                case "sFubenMopupAward":
                    p.getMopupAward();
                    break;
                //领取副本扫荡
                case "sFubenMopup":
                    p.mopup(int.Parse(ox.ToString()));
                    break;
                //快速领取副本扫荡
                case "sFubenFastMopup":
                    p.fastMopup();
                    break;
                //结束副本扫荡
                case "sFubenOverMopup":
                    p.overMopup();
                    break;
                //组队副本组队信息
                case "sFubenTeamInfo":
                    p.getTeamInfo(int.Parse(ox.ToString()));
                    break;
                //组队副本请求参加战斗
                case "sFubenResponseTeam":
                    p.responseTeam(int.Parse(ox.ToString()));
                    break;
                //组队副本请求添加队员
                case "sFubenAvatarList":
                    p.getAvatarList();
                    break;
                //组队副本请求添加队员
                case "sFubenRecruit":
                    // Parsed as long, so ids beyond the int range still arrive intact.
                    p.recruit(long.Parse(ox.ToString()));
                    break;
                case "sFubenDissolve":
                    p.dissolveTeam();
                    break;
                case "sFubenTeamFriend":
                    p.getFubenTeamFriend();
                    break;
                case "sFubenMopupStop":
                    p.stopMopup();
                    break;
                case "sFubenTime":
                    // notification.Body is the same object as ox, so this parses just as the
                    // ox-based cases do.
                    p.getFubenMopupTime(int.Parse(notification.Body.ToString()));
                    break;
                case "sFubenFastTime":
                    p.getFubenMopupTime2();
                    break;
                case "sFubenMopupMoney":
                    p.getFubenMopupMoney();
                    break;
                case "sFubenMoneyMopup":
                    p.moneyPopup();
                    break;
                case "sFubenPrepare":
                    // bool.Parse accepts "True" or "False" in any letter case; a boxed true gives
                    // "True" from ToString and parses back to true.
                    p.prepare(bool.Parse(notification.Body.ToString()));
                    break;
                case "sFubenRecruitAll":
                    p.recruitAll();
                    break;
                case "sFubenSwitch":
                    p.switchFuben(int.Parse(notification.Body.ToString()));
                    break;
                case "sFubenInto":
                    // Same two-element List<int> precondition as sExchallengeFuben, but forwarded
                    // to intoFuben2.
                    p.intoFuben2((notification.Body as List<int>)[0],
                                (notification.Body as List<int>)[1]);
                    break;
                case "sFubenTeamInfo2":
                    p.getTeamInfo();
                    break;
                case "sMopupLeftTimes":
                    p.mopupLeftTimes();
                    break;
                case "sFubenLeftTimes":
                    p.fubenLeftTimes(int.Parse(ox.ToString()));
                    break;
                case "sFubenZhenFa":
                    p.zhenFaLvlUp((int)ox);
                    break;
                case "sTeamerCloseWindow":
                    p.teamerCloseWindow();
                    break;
                case "sStartFuben":
                    p.start0();
                    break;
                case "sFubenBuyUse":
                    p.buyAndUse(int.Parse(notification.Body.ToString()));
                    break;
                case "sFubenReveiveInfo":
                    p.getReveiveInfo(int.Parse(notification.Body.ToString()));
                    break;
                case "sFubenList":
                    p.getFubenList();
                    break;
                case "sRecruitNewbie":
                    p.sRecruitNewbie((int)ox);
                    break;
                case "sFubenAddTimes":
                    // The Hashtable is passed through unchecked; a body of another type reaches
                    // getUseMoney as null.
                    p.getUseMoney(ox as Hashtable);
                    break;
                case "sDramaFubenStart":
                    p.sEnterDramaFuben(int.Parse(ox.ToString()));
                    break;
                //请求副本挂机	
                case "sDramaFubenStep":
                    p.sDramaFubenStep(int.Parse(ox.ToString()));
                    break;
                case "sZhayaoAwardInfo":
                    p.sZhanyaoAwardInfo(int.Parse(ox.ToString()));
                    break;
                case "sGetZhanyaoAward":
                    var info = ox as List<int>;
                    // info must hold at least two ints, and they are passed in list order.
                    p.sGetZhanyaoAward(info[0], info[1]);
                    break;
                case "sEnterFieldFuben":
                    p.sEnterFieldFuben();
                    break;
                //新人引导副本战斗
                case "sNewBieFubenFight":
                    p.newBieFubenFight();
                    break;
                case "sBossLastHit":
                    p.bossLastHit();
                    break;
                case "sBuyFubenTime":
                    p.sBuyPetCopy();
                    break;
                case "sFactionCopyInfo":
                    p.sGetFactionCopyInfo();
                    break;
                //开启修罗场
                case "sFactionCopyOpen":
                    p.sOpenFactionCopy();
                    break;
                //请求添加千丝琴
                case "sFactionCopyFeed":
                    p.sFeedFactionCopy();
                    break;
                case "sFactionCopyMonster":
                    p.sFactionCopyMonsterInfo();
                    break;
                //副本 - 法印塔 信息
                case "sFayinTowerInfo":
                    p.sFayinTowerInfo();
                    break;
                //副本领取奖励
                case "sCopyGetReward":
                    p.sGetRewards(int.Parse(ox.ToString()));
                    break;
                //副本 单人BOSS 信息
                case "s_SingleTreasureBoss":
                    p.sGetSingleTreasureBossInfo();
                    break;
                //副本 购买BUFF
                case "sGuwuBuff":
                    p.BuyGuwuBuff(int.Parse(ox.ToString()));
                    break;
                //副本 效率BUFF
                case "sXiaolvBuff":
                    p.BuyXiaolvBuff();
                    break;
                //经验副本 信息
                case "sGeneralCopyInfo":
                    p.sGeneralCopyInfo(int.Parse(ox.ToString()));
                    break;
                //副本 购买副本次数
                case "sBuyExpFubenTime":
                    p.sbuyCopyTimes(int.Parse(ox.ToString()));
                    break;
                //副本本宝箱状态
                case "sSingleCopyBagState":
                    p.sGetSingleCopyBagState();
                    break;
                //副本宝箱购买
                case "sBuySingleCopyBag":
                    p.sBuySingleCopyBag(int.Parse(ox.ToString()));
                    break;
                case "sGetPKCopyInfo":
                    p.rGetPKGeneralInfo();
                    break;
                case "sGetPKRecord":
                    p.sGetPKRecord();
                    break;
                case "sGetPKChallengeList":
                    p.getPKChallengeList();
                    break;
                case "rRefreshChallengeList":
                    p.refreshPKChallengeList();
                    break;
                case "sPKVipBuy":
                    p.sPKVipBuy();
                    break;
                case "sPKToChallenge":
                    p.sToEnterPK(int.Parse(ox.ToString()));
                    break;
                case "sPKGetReward":
                    p.sToGetPKReward(int.Parse(ox.ToString()));
                    break;
                //扫荡副本
                case "sSweepCopy":
                    // The body is forwarded as text without parsing, so any object's ToString form
                    // is accepted.
                    p.sSweepCopy(ox.ToString());
                    break;
                //清副本CD
                case "sClearCopyCD":
                    p.sClearCD(int.Parse(ox.ToString()));
                    break;
                //挑战下一层
                case "sNextSkillCopy":
                    p.sNextSkillCopy();
                    break;
                //群雄争霸信息
                case "sGroupBossInfo":
                    p.sGroupBossInfo();
                    break;
                //获取副魂
                case "sGetMeleeShenFu":
                    // double.Parse uses the current culture, so the string ToString produces
                    // parses back under the same culture.
                    p.sGetMeleeShenFu(double.Parse(ox.ToString()));
                    break;
                case "sOnFuBenStartCountDown":
                    // Requires a boxed bool; no parsing is done here.
                    p.onFactionBattleCountDown((bool)ox);
                    break;
                case "sFactionBattleStartFlag":
                    // (long)ox needs a boxed long; a boxed int body throws InvalidCastException
                    // even though the value would fit.
                    p.toStartFactionBattleFlag((long)ox);
                    break;
                case "sFactionBattleStopFlag":
                    p.toStopFactionBattleFlag((long)ox);
                    break;
                case "sGodSoulControl":
                    p.sGodSoulCopyCall((int)ox);
                    break;
                case "sGodSoulBuild":
                    p.sBuildGodSoulGuide((Vector2)ox);
                    break;
                case "sChangeSitState":
                    p.sChangeSitState((int)ox);
                    break;
                case "sentryweed":
                    // Calls the SceneID overload of intoScene; a body of another type reaches it
                    // as null.
                    p.intoScene(ox as SceneID);
                    break;

            }
        }
    }
}
