/*
 * Routes the activity-related RPC traffic between client and server. The constructor fetches five
 * registered RPC objects by name and assigns a handler delegate to each response and push slot it
 * uses. Public request methods box their argument into an Int, MyString or other message and call
 * the matching *_async method with 10 as the last argument; replies come back in the *_response
 * handlers, while server pushes carry an rpc.Context and report that an activity started, closed
 * or changed. Both kinds copy the payload into singleton managers, switch the activity's open
 * state, refresh red points and send PureMVC notifications for the views. No request method works
 * until the constructor has run, because the RPC fields it fills are the only route to the server.
 */
using System;
using msg;
using System.Collections.Generic;
using idlrpc;
using UnityEngine;
using PureMVC.Patterns;
using AssemblyCSharp;
using LuaInterface;

namespace AssemblyCSharp
{
    /// <summary>
    /// PureMVC proxy registered under NAME. It keeps only the RPC stubs and a static
    /// self-reference; all activity data it receives is written into other singletons, so views
    /// read those managers rather than this class.
    /// </summary>
    public class ActivityProxy : Proxy
    {
        /// <summary>
        /// Passed to the Proxy base constructor; PureMVC looks the proxy up by this key, so
        /// changing it breaks any retrieveProxy call that uses the literal.
        /// </summary>
        public static String NAME = "ActivityProxy";
        public static Boolean rechargeUnit = false;
        public static Boolean addChargeActivit = false;
        public static Boolean firstRechargeGroup = false;

        /// <summary>
        /// The RPC stubs below start null and are filled only in the constructor; every request
        /// method dereferences one of them, so calling one on a proxy whose constructor failed
        /// throws NullReferenceException.
        /// </summary>
        private RPCC2UFixedActivity RPCC2UFixedActivity = null;
        private RPCU2CFixedActivity RPCU2CFixedActivity = null;
        private RPCC2UActivity C2UActivity = null;
        private RPCU2CActivity U2CActivity = null;
        private RPCCUHuman RPCCUHuman = null;
        /// <summary>
        /// Set by the constructor to the most recently built proxy, which gives static-style access
        /// to the request methods without going through the PureMVC facade.
        /// </summary>
        public static ActivityProxy instance = null;

        /// <summary>
        /// Wires every handler in one pass. Each stub is fetched with an `as` cast, so a registered
        /// object of another type comes back as null and the handler assignment right after it
        /// throws. Handlers are set with `=`, not `+=`, so building a second proxy replaces the
        /// first one's callbacks instead of adding to them.
        /// </summary>
        public ActivityProxy()
            : base(NAME)
        {
            // Assigned before any stub lookup, so instance already points at this object even if a
            // later lookup throws part-way through the constructor.
            instance = this;
            // The string key must match the name the RPC layer registered the object under; a
            // mismatch leaves the field null and the next line throws.
            RPCC2UFixedActivity = rpc.ObjectMgr.getRegisterBy("C2UFixedActivity") as RPCC2UFixedActivity;
            // Replies to calls made through RPCC2UFixedActivity land here; each *_response slot
            // receives the reply to the matching *_async request.
            RPCC2UFixedActivity.getYuling_response = new RPCC2UFixedActivity.getYuling_responseHandler(getYulingresponse);
            RPCC2UFixedActivity.getYulingAward_response = new RPCC2UFixedActivity.getYulingAward_responseHandler(getYulingAwardresponse);
            RPCC2UFixedActivity.getQitian_response = new RPCC2UFixedActivity.getQitian_responseHandler(getQitianresponse);
            RPCC2UFixedActivity.getQitianAward_response = new RPCC2UFixedActivity.getQitianAward_responseHandler(getQitianAwardresponse);
            RPCC2UFixedActivity.getKaifuKH_response = new RPCC2UFixedActivity.getKaifuKH_responseHandler(getKaifuKHresponse);
            RPCC2UFixedActivity.getKaifuKHAward_response = new RPCC2UFixedActivity.getKaifuKHAward_responseHandler(getKaifuKHAwardresponse);
            RPCC2UFixedActivity.getJiziInfo_response = new RPCC2UFixedActivity.getJiziInfo_responseHandler(getJiziInforesponse);
            RPCC2UFixedActivity.jiziExchange_response = new RPCC2UFixedActivity.jiziExchange_responseHandler(jiziExchangeresponse);
            RPCC2UFixedActivity.getZeroGiftPack_response = new RPCC2UFixedActivity.getZeroGiftPack_responseHandler(rGetZeroInfo);
            RPCC2UFixedActivity.getAwardZeroGiftPack_response = new RPCC2UFixedActivity.getAwardZeroGiftPack_responseHandler(rGetZeroGift);
            RPCC2UFixedActivity.buyZeroGiftPack_response = new RPCC2UFixedActivity.buyZeroGiftPack_responseHandler(rBuyZeroGift);

            // Server-initiated pushes for the fixed activities; these handlers take an rpc.Context
            // as their first argument, unlike the reply handlers.
            RPCU2CFixedActivity = rpc.ObjectMgr.getRegisterBy("U2CFixedActivity") as RPCU2CFixedActivity;
            RPCU2CFixedActivity.updateYuling = new RPCU2CFixedActivity.updateYulingHandler(updateYuling);
            RPCU2CFixedActivity.updateQitian = new RPCU2CFixedActivity.updateQitianHandler(updateQitian);
            RPCU2CFixedActivity.updateKaifuKH = new RPCU2CFixedActivity.updateKaifuKHHandler(updateKaifuKH);
            RPCU2CFixedActivity.updateJiziInfo = new RPCU2CFixedActivity.updateJiziInfoHandler(updateJiziInfo);


            // The national red packet flow uses both stubs: two request replies here and three
            // pushes on the U2C side below.
            RPCC2UFixedActivity.getNationRedPacketPanelInfo_response = new RPCC2UFixedActivity.getNationRedPacketPanelInfo_responseHandler(rGetNationRedPacketPanelInfo_response);
            RPCC2UFixedActivity.openNationRedPacket_response = new RPCC2UFixedActivity.openNationRedPacket_responseHandler(rOpenNationRedPacket_response);

            RPCU2CFixedActivity.updateNationRedPacketInfo = new RPCU2CFixedActivity.updateNationRedPacketInfoHandler(rUpdateNationRedPacketInfo);
            RPCU2CFixedActivity.updateNationRedPacketNote = new RPCU2CFixedActivity.updateNationRedPacketNoteHandler(rUpdateNationRedPacketNote);
            RPCU2CFixedActivity.updateNationRedPacketRich = new RPCU2CFixedActivity.updateNationRedPacketRichHandler(rUpdateNationRedPacketRich);

            C2UActivity = rpc.ObjectMgr.getRegisterBy ("C2UActivity") as RPCC2UActivity;
            // The plain, T and F recharge award replies each have their own handler, although all
            // three only show the same success text.
            C2UActivity.getAwardActivityRecharge_response = new RPCC2UActivity.getAwardActivityRecharge_responseHandler (getAwardActivityRechargeresponse);
            C2UActivity.getAwardActivityRechargeT_response = new RPCC2UActivity.getAwardActivityRechargeT_responseHandler(getAwardActivityRechargeTresponse);
            C2UActivity.getAwardActivityRechargeF_response = new RPCC2UActivity.getAwardActivityRechargeF_responseHandler(getAwardActivityRechargeFresponse);

            C2UActivity.buyYungou_response = new RPCC2UActivity.buyYungou_responseHandler(buyYungouresponse);
            C2UActivity.getActivityYungou_response = new RPCC2UActivity.getActivityYungou_responseHandler(getActivityYungouresponse);
            C2UActivity.buyKFCBPack_response = new RPCC2UActivity.buyKFCBPack_responseHandler(buyKFCBPackresponse);
            C2UActivity.changeKFCBRedPoint_response = new RPCC2UActivity.changeKFCBRedPoint_responseHandler(changeKFCBRedPoint);

            C2UActivity.freeJianbao_response = new RPCC2UActivity.freeJianbao_responseHandler(freeJianbaoresponse);
            C2UActivity.jianbao_response = new RPCC2UActivity.jianbao_responseHandler(jianbaoresponse);


            // Card-flip replies; fanPaiOnce and fanPaiAll share identical bodies, so both replies
            // update the stored top prize the same way.
            C2UActivity.fanPaiOnce_response = new RPCC2UActivity.fanPaiOnce_responseHandler(fanPaiOnce);
            C2UActivity.fanPaiAll_response = new RPCC2UActivity.fanPaiAll_responseHandler(fanPaiAll);
            C2UActivity.fanPaiReqUpdate_response = new RPCC2UActivity.fanPaiReqUpdate_responseHandler(fanPaiReqUpdate);

            //新到服冰雪活动
            C2UActivity.commitYetiItem_response = new RPCC2UActivity.commitYetiItem_responseHandler(commitYetiItem_response);
            // Both Yeti commit replies and the accumulated-award reply show the returned items
            // through FloprewardView when code is 0.
            C2UActivity.commitYetiGold_response = new RPCC2UActivity.commitYetiGold_responseHandler(commitYetiGold_response);
            C2UActivity.getYetiAllAccAward_response = new RPCC2UActivity.getYetiAllAccAward_responseHandler(getYetiAllAccAward_response);


            // For many activities below the Start and AllStart pushes, and the Close and AllClose
            // pushes, are bound to the same handler, so a single activity start and a full-list
            // start are processed identically.
            U2CActivity = rpc.ObjectMgr.getRegisterBy("U2CActivity") as RPCU2CActivity;
            U2CActivity.updateStartActivityRecharge = new RPCU2CActivity.updateStartActivityRechargeHandler(updateStartActivityRecharge);
            // Same handler as updateStartActivityRecharge: an AllStart push is treated exactly
            // like a single start.
            U2CActivity.updateAllStartActivityRecharge = new RPCU2CActivity.updateAllStartActivityRechargeHandler(updateStartActivityRecharge);
            U2CActivity.updateAllCloseActivityRecharge = new RPCU2CActivity.updateAllCloseActivityRechargeHandler(updateCloseActivityRecharge);
            U2CActivity.updateCloseActivityRecharge = new RPCU2CActivity.updateCloseActivityRechargeHandler(updateCloseActivityRecharge);
            U2CActivity.updateAwardActivityRecharge = new RPCU2CActivity.updateAwardActivityRechargeHandler(updateAwardActivityRecharge);
            U2CActivity.updateStartActivityRechargeT = new RPCU2CActivity.updateStartActivityRechargeTHandler(updateStartActivityRechargeT);
            U2CActivity.updateAllStartActivityRechargeT = new RPCU2CActivity.updateAllStartActivityRechargeTHandler(updateStartActivityRechargeT);
            U2CActivity.updateCloseActivityRechargeT = new RPCU2CActivity.updateCloseActivityRechargeTHandler(updateCloseActivityRechargeT);
            U2CActivity.updateAllCloseActivityRechargeT = new RPCU2CActivity.updateAllCloseActivityRechargeTHandler(updateCloseActivityRechargeT);
            U2CActivity.updateAwardActivityRechargeT = new RPCU2CActivity.updateAwardActivityRechargeTHandler(updateAwardActivityRechargeT);
            U2CActivity.updateStartActivityRechargeF = new RPCU2CActivity.updateStartActivityRechargeFHandler(updateStartActivityRechargeF);
            U2CActivity.updateAllStartActivityRechargeF = new RPCU2CActivity.updateAllStartActivityRechargeFHandler(updateStartActivityRechargeF);
            U2CActivity.updateCloseActivityRechargeF = new RPCU2CActivity.updateCloseActivityRechargeFHandler(updateCloseActivityRechargeF);
            U2CActivity.updateAllCloseActivityRechargeF = new RPCU2CActivity.updateAllCloseActivityRechargeFHandler(updateCloseActivityRechargeF);
            U2CActivity.updateAwardActivityRechargeF = new RPCU2CActivity.updateAwardActivityRechargeFHandler(updateAwardActivityRechargeF);
            U2CActivity.updateStartActivityYungou = new RPCU2CActivity.updateStartActivityYungouHandler(updateStartActivityYungou);
            U2CActivity.updateAllStartActivityYungou = new RPCU2CActivity.updateAllStartActivityYungouHandler(updateStartActivityYungou);
            U2CActivity.updateCloseActivityYungou = new RPCU2CActivity.updateCloseActivityYungouHandler(updateCloseActivityYungou);
            U2CActivity.updateAllCloseActivityYungou = new RPCU2CActivity.updateAllCloseActivityYungouHandler(updateCloseActivityYungou);
            // updateAllActivityYungou only replaces the stored activity and refreshes the view; it
            // does not touch the top-right icon as the start handler does.
            U2CActivity.updateAllActivityYungou = new RPCU2CActivity.updateAllActivityYungouHandler(updateAllActivityYungou);
            U2CActivity.updateAwardActivityYungou = new RPCU2CActivity.updateAwardActivityYungouHandler(updateAwardActivityYungou);
            U2CActivity.updateStartActivityKFCB = new RPCU2CActivity.updateStartActivityKFCBHandler(updateStartActivityKFCB);
            U2CActivity.updateAllStartActivityKFCB = new RPCU2CActivity.updateAllStartActivityKFCBHandler(updateStartActivityKFCB);
            // KFCB has no single-close binding; only the AllClose push resets curDay and turns the
            // function off.
            U2CActivity.updateAllCloseActivityKFCB = new RPCU2CActivity.updateAllCloseActivityKFCBHandler(updateAllCloseActivityKFCB);
            U2CActivity.updateKFCBAllServerCount = new RPCU2CActivity.updateKFCBAllServerCountHandler(updateKFCBAllServerCount);
            U2CActivity.updateBuyRecord = new RPCU2CActivity.updateBuyRecordHandler(updateBuyRecord);
            U2CActivity.updateKFCBBuyRecord = new RPCU2CActivity.updateKFCBBuyRecordHandler(updateKFCBBuyRecord);
            U2CActivity.updateKFCBDay = new RPCU2CActivity.updateKFCBDayHandler(updateKFCBDay);
            U2CActivity.updateStartActivityJianbao = new RPCU2CActivity.updateStartActivityJianbaoHandler(updateStartActivityJianbao);
            U2CActivity.updateCloseActivityJianbao = new RPCU2CActivity.updateCloseActivityJianbaoHandler(updateCloseActivityJianbao);
            U2CActivity.updateAllStartActivityJianbao = new RPCU2CActivity.updateAllStartActivityJianbaoHandler(updateStartActivityJianbao);
            U2CActivity.updateAllCloseActivityJianbao = new RPCU2CActivity.updateAllCloseActivityJianbaoHandler(updateCloseActivityJianbao);
            U2CActivity.updateAwardActivityJianbao = new RPCU2CActivity.updateAwardActivityJianbaoHandler(updateAwardActivityJianbao);
            // Full Jianbao refresh reuses nothing from the start handler: it stores data and
            // notifies but leaves the open state alone.
            U2CActivity.updateAllActivityJianbao = new RPCU2CActivity.updateAllActivityJianbaoHandler(updateAllActivityJianbao);

            // Unlike the recharge pushes, each High push variant has its own handler, because the
            // AllStart and AllClose forms also send u_high_open and u_high_close.
            U2CActivity.updateStartActivityHigh = new RPCU2CActivity.updateStartActivityHighHandler(updateStartActivityHigh);
            U2CActivity.updateCloseActivityHigh = new RPCU2CActivity.updateCloseActivityHighHandler(updateCloseActivityHigh);
            U2CActivity.updateAllStartActivityHigh = new RPCU2CActivity.updateAllStartActivityHighHandler(updateAllStartActivityHigh);
            U2CActivity.updateAllCloseActivityHigh = new RPCU2CActivity.updateAllCloseActivityHighHandler(updateAllCloseActivityHigh);
            U2CActivity.updateAwardActivityHigh = new RPCU2CActivity.updateAwardActivityHighHandler(updateAwardActivityHigh);
            U2CActivity.updateAllActivityHigh = new RPCU2CActivity.updateAllActivityHighHandler(updateAllActivityHigh);


            // buyYanhua replies go to ReturnBuyFireworks, which is the only Yanhua handler that
            // reads a result code.
            C2UActivity.getHighWard_response = new RPCC2UActivity.getHighWard_responseHandler(getHighWard);
            C2UActivity.buyYanhua_response = new RPCC2UActivity.buyYanhua_responseHandler(ReturnBuyFireworks);

            // Cost start and AllStart handlers have identical bodies; so do the close pair.
            U2CActivity.updateStartActivityCost = new RPCU2CActivity.updateStartActivityCostHandler(updateStartActivityCost);
            U2CActivity.updateCloseActivityCost = new RPCU2CActivity.updateCloseActivityCostHandler(updateCloseActivityCost);
            U2CActivity.updateAllStartActivityCost = new RPCU2CActivity.updateAllStartActivityCostHandler(updateAllStartActivityCost);
            U2CActivity.updateAllCloseActivityCost = new RPCU2CActivity.updateAllCloseActivityCostHandler(updateAllCloseActivityCost);
            U2CActivity.updateAwardActivityCost = new RPCU2CActivity.updateAwardActivityCostHandler(updateAwardActivityCost);
            U2CActivity.updateAllActivityCost = new RPCU2CActivity.updateAllActivityCostHandler(updateAllActivityCost);

            U2CActivity.updateStartActivityYanhua = new RPCU2CActivity.updateStartActivityYanhuaHandler(updateStartActivityYanhua);
            U2CActivity.updateCloseActivityYanhua = new RPCU2CActivity.updateCloseActivityYanhuaHandler(updateCloseActivityYanhua);
            U2CActivity.updateAllStartActivityYanhua = new RPCU2CActivity.updateAllStartActivityYanhuaHandler(updateAllStartActivityYanhua);
            U2CActivity.updateAllCloseActivityYanhua = new RPCU2CActivity.updateAllCloseActivityYanhuaHandler(updateAllCloseActivityYanhua);

            // Egg pushes: Start, AllStart and AllActivity all call SetSmashEggData, differing only
            // in the notification each sends.
            U2CActivity.updateStartActivityEgg = new RPCU2CActivity.updateStartActivityEggHandler(updateStartActivityEgg);
            U2CActivity.updateCloseActivityEgg = new RPCU2CActivity.updateCloseActivityEggHandler(updateCloseActivityEgg);
            U2CActivity.updateAllStartActivityEgg = new RPCU2CActivity.updateAllStartActivityEggHandler(updateAllStartActivityEgg);
            U2CActivity.updateAllCloseActivityEgg = new RPCU2CActivity.updateAllCloseActivityEggHandler(updateAllCloseActivityEgg);
            U2CActivity.updateAwardActivityEgg = new RPCU2CActivity.updateAwardActivityEggHandler(updateAwardActivityEgg);
            U2CActivity.updateAllActivityEgg = new RPCU2CActivity.updateAllActivityEggHandler(updateAllActivityEgg);

            // Egg replies are mapped to handlers whose names differ from the RPC names, e.g.
            // flushFreeEgg to rCdSmashEgg and flushAllEgg to rCdMoneyEgg.
            C2UActivity.hitEgg_response = new RPCC2UActivity.hitEgg_responseHandler(rHitEgg);
            C2UActivity.hitAllEgg_response = new RPCC2UActivity.hitAllEgg_responseHandler(rHitAllSmashEgg);
            C2UActivity.flushFreeEgg_response = new RPCC2UActivity.flushFreeEgg_responseHandler(rCdSmashEgg);
            C2UActivity.flushAllEgg_response = new RPCC2UActivity.flushAllEgg_responseHandler(rCdMoneyEgg);
            C2UActivity.getAwardEggExtraReward_response = new RPCC2UActivity.getAwardEggExtraReward_responseHandler(rGetEggReward);

            // Top-prize broadcast for eggs; it replaces the board contents in OperationManager.
            U2CActivity.updateEggTopPrize = new RPCU2CActivity.updateEggTopPrizeHandler(updateEggTopPrize);

            // Fanpai AllStart shares the single start handler; there is no single-close binding,
            // only AllClose.
            U2CActivity.updateStartActivityFanpai = new RPCU2CActivity.updateStartActivityFanpaiHandler(updateStartActivityFanpai);
            U2CActivity.updateAllStartActivityFanpai = new RPCU2CActivity.updateAllStartActivityFanpaiHandler(updateStartActivityFanpai);
            U2CActivity.updateAllCloseActivityFanpai = new RPCU2CActivity.updateAllCloseActivityFanpaiHandler(updateAllCloseActivityFanpai);
            U2CActivity.updateFanpaiValue = new RPCU2CActivity.updateFanpaiValueHandler(updateFanpaiValue);
            U2CActivity.updateFanpaiLuckyCount = new RPCU2CActivity.updateFanpaiLuckyCountHandler(updateFanpaiLuckyCount);
            U2CActivity.updateFanpaiAllValue = new RPCU2CActivity.updateFanpaiAllValueHandler(updateFanpaiAllValue);


            // Niudan start and AllStart use two handlers, but both bodies check baseInfo.code and
            // behave the same way.
            U2CActivity.updateStartActivityNiudan = new RPCU2CActivity.updateStartActivityNiudanHandler(updateStartActivityNiudan);
            U2CActivity.updateAllStartActivityNiudan = new RPCU2CActivity.updateAllStartActivityNiudanHandler(updateAllStartActivityNiudan);
            U2CActivity.updateAllCloseActivityNiudan = new RPCU2CActivity.updateAllCloseActivityNiudanHandler(updateAllCloseActivityNiudan);

            // Value, total and record pushes each re-run the red point check except
            // addNiudanRecord, which only appends to the record list.
            U2CActivity.updateNiudanValue = new RPCU2CActivity.updateNiudanValueHandler(updateNiudanValue);
            U2CActivity.updateNiudanTotal = new RPCU2CActivity.updateNiudanTotalHandler(updateNiudanTotal);
            U2CActivity.addNiudanRecord = new RPCU2CActivity.addNiudanRecordHandler(addNiudanRecord);


            C2UActivity.niudan_response = new RPCC2UActivity.niudan_responseHandler(rNiudan);
            C2UActivity.getAwardNiudanReward_response = new RPCC2UActivity.getAwardNiudanReward_responseHandler(rGetAwardNiudanReward_response);


            // Juhuasuan start and AllStart both go through SetJuHuaSuanData; value and gift-back
            // pushes then patch the structures it built.
            U2CActivity.updateStartActivityJuhuasuan = new RPCU2CActivity.updateStartActivityJuhuasuanHandler(updateStartActivityJuhuasuan);
            U2CActivity.updateAllStartActivityJuhuasuan = new RPCU2CActivity.updateAllStartActivityJuhuasuanHandler(updateAllStartActivityJuhuasuan);
            U2CActivity.updateAllCloseActivityJuhuasuan = new RPCU2CActivity.updateAllCloseActivityJuhuasuanHandler(updateAllCloseActivityJuhuasuan);

            U2CActivity.updateJuhuasuanValue = new RPCU2CActivity.updateJuhuasuanValueHandler(updateJuhuasuanValue);
            U2CActivity.updateJuhuasuanSmallGiftBack = new RPCU2CActivity.updateJuhuasuanSmallGiftBackHandler(updateJuhuasuanSmallGiftBack);
            U2CActivity.updateJuhuasuanBigGiftBack = new RPCU2CActivity.updateJuhuasuanBigGiftBackHandler(updateJuhuasuanBigGiftBack);

            // Both Juhuasuan purchase replies show the same success text; only the big-pack reply
            // also notifies rBuyBigPackOK.
            C2UActivity.buyJuhuasuanBigPackGift_response = new RPCC2UActivity.buyJuhuasuanBigPackGift_responseHandler(buyJuhuasuanBigPackGift_response);
            C2UActivity.buyJuhuasuanSmallPackGift_response = new RPCC2UActivity.buyJuhuasuanSmallPackGift_responseHandler(buyJuhuasuanSmallPackGift_response);



            // The CUHuman stub serves getHunamExtendBagList replies here and the
            // clientLoadComplete request in SclientLoadComplete.
            RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as RPCCUHuman;
            RPCCUHuman.getHunamExtendBagList_response = new RPCCUHuman.getHunamExtendBagList_responseHandler(getHunamExtendBagList);

            // Lucky wheel buy and exchange replies; each forwards the whole award message to the
            // view on success.
            C2UActivity.buyLucky_response = new RPCC2UActivity.buyLucky_responseHandler(rBuyLucky_response);
            C2UActivity.exchangeLucky_response = new RPCC2UActivity.exchangeLucky_responseHandler(rExchangeLucky_response);


            // Lucky start and AllStart both rebuild RotatePanelManager through ResetLuckyData.
            U2CActivity.updateStartActivityLucky = new RPCU2CActivity.updateStartActivityLuckyHandler(rUpdateStartActivityLucky);
            U2CActivity.updateAllStartActivityLucky = new RPCU2CActivity.updateAllStartActivityLuckyHandler(rUpdateAllStartActivityLucky);

            U2CActivity.updateAllCloseActivityLucky = new RPCU2CActivity.updateAllCloseActivityLuckyHandler(rUpdateAllCloseActivityLucky);
            U2CActivity.updateLuckyPoolGoldcount = new RPCU2CActivity.updateLuckyPoolGoldcountHandler(rUpdateLuckyPoolGoldcount);
            U2CActivity.addLuckyRecord = new RPCU2CActivity.addLuckyRecordHandler(rAddLuckyRecord);
            U2CActivity.updateLuckyValue = new RPCU2CActivity.updateLuckyValueHandler(rUpdateLuckyValue);


            // GrownDouble start pushes rebuild the whole per-type dictionary;
            // updateSingleGrownDouble then patches entries in it by type.
            U2CActivity.updateStartActivityGrownDouble = new RPCU2CActivity.updateStartActivityGrownDoubleHandler(rUpdateStartActivityGrownDouble);
            U2CActivity.updateAllStartActivityGrownDouble = new RPCU2CActivity.updateAllStartActivityGrownDoubleHandler(rUpdateAllStartActivityGrownDouble);
            U2CActivity.updateAllCloseActivityGrownDouble = new RPCU2CActivity.updateAllCloseActivityGrownDoubleHandler(rUpdateAllCloseActivityGrownDouble);

            U2CActivity.updateSingleGrownDouble = new RPCU2CActivity.updateSingleGrownDoubleHandler(rUpdateSingleGrownDouble);

            // Zero gift pack pushes are bound on the fixed-activity push stub, after the other
            // fixed handlers.
            RPCU2CFixedActivity.updateZeroGiftPackValue = new RPCU2CFixedActivity.updateZeroGiftPackValueHandler(updateZeroGiftPackValue);
			RPCU2CFixedActivity.updateZeroGiftPack = new idlrpc.RPCU2CFixedActivity.updateZeroGiftPackHandler(updateZeroGiftPack);

            // JC replies: getInfoJC and clickBox both return ActivityUpdeteJCWish and both
            // overwrite the same cached fields.
            C2UActivity.getInfoJC_response = new RPCC2UActivity.getInfoJC_responseHandler(rgetInfoJC_response);
            C2UActivity.clickBox_response = new RPCC2UActivity.clickBox_responseHandler(rclickBox_response);
            C2UActivity.wish_response = new RPCC2UActivity.wish_responseHandler(rwish_response);

            U2CActivity.updateAllStartActivityJCWish = new RPCU2CActivity.updateAllStartActivityJCWishHandler(rupdateAllStartActivityJCWish);
            U2CActivity.updateAllCloseActivityJCWish = new RPCU2CActivity.updateAllCloseActivityJCWishHandler(rupdateAllCloseActivityJCWish);
            // The update push for JCWish reuses the AllStart handler, so each update resets the
            // cached wish data and reopens the activity.
            U2CActivity.updateupdateActivityJCWish = new RPCU2CActivity.updateupdateActivityJCWishHandler(rupdateAllStartActivityJCWish);
            U2CActivity.updateInfoActivityJCWish = new RPCU2CActivity.updateInfoActivityJCWishHandler(rupdateInfoActivityJCWish);


            // Slot machine pushes: both updateActivitySlotmachines and AllStart rebuild all data
            // through ResetHolidayData.
            U2CActivity.updateActivitySlotmachines = new RPCU2CActivity.updateActivitySlotmachinesHandler(updateActivitySlotmachines);
            U2CActivity.updateAllStartActivitySlotmachines = new RPCU2CActivity.updateAllStartActivitySlotmachinesHandler(updateAllStartActivitySlotmachines);
            U2CActivity.updateAllCloseActivitySlotmachines = new RPCU2CActivity.updateAllCloseActivitySlotmachinesHandler(updateAllCloseActivitySlotmachines);
            U2CActivity.updateActivitySlotmachinesValue = new RPCU2CActivity.updateActivitySlotmachinesValueHandler(updateActivitySlotmachinesValue);

            C2UActivity.buySlotmachines_response = new RPCC2UActivity.buySlotmachines_responseHandler(buySlotmachines);
            C2UActivity.getSlotmachinesAccReward_response = new RPCC2UActivity.getSlotmachinesAccReward_responseHandler(getSlotmachinesAccReward);



            // Lucky box start and the full-info push both go through ReadLuckyBoxData, which
            // replaces all lucky box state.
            U2CActivity.updateStartActivityLuckBox = new RPCU2CActivity.updateStartActivityLuckBoxHandler(OpenActivityLuckyBox);
            U2CActivity.updateCloseActivityLuckBox = new RPCU2CActivity.updateCloseActivityLuckBoxHandler(CloseActivityLuckyBox);
            U2CActivity.updateAllAvtivityLuckBox = new RPCU2CActivity.updateAllAvtivityLuckBoxHandler(updateAllAvtivityLuckBox);

            C2UActivity.getLuckBoxInfo_response = new RPCC2UActivity.getLuckBoxInfo_responseHandler(GetLuckBoxInfo_response);
            // getPay and getComsume replies share the ActivityAddUpInfo shape and update the pay
            // or consume half of the lucky box data.
            C2UActivity.getPay_response = new RPCC2UActivity.getPay_responseHandler(GetPayLuckyBoxBonus);
            C2UActivity.getComsume_response = new RPCC2UActivity.getComsume_responseHandler(GetComsumeLuckyBoxBonus);
            C2UActivity.getOpenLuckBox_response = new RPCC2UActivity.getOpenLuckBox_responseHandler(GetBigLuckyBox);

            // MainSelf pushes use a tab field to say which half (pay or consume) changed; see
            // updateActivityLuckBoxMainSelf.
            U2CActivity.updateActivityLuckBoxMainSelf = new RPCU2CActivity.updateActivityLuckBoxMainSelfHandler(updateActivityLuckBoxMainSelf);
            U2CActivity.updateAllAvtivityLuckBoxDate = new RPCU2CActivity.updateAllAvtivityLuckBoxDateHandler(updateAllAvtivityLuckBoxDate);

            // Two parallel login-daily activities are wired: this one stores into LuckDayManger
            // under Daysingin, the Acc one into LuckDayManegernew under Daysinginnew.
            U2CActivity.updateStartActivityLoginDaily = new RPCU2CActivity.updateStartActivityLoginDailyHandler(GetUpdateStartActivityLoginDaily);
            C2UActivity.getLoginAward_response = new RPCC2UActivity.getLoginAward_responseHandler(GetLoginAward);
            U2CActivity.updateSingleLoginDaily = new RPCU2CActivity.updateSingleLoginDailyHandler(GetupdateSingleLoginDaily);
            U2CActivity.updateAllCloseActivityLoginDaily = new RPCU2CActivity.updateAllCloseActivityLoginDailyHandler(updateAllCloseActivityLoginDaily);


            // Login-daily Acc pushes mirror the plain login-daily set above but target the second
            // manager and state enum.
            U2CActivity.updateStartActivityLoginDailyAcc = new RPCU2CActivity.updateStartActivityLoginDailyAccHandler(GetupdateStartActivityLoginDailyAcc);
            C2UActivity.getLoginAccAward_response = new RPCC2UActivity.getLoginAccAward_responseHandler(GetLoginAwardacc);
            U2CActivity.updateSingleLoginDailyAcc = new RPCU2CActivity.updateSingleLoginDailyAccHandler(GetupdateSingleLoginDailyAcc);
            U2CActivity.updateAllCloseActivityLoginDailyAcc = new RPCU2CActivity.updateAllCloseActivityLoginDailyAccHandler(updateAllCloseActivityLoginDailyAcc);


            // PayReturn start and full-info pushes both rebuild the recharge profit cells through
            // ReadRechangeBackProfitData.
            U2CActivity.updateStartActivityPayReturn = new RPCU2CActivity.updateStartActivityPayReturnHandler(updateStartActivityPayReturn);
            U2CActivity.updateCloseActivityPayReturn = new RPCU2CActivity.updateCloseActivityPayReturnHandler(updateCloseActivityPayReturn);
            U2CActivity.updateAllAvtivityPayReturn = new RPCU2CActivity.updateAllAvtivityPayReturnHandler(updateAllAvtivityPayReturn);
            U2CActivity.updateActivityPayReturnMainSelf = new RPCU2CActivity.updateActivityPayReturnMainSelfHandler(updateActivityPayReturnMainSelf);
            C2UActivity.getPayReturn_response = new RPCC2UActivity.getPayReturn_responseHandler(getPayReturn_response);

            // Yeti AllStart shares the start handler; both personal and all-server accumulated
            // award state pushes go to one handler.
            U2CActivity.updateStartActivityYeti = new RPCU2CActivity.updateStartActivityYetiHandler(updateStartActivityYeti);
            U2CActivity.updateAllStartActivityYeti = new RPCU2CActivity.updateAllStartActivityYetiHandler(updateStartActivityYeti);
            U2CActivity.updateAllCloseActivityYeti = new RPCU2CActivity.updateAllCloseActivityYetiHandler(updateAllCloseActivityYeti);
            U2CActivity.updateActivityYetiValue = new RPCU2CActivity.updateActivityYetiValueHandler(updateActivityYetiValue);
            U2CActivity.updataYetiTotalCount = new RPCU2CActivity.updataYetiTotalCountHandler(updataYetiTotalCount);
            U2CActivity.updataYetiAllAccAwardState = new RPCU2CActivity.updataYetiAllAccAwardStateHandler(updataYetiAllAccAwardState);
            U2CActivity.updataYetiPersonalAllAccAwardState = new RPCU2CActivity.updataYetiPersonalAllAccAwardStateHandler(updataYetiAllAccAwardState);
            U2CActivity.updataYetiPersonalCount = new RPCU2CActivity.updataYetiPersonalCountHandler(updataYetiPersonalCount);


            // Consume-return start and full-info pushes both rebuild the consume gift list through
            // ReadComsumProfit.
            U2CActivity.updateStartActivityComsume = new RPCU2CActivity.updateStartActivityComsumeHandler(UpdateStartActivityComsume);
            U2CActivity.updateCloseActivityComsume = new RPCU2CActivity.updateCloseActivityComsumeHandler(UpdateCloseActivityComsume);
            U2CActivity.updateAllAvtivityComsume = new RPCU2CActivity.updateAllAvtivityComsumeHandler(UpdateAllAvtivityComsume);
            U2CActivity.updateActivityComsume = new RPCU2CActivity.updateActivityComsumeHandler(UpdateActivityComsume);
            C2UActivity.getComsumeReturn_response = new RPCC2UActivity.getComsumeReturn_responseHandler(GetComsumeReturn_response);


            // The RechargeB pushes are routed to the *bafu handlers, which write the *new fields
            // of ActivityManager and use SingleRechargeNew.
            U2CActivity.updateStartActivityRechargeB = new RPCU2CActivity.updateStartActivityRechargeBHandler(updateStartActivityRechargebafu);
            U2CActivity.updateCloseActivityRechargeB = new RPCU2CActivity.updateCloseActivityRechargeBHandler(updateCloseActivityRechargebafu);
            U2CActivity.updateAllStartActivityRechargeB = new RPCU2CActivity.updateAllStartActivityRechargeBHandler(updateStartActivityRechargebafu);
            U2CActivity.updateAllCloseActivityRechargeB = new RPCU2CActivity.updateAllCloseActivityRechargeBHandler(updateCloseActivityRechargebafu);
            U2CActivity.updateAwardActivityRechargeB = new RPCU2CActivity.updateAwardActivityRechargeBHandler(updateAwardActivityRechargebafu);
            C2UActivity.getAwardActivityRechargeB_response = new RPCC2UActivity.getAwardActivityRechargeB_responseHandler(getAwardActivityRechargeB);

            // LuckyPrize start and AllStart handlers have the same body apart from ordering, both
            // ending in setLuckyPrize.
            U2CActivity.updateStartActivityLuckyPrize = new RPCU2CActivity.updateStartActivityLuckyPrizeHandler(updateStartActivityLuckyPrize);
            U2CActivity.updateAllStartActivityLuckyPrize = new RPCU2CActivity.updateAllStartActivityLuckyPrizeHandler(updateAllStartActivityLuckyPrize);
            U2CActivity.updateAllCloseActivityLuckyPrize = new RPCU2CActivity.updateAllCloseActivityLuckyPrizeHandler(updateAllCloseActivityLuckyPrize);
            U2CActivity.updateActivityLuckyPrizeInfo = new RPCU2CActivity.updateActivityLuckyPrizeInfoHandler(updateActivityLuckyPrizeInfo);
            U2CActivity.addLuckyPrizeRecord = new RPCU2CActivity.addLuckyPrizeRecordHandler(addLuckyPrizeRecord);

            C2UActivity.buyLuckPrize_response = new RPCC2UActivity.buyLuckPrize_responseHandler(buyLuckPrize_response);

            // RechargeSelect, CostGiftBag and CostExchange follow one pattern: start stores the
            // activity and opens its holiday tab, value pushes replace the value object, close
            // hides the tab.
            U2CActivity.updateStartRechargeSelect = new RPCU2CActivity.updateStartRechargeSelectHandler(updateStartRechargeSelect);
            U2CActivity.updateAllStartRechargeSelect = new RPCU2CActivity.updateAllStartRechargeSelectHandler(updateAllStartRechargeSelect);
            U2CActivity.updateRechargeSelectValue = new RPCU2CActivity.updateRechargeSelectValueHandler(updateRechargeSelectValue);
            U2CActivity.updateAllCloseRechargeSelect = new RPCU2CActivity.updateAllCloseRechargeSelectHandler(updateAllCloseRechargeSelect);
            C2UActivity.getRechargeSelect_response = new RPCC2UActivity.getRechargeSelect_responseHandler(getRechargeSelect_response);

            U2CActivity.updateStartCostGiftBag = new RPCU2CActivity.updateStartCostGiftBagHandler(updateStartCostGiftBag);
            U2CActivity.updateAllStartCostGiftBag = new RPCU2CActivity.updateAllStartCostGiftBagHandler(updateAllStartCostGiftBag);
            U2CActivity.updateAllCloseCostGiftBag = new RPCU2CActivity.updateAllCloseCostGiftBagHandler(updateAllCloseCostGiftBag);
            U2CActivity.updateCostGiftBagValue = new RPCU2CActivity.updateCostGiftBagValueHandler(updateCostGiftBagValue);
            C2UActivity.getCostGiftBag_response = new RPCC2UActivity.getCostGiftBag_responseHandler(getCostGiftBag_response);


            U2CActivity.updateStartCostExchange = new RPCU2CActivity.updateStartCostExchangeHandler(updateStartCostExchange);
            U2CActivity.updateAllStartCostExchange = new RPCU2CActivity.updateAllStartCostExchangeHandler(updateAllStartCostExchange);
            U2CActivity.updateAllCloseCostExchange = new RPCU2CActivity.updateAllCloseCostExchangeHandler(updateAllCloseCostExchange);
            U2CActivity.updateCostExchangeValue = new RPCU2CActivity.updateCostExchangeValueHandler(updateCostExchangeValue);
            C2UActivity.getCostExchange_response = new RPCC2UActivity.getCostExchange_responseHandler(getCostExchange_response);


        }


        /// <summary>
        /// int.Parse(data.ToString()) hands back the same int, so the server receives data
        /// unchanged; e.g. 3 becomes "3" and parses back to 3.
        /// </summary>
        public void getCostExchange(int data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            // The reply arrives later in getCostExchange_response; updated values come separately
            // through updateCostExchangeValue.
            C2UActivity.getCostExchange_async(msg, 10);
        }


        /// <summary>
        /// Positive codes are shown as a floating error from ErrorUtil; zero and negative codes do
        /// nothing here because the new state is pushed by the server.
        /// </summary>
        private void getCostExchange_response(RetCode msg)
        {
            if (msg.code > 0)
            {
                FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
            }
            else
            {

            }
        }

        /// <summary>
        /// Null pushes are ignored; otherwise the whole value message replaces the manager's copy
        /// before the label view and red points are refreshed.
        /// </summary>
        private void updateCostExchangeValue(rpc.Context cont, ActivityCostExchange msg)
        {
            if (msg != null)
            {
                // The manager keeps a reference to the message object itself, so later reads see
                // exactly what the server sent.
                charexchangeManeger.getInstance().ActivityCostExchange = msg;
                AppFacade.getInstance().SendNotification("u_tactivity_choselabel");
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            }
        }


        /// <summary>
        /// Closing only hides the holiday tab; the stored ActivityCostExchange stays in the manager
        /// until the next start replaces it.
        /// </summary>
        private void updateAllCloseCostExchange(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.charexchange, false);
        }

        /// <summary>
        /// Identical to updateStartCostExchange; a null message leaves both the data and the open
        /// state unchanged.
        /// </summary>
        private void updateAllStartCostExchange(rpc.Context cont, ActivityCostExchange msg)
        {
            if (msg != null)
            {
                charexchangeManeger.getInstance().ActivityCostExchange = msg;
                HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.charexchange, true);
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();

            }
        }

        /// <summary>
        /// Data is stored before the tab is opened so the tab's red point calculation in
        /// UpdateAllRedPoint sees the new values.
        /// </summary>
        private void updateStartCostExchange(rpc.Context cont, ActivityCostExchange msg)
        {
            if (msg != null)
            {
                charexchangeManeger.getInstance().ActivityCostExchange = msg;
                HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.charexchange, true);
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            }
        }






        /// <summary>
        /// Despite its name this overload sends getCostGiftBag; the int overload further down sends
        /// the real getRechargeSelect request.
        /// </summary>
        public void getRechargeSelect()
        {

            C2UActivity.getCostGiftBag_async(10);
        }

        /// <summary>
        /// Only positive codes are reported; gift bag data itself comes through
        /// updateCostGiftBagValue.
        /// </summary>
        private void getCostGiftBag_response(RetCode msg)
        {
            if (msg.code > 0)
            {
                FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
            }
            else
            {


            }


        }

        /// <summary>
        /// Replaces only the value part; the gift bag definition set at start stays in
        /// ActivityCostGiftBag.
        /// </summary>
        private void updateCostGiftBagValue(rpc.Context cont, ActivityCostGiftBagValue msg)
        {
            if (msg != null)
            {

                ChargifManeger.getInstance().ActivityCostGiftBagValue = msg;
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
                AppFacade.getInstance().SendNotification("u_tactivity_choselabel");
            }
        }

        /// <summary>
        /// Hides the Chargif tab; stored gift bag data is left in place.
        /// </summary>
        private void updateAllCloseCostGiftBag(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Chargif, false);

        }

        /// <summary>
        /// The value object is taken from msg.info, so right after a start the value and definition
        /// come from one snapshot until a value push replaces it.
        /// </summary>
        private void updateAllStartCostGiftBag(rpc.Context cont, ActivityCostGiftBag msg)
        {
            if (msg != null)
            {
                ChargifManeger.getInstance().ActivityCostGiftBag = msg;
                ChargifManeger.getInstance().ActivityCostGiftBagValue = msg.info;
                HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Chargif, true);
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            }

        }

        /// <summary>
        /// Same steps as the AllStart handler, in the same order: definition, value, open state,
        /// red points.
        /// </summary>
        private void updateStartCostGiftBag(rpc.Context cont, ActivityCostGiftBag msg)
        {
            if (msg != null)
            {
                ChargifManeger.getInstance().ActivityCostGiftBag = msg;
                ChargifManeger.getInstance().ActivityCostGiftBagValue = msg.info;
                HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Chargif, true);
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            }
        }







        /// <summary>
        /// Sends the selected option number unchanged to getRechargeSelect; failures surface in
        /// getRechargeSelect_response.
        /// </summary>
        public void getRechargeSelect(int data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());

            C2UActivity.getRechargeSelect_async(msg, 10);
        }

        /// <summary>
        /// Only positive codes produce feedback; there is no success branch because the selection
        /// result arrives as a value push.
        /// </summary>
        private void getRechargeSelect_response(RetCode msg)
        {
            if (msg.code > 0)
            {
                FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
            }
        }

        /// <summary>
        /// Hides the CharChosee tab; CharChoseeManeger keeps its last data.
        /// </summary>
        private void updateAllCloseRechargeSelect(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.CharChosee, false);
        }

        /// <summary>
        /// Value pushes refresh red points before the label notification, so the view redraws with
        /// current red point state.
        /// </summary>
        private void updateRechargeSelectValue(rpc.Context cont, ActivityRechargeSelectValue msg)
        {
            if (msg != null)
            {
                CharChoseeManeger.getInstance().ActivityRechargeSelectValue = msg;
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
                AppFacade.getInstance().SendNotification("u_tactivity_choselabel");
            }

        }

        /// <summary>
        /// Stores the activity, copies msg.info as the initial value, then opens the CharChosee tab
        /// and recomputes red points.
        /// </summary>
        private void updateAllStartRechargeSelect(rpc.Context cont, ActivityRechargeSelect msg)
        {
            if (msg != null)
            {

                CharChoseeManeger.getInstance().ActivityRechargeSelect = msg;
                CharChoseeManeger.getInstance().ActivityRechargeSelectValue = msg.info;
                HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.CharChosee, true);
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            }
        }

        /// <summary>
        /// Same steps as updateAllStartRechargeSelect; null messages are skipped entirely.
        /// </summary>
        private void updateStartRechargeSelect(rpc.Context cont, ActivityRechargeSelect msg)
        {

            if (msg != null)
            {
                CharChoseeManeger.getInstance().ActivityRechargeSelect = msg;
                CharChoseeManeger.getInstance().ActivityRechargeSelectValue = msg.info;
                HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.CharChosee, true);
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            }
        }







        /// <summary>
        /// Positive codes show an error; exactly zero forwards the award message as rgivebonus;
        /// negative codes fall through both checks and do nothing.
        /// </summary>
        private void buyLuckPrize_response(ActivityLuckyPrizeAward msg)
        {
            if (msg.code > 0)
            {
                FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
            }
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rgivebonus", msg);
            }
        }


        /// <summary>
        /// Takes no argument; the reply lands in buyLuckPrize_response.
        /// </summary>
        public void buyLuckPrize()
        {
            C2UActivity.buyLuckPrize_async(10);
        }

        /// <summary>
        /// Appends with no size limit; the list is whatever setLuckyPrize took from msg.record, so
        /// records accumulate until the next start replaces it.
        /// </summary>
        private void addLuckyPrizeRecord(rpc.Context cont, LuckyPriceRecord msg)
        {
            FanLiJiangChiManager.getInstance().msgList.Add(msg);
            AppFacade.getInstance().SendNotification("raddbonusmsg");
        }

        /// <summary>
        /// Replaces the manager's info object and asks the view to refresh the money display.
        /// </summary>
        private void updateActivityLuckyPrizeInfo(rpc.Context cont, LuckyPriceVale msg)
        {
            FanLiJiangChiManager.getInstance().info = msg;
            AppFacade.getInstance().SendNotification("uupdateluckymoney");
        }

        /// <summary>
        /// Closing sends rcloseluckyinfo before turning FanLiJiangChi off, then refreshes the
        /// top-right icons so the entry disappears.
        /// </summary>
        private void updateAllCloseActivityLuckyPrize(rpc.Context cont)
        {
            AppFacade.getInstance().SendNotification("rcloseluckyinfo");
            FunctionManager.GetInstance().SetOpenState("FanLiJiangChi", false);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        }
        /// <summary>
        /// Opens the function first so that the icon refresh sent inside setLuckyPrize already sees
        /// FanLiJiangChi as open.
        /// </summary>
        private void updateAllStartActivityLuckyPrize(rpc.Context cont, ActivityLuckyPrice msg)
        {
            FunctionManager.GetInstance().SetOpenState("FanLiJiangChi", true);

            setLuckyPrize(msg);
        }
        private void updateStartActivityLuckyPrize(rpc.Context cont, ActivityLuckyPrice msg)
        {
            FunctionManager.GetInstance().SetOpenState("FanLiJiangChi", true);
            setLuckyPrize(msg);
        }

        /// <summary>
        /// Copies every field of the start message into FanLiJiangChiManager. toprightUpdateIcon is
        /// sent before the copy, and uupdatainfo after it so the view reads the new values. msgList
        /// becomes the message's own record list, which addLuckyPrizeRecord later appends to.
        /// </summary>
        public void setLuckyPrize(ActivityLuckyPrice msg)
        {
            FanLiJiangChiManager luckyPriceData = FanLiJiangChiManager.getInstance();
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
            luckyPriceData.oneGold = msg.onceGold;
            luckyPriceData.baseInfo = msg.baseInfo;
            luckyPriceData.prizeList = msg.prizeList;
            luckyPriceData.msgList = msg.record;
            luckyPriceData.info = msg.info;
            AppFacade.getInstance().SendNotification("uupdatainfo");
        }






        /// <summary>
        /// data may be any object whose ToString yields an integer; a null throws
        /// NullReferenceException and non-numeric text throws FormatException before any request is
        /// sent.
        /// </summary>
        public void SendloginnewAward(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());

            C2UActivity.getLoginAccAward_async(msg, 10);
        }
        /// <summary>
        /// Hides the Daysinginnew tab; LuckDayManegernew keeps its data.
        /// </summary>
        private void updateAllCloseActivityLoginDailyAcc(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Daysinginnew, false);
        }
        /// <summary>
        /// Passes the single-day change to LuckDayManegernew, refreshes red points, then notifies
        /// views; the notification name includes a trailing space, so listeners must register that
        /// exact string.
        /// </summary>
        private void GetupdateSingleLoginDailyAcc(rpc.Context cont, ActivityLoginCommon msg)
        {
            LuckDayManegernew luckDayManeger = LuckDayManegernew.getInstance();
            luckDayManeger.SetactivityUpdataLoginDailyList(msg);

            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("rLoginAward ");

        }


        private void GetLoginAwardacc(RetCode msg)
        {
        }
        /// <summary>
        /// Base info is set before the list so the list handling in LuckDayManegernew can rely on
        /// it; the tab is opened last.
        /// </summary>
        private void GetupdateStartActivityLoginDailyAcc(rpc.Context cont, ActivityLoginDaily msg)
        {

            LuckDayManegernew luckDayManeger = LuckDayManegernew.getInstance();



            luckDayManeger.SetactivityBase(msg.baseInfo);
            luckDayManeger.SetActivityLoginDailyList(msg.list);

            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Daysinginnew, true);

        }


        /// <summary>
        /// Sends the index as-is to the RechargeB award request; no local state is changed until
        /// the server pushes the new value.
        /// </summary>
        public void setAwardActivityRecharge(int index)
        {
            Int msg = new Int();
            msg.val = index;
            C2UActivity.getAwardActivityRechargeB_async(msg, 10);
        }


        private void getAwardActivityRechargeB(RetCode msg)
        {
        }

        /// <summary>
        /// Stores the value, notifies the view, recomputes all red points, and additionally updates
        /// the holiday window's SingleRechargeNew tab dot only when that window is open, since
        /// UpdateRedPoint targets the live window.
        /// </summary>
        private void updateAwardActivityRechargebafu(rpc.Context cont, ActivityRechargeValue msg)
        {
            ActivityManager.GetInstance().ActivityRechargeValuenew = msg;
            AppFacade.getInstance().SendNotification("R_singlerechargenew");
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            if(BaseHoliDayWindow.GetInstance().IsOpen() == true)
            {
                BaseHoliDayWindow.GetInstance().UpdateRedPoint(HoliDayActivity_Enum.SingleRechargeNew, ActivityManager.GetInstance().getRedSingnewState());
            }
        }

       
        /// <summary>
        /// Removes the top-right entry by the fixed id 1051, while the start handler adds whatever
        /// aId the server sent; the entry is removed only when those match.
        /// </summary>
        private void updateCloseActivityRechargebafu(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.SingleRechargeNew, false);
            TopRightManager.GetInstance().RemoveActvity(1051);
        }

        /// <summary>
        /// Opens the tab, stores the activity, then registers its aId with TopRightManager so the
        /// icon appears.
        /// </summary>
        private void updateStartActivityRechargebafu(rpc.Context cont, ActivityRechargeB msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.SingleRechargeNew, true);
            ActivityManager.GetInstance().SingleActivityRechargenew = msg;
            TopRightManager.GetInstance().AddActvity(msg.baseInfo.aId);

        }

        /// <summary>
        /// The open state follows the result code: code 0 shows Zerogiftpack, any other code hides
        /// it.
        /// </summary>
        private void updateZeroGiftPack(rpc.Context cont,ZeroGiftPack msg)
        {
            FunctionManager.GetInstance().SetOpenState("Zerogiftpack",msg.code==0);
        }




        /// <summary>
        /// Requires comsumeGiftData from ReadComsumProfit. On success the first bonus entry whose
        /// index equals Comsume.IndexId gets its state from Comsume.Index; later entries with the
        /// same index are not touched because of the break. Red points are refreshed and the view
        /// is told which index changed.
        /// </summary>
        private void GetComsumeReturn_response(ActivityGetComsume msg)
        {
            if (msg.code == 0)
            {
                HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
                for (int i = 0; i < holiDayActivityManager.comsumeGiftData.bonusList.Count; i++)
                {
                    if (holiDayActivityManager.comsumeGiftData.bonusList[i].index == msg.Comsume.IndexId)
                    {
                        holiDayActivityManager.comsumeGiftData.bonusList[i].state = msg.Comsume.Index;
                        break;
                    }

                }
                holiDayActivityManager.UpdateAllRedPoint();
                SendNotification("rGetComsumGiftBonus", msg.Comsume.IndexId);
            }
            else
            {

            }
        }
        /// <summary>
        /// Boxes the reward index for getComsumeReturn; the reply is handled by
        /// GetComsumeReturn_response.
        /// </summary>
        public void GetComsumProfit(object data)
        {

            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.getComsumeReturn_async(msg, 10);
        }

        /// <summary>
        /// Patches consume progress in place and does nothing, not even notify, when no activity
        /// data was loaded yet.
        /// </summary>
        private void UpdateActivityComsume(rpc.Context cont, ActivityComsumeUpdate msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();

            if (holiDayActivityManager.comsumeGiftData == null)
            {

            }
            else
            {
                // For each pushed entry, the matching bonus gets new state and consumed gold; any
                // other bonus already in state 3 also gets the new gold total. Example: YuanBao
                // 500 and List [{IndexId 2, Index 1}] against bonuses 1 (state 3), 2 and 3 (state
                // 0): bonus 1 gets gold 500, bonus 2 gets state 1 and gold 500, bonus 3 is
                // untouched.
                for (int i = 0; i < msg.List.Count; i++)
                {
                    for (int j = 0; j < holiDayActivityManager.comsumeGiftData.bonusList.Count; j++)
                    {
                        if (msg.List[i].IndexId == holiDayActivityManager.comsumeGiftData.bonusList[j].index)
                        {
                            holiDayActivityManager.comsumeGiftData.bonusList[j].state = msg.List[i].Index;
                            holiDayActivityManager.comsumeGiftData.bonusList[j].comsumGold = msg.YuanBao;
                        }
                        else
                        {
                            if (holiDayActivityManager.comsumeGiftData.bonusList[j].state == 3)
                            {
                                holiDayActivityManager.comsumeGiftData.bonusList[j].comsumGold = msg.YuanBao;
                            }
                        }
                    }
                }
                holiDayActivityManager.UpdateAllRedPoint();
                SendNotification("rUpdateComsumGiftBonus");
            }
        }

        /// <summary>
        /// Full-info pushes rebuild the list exactly like a start push.
        /// </summary>
        private void UpdateAllAvtivityComsume(rpc.Context cont, ActivityComsumeInfo msg)
        {
            ReadComsumProfit(msg);
        }

        /// <summary>
        /// Hides the ConsumeGift tab and tells the view to close; comsumeGiftData is left as it
        /// was.
        /// </summary>
        private void UpdateCloseActivityComsume(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.ConsumeGift, false);
            SendNotification("rCloseComsumGiftBonus");
        }

        private void UpdateStartActivityComsume(rpc.Context cont, ActivityComsumeInfo msg)
        {
            ReadComsumProfit(msg);
        }

        /// <summary>
        /// Rebuilds consume gift data from scratch: bonusList is replaced with a new list, so
        /// earlier per-entry progress is dropped. Each entry takes its award list by career, with
        /// careers 1, 2 and 3 mapped to award_1..award_3 and any other career falling back to
        /// award_3. The view is notified before the tab is opened.
        /// </summary>
        private static void ReadComsumProfit(ActivityComsumeInfo msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();

            // The ConsumeGiftData singleton is reused, so only the fields assigned below are
            // reset; any other field keeps its old value.
            holiDayActivityManager.comsumeGiftData = ConsumeGiftData.getinstance();
            holiDayActivityManager.comsumeGiftData.baseInfo = msg.baseInfo;
            holiDayActivityManager.comsumeGiftData.bonusList = new List<ConsumDataVO>();
            for (int i = 0; i < msg.BaseDataList.Count; i++)
            {
                ConsumDataVO data = new ConsumDataVO();
                data.index = msg.BaseDataList[i].Comsume.IndexId;
                data.state = msg.BaseDataList[i].Comsume.Index;
                data.conditionMoney = msg.BaseDataList[i].AddUp;
                data.comsumGold = msg.BaseDataList[i].UpdateYuanBao;
                switch (PlayerData.getInstance().data.career)
                {
                    case 1:
                        data.awardList = msg.BaseDataList[i].prizeList.award_1.awardList;
                        break;
                    case 2:
                        data.awardList = msg.BaseDataList[i].prizeList.award_2.awardList;
                        break;
                    case 3:
                        data.awardList = msg.BaseDataList[i].prizeList.award_3.awardList;
                        break;
                    default:
                        data.awardList = msg.BaseDataList[i].prizeList.award_3.awardList;
                        break;
                }
                holiDayActivityManager.comsumeGiftData.bonusList.Add(data);
            }

            AppFacade.getInstance().SendNotification("rStartComsumGiftBonus");
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.ConsumeGift, true);
        }




        /// <summary>
        /// Marks every cell whose id equals msg.index as AwardState.Get; there is no break, so
        /// duplicate ids are all marked.
        /// </summary>
        private void updateActivityPayReturnMainSelf(rpc.Context cont, ActivityIndex msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            for (int i = 0; i < holiDayActivityManager.rechargeProfitData.listCell.Count; i++)
            {
                if(holiDayActivityManager.rechargeProfitData.listCell[i].id == msg.index)
                {
                    holiDayActivityManager.rechargeProfitData.listCell[i].state = AwardState.Get;
                }
            }
            holiDayActivityManager.UpdateAllRedPoint();
            SendNotification("rUpdatePayReturnInfo", msg.index);
        }

        /// <summary>
        /// On success copies state, claim count and gold into the first cell whose id equals
        /// msg.indexId, refreshes red points and shows one reward entry. Nonzero codes change
        /// nothing.
        /// </summary>
        private void getPayReturn_response(ActivityGetPay msg)
            {
                if (msg.code == 0)
                {
                    HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
                    for (int i = 0; i < holiDayActivityManager.rechargeProfitData.listCell.Count; i++)
                    {
                        if (holiDayActivityManager.rechargeProfitData.listCell[i].id == msg.indexId)
                        {
                            holiDayActivityManager.rechargeProfitData.listCell[i].state = msg.index;
                            holiDayActivityManager.rechargeProfitData.listCell[i].getCount = msg.Count;
                            holiDayActivityManager.rechargeProfitData.listCell[i].getGold = msg.YuanBao;
                            break;
                        }
                    }
                    holiDayActivityManager.UpdateAllRedPoint();
                    List<ActivityAward> itemlist = new List<ActivityAward>();
                    // Builds a one-item reward with a fixed item id and the returned YuanBao as
                    // the count, so the popup shows the gold just received.
                    ActivityAward itemInfo = new ActivityAward()
                    {
                        itemId = 3.990040000003e+12,
                        count = msg.YuanBao,

                    };
                    itemlist.Add(itemInfo);
                    FloprewardView.getInstance().SetData(itemlist);





                    SendNotification("rUpdatePayReturnInfo", msg.indexId);
                }
                else
                {

                }
            
            }

        /// <summary>
        /// Boxes the cell id for getPayReturn; data follows the same ToString/int.Parse rules as
        /// the other object-taking senders.
        /// </summary>
        public void SendGetPayReturn(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.getPayReturn_async(msg, 10);
        }


        /// <summary>
        /// Full-info pushes rebuild the cells in the same way as a start push.
        /// </summary>
        private void updateAllAvtivityPayReturn(rpc.Context cont, ActivityPayInfo msg)
        {
            ReadRechangeBackProfitData(msg);
        }



        /// <summary>
        /// Hides the RechargeBackProfit tab and tells the view; rechargeProfitData stays in memory.
        /// </summary>
        private void updateCloseActivityPayReturn(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.RechargeBackProfit, false);
            SendNotification("rClosePayReturn");
        }

        private void updateStartActivityPayReturn(rpc.Context cont, ActivityPayInfo msg)
        {
            ReadRechangeBackProfitData(msg);
        }

        /// <summary>
        /// Replaces listCell with one RechargeProfitVo per server entry, taking state, claim count,
        /// gold and id from PayData and the threshold, return and maximum count from the entry. The
        /// tab is opened after the list is built so red point logic sees complete data.
        /// </summary>
        private void ReadRechangeBackProfitData(ActivityPayInfo msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.rechargeProfitData = RechargeProfitData.getInstance();
            holiDayActivityManager.rechargeProfitData.baseInfo = msg.baseInfo;
            holiDayActivityManager.rechargeProfitData.listCell = new List<RechargeProfitVo>();
            for (int i = 0; i < msg.BaseDataList.Count; i++)
            {
                RechargeProfitVo data = new RechargeProfitVo();
                data.conditionMoney = msg.BaseDataList[i].PayCount;
                data.profit = msg.BaseDataList[i].Return;
                data.state = msg.BaseDataList[i].PayData.index;
                data.getCount = msg.BaseDataList[i].PayData.Count;
                data.getGold = msg.BaseDataList[i].PayData.YuanBao;
                data.id = msg.BaseDataList[i].PayData.indexId;
                data.maxGetCount = msg.BaseDataList[i].Number;
                holiDayActivityManager.rechargeProfitData.listCell.Add(data);
            }
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.RechargeBackProfit, true);
            SendNotification("rOpenPayReturn");
        }






        /// <summary>
        /// Updates only the player name and count of the top opener; requires luckyBoxData created
        /// by ReadLuckyBoxData.
        /// </summary>
        private void updateAllAvtivityLuckBoxDate(rpc.Context cont, ActivityLuckBoxStr msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.luckyBoxData.maxCount_playerName = msg.Name;
            holiDayActivityManager.luckyBoxData.mostCount = msg.Count;
            SendNotification("UpDataOpenBoxMaxInfo");
        }

        /// <summary>
        /// Dispatches on tab: 1 updates the pay half, 2 the consume half; other tabs and nonzero
        /// codes are ignored. These tab values match what SendGetPayLuckyBox and
        /// SendGetComsumeBonus send.
        /// </summary>
        private void updateActivityLuckBoxMainSelf(rpc.Context cont, ActivityAddUpInfo msg)
        {
            if (msg.code == 0)
            {
                if (msg.tab == 1)
                {

                    UpdatePayState(msg);
                }
                else if (msg.tab == 2)
                {
                    UpdateComcumState(msg);
                }
                else
                {

                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Success shows a fixed text, reloads all lucky box info from BaseDate and passes the gold
        /// amount to the view. Failure shows a different text with the numeric code appended.
        /// </summary>
        private void GetBigLuckyBox(ActivityOpenLuckBox msg)
        {
            if (msg.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(310123));
                UpdateLuckyBoxInfo(msg.BaseDate);
                SendNotification("rGetOpenLuckBox", msg.YuanBao);
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(310124) + msg.code);
            }
        }




        /// <summary>
        /// Stores base info and the day list in LuckDayManger, then opens the Daysingin tab.
        /// </summary>
        private void GetUpdateStartActivityLoginDaily(rpc.Context cont, ActivityLoginDaily msg)
        {

            LuckDayManger luckDayManeger = LuckDayManger.getInstance();
            luckDayManeger.SetactivityBase(msg.baseInfo);
            luckDayManeger.SetActivityLoginDailyList(msg.list);
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Daysingin, true);
        }


        private void GetUpdateAllStartActivityLoginDaily(rpc.Context cont, ActivityLoginDaily msg)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Daysingin, false);
        }

        /// <summary>
        /// Passes the single-day change to LuckDayManger and notifies with the same trailing-space
        /// name as the Acc version, so one listener receives both.
        /// </summary>
        private void GetupdateSingleLoginDaily(rpc.Context cont, ActivityLoginCommon msg)
        {
            LuckDayManger luckDayManeger = LuckDayManger.getInstance();
            luckDayManeger.SetactivityUpdataLoginDailyList(msg);
            AppFacade.getInstance().SendNotification("rLoginAward ");
        }

        /// <summary>
        /// Hides the Daysingin tab; LuckDayManger data is kept.
        /// </summary>
        private void updateAllCloseActivityLoginDaily(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Daysingin, false);
        }

        private void GetLoginAward(RetCode msg)
        {
            if (msg.code == 0)
            {
            }
            else
            {
            }
        }






        /// <summary>
        /// Requests the big lucky box; the result arrives in GetBigLuckyBox.
        /// </summary>
        public void Send_GetBigLuckyBox()
        {
            C2UActivity.getOpenLuckBox_async(10);
        }

        /// <summary>
        /// Updates only the consume half on success; failures are dropped without feedback.
        /// </summary>
        private void GetComsumeLuckyBoxBonus(ActivityAddUpInfo msg)
        {
            if (msg.code == 0)
            {
                UpdateComcumState(msg);
            }
            else
            {
            }
        }

        /// <summary>
        /// Writes the consume totals and flags, and also sets the shared bigBox_Open;
        /// UpdatePayState writes the same field, so whichever reply arrives last decides it.
        /// </summary>
        private static void UpdateComcumState(ActivityAddUpInfo msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.luckyBoxData.comsumInfo.totleNumber = msg.AddUp;
            holiDayActivityManager.luckyBoxData.comsumInfo.remainNumber = msg.RemainCount;
            holiDayActivityManager.luckyBoxData.comsumInfo.isGet = msg.IsGetAddUp;
            holiDayActivityManager.luckyBoxData.comsumInfo.isGetBigBox = msg.IsGetLuckBox;
            holiDayActivityManager.luckyBoxData.bigBox_Open = msg.IsGetLuckBox;
            holiDayActivityManager.UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("rGetComsumeBonus");
        }

        /// <summary>
        /// Sends tab value 2, the consume half; the pay request sends 1.
        /// </summary>
        public void SendGetComsumeBonus()
        {
            Int msg = new Int();
            msg.val = 2;
            C2UActivity.getComsume_async(msg, 10);
        }

        /// <summary>
        /// Updates only the pay half on success; failures are dropped.
        /// </summary>
        private void GetPayLuckyBoxBonus(ActivityAddUpInfo msg)
        {
            if (msg.code == 0)
            {
                UpdatePayState(msg);
            }
            else
            {
            }
        }



        /// <summary>
        /// Pay-side twin of UpdateComcumState: same fields on payInfo, same shared bigBox_Open,
        /// then a pay-specific notification.
        /// </summary>
        private static void UpdatePayState(ActivityAddUpInfo msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.luckyBoxData.payInfo.totleNumber = msg.AddUp;
            holiDayActivityManager.luckyBoxData.payInfo.remainNumber = msg.RemainCount;
            holiDayActivityManager.luckyBoxData.payInfo.isGet = msg.IsGetAddUp;
            holiDayActivityManager.luckyBoxData.payInfo.isGetBigBox = msg.IsGetLuckBox;
            holiDayActivityManager.luckyBoxData.bigBox_Open = msg.IsGetLuckBox;
            holiDayActivityManager.UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("rGetPayBonus");
        }



        /// <summary>
        /// Sends tab value 1, the pay half.
        /// </summary>
        public void SendGetPayLuckyBox()
        {
            Int msg = new Int();
            msg.val = 1;
            C2UActivity.getPay_async(msg, 10);
        }

        /// <summary>
        /// Successful replies reload all lucky box counters before the view is told to redraw.
        /// </summary>
        private void GetLuckBoxInfo_response(ActivityLuckBoxDateInfo msg)
        {
            if (msg.code == 0)
            {
                UpdateLuckyBoxInfo(msg);
                SendNotification("rGetLuckBoxInfo");
            }
            else
            {

            }
        }

        /// <summary>
        /// Overwrites open state, personal and top counts, and both pay and consume progress.
        /// comsumInfo and payInfo must already exist, which ReadLuckyBoxData ensures; before a
        /// start push they are not created here.
        /// </summary>
        private void UpdateLuckyBoxInfo(ActivityLuckBoxDateInfo msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.luckyBoxData.bigBox_Open = msg.IsOpenBox;
            holiDayActivityManager.luckyBoxData.openCount = msg.MyNumber;
            holiDayActivityManager.luckyBoxData.maxCount_playerName = msg.MostPeople;
            holiDayActivityManager.luckyBoxData.mostCount = msg.MostCount;
            holiDayActivityManager.luckyBoxData.comsumInfo.totleNumber = msg.AddComsume.AddUp;
            holiDayActivityManager.luckyBoxData.comsumInfo.remainNumber = msg.AddComsume.RemainCount;
            holiDayActivityManager.luckyBoxData.comsumInfo.isGet = msg.AddComsume.IsGetAddUp;
            holiDayActivityManager.luckyBoxData.comsumInfo.isGetBigBox = msg.AddComsume.IsGetLuckBox;
            holiDayActivityManager.luckyBoxData.payInfo.totleNumber = msg.AddPay.AddUp;
            holiDayActivityManager.luckyBoxData.payInfo.remainNumber = msg.AddPay.RemainCount;
            holiDayActivityManager.luckyBoxData.payInfo.isGet = msg.AddPay.IsGetAddUp;
            holiDayActivityManager.luckyBoxData.payInfo.isGetBigBox = msg.AddPay.IsGetLuckBox;
            holiDayActivityManager.UpdateAllRedPoint();
        }

        /// <summary>
        /// Requests the current lucky box state; the answer is applied in GetLuckBoxInfo_response.
        /// </summary>
        public void SendGetLuckBoxInfo()
        {
            C2UActivity.getLuckBoxInfo_async(10);
        }

        /// <summary>
        /// Full-info pushes rebuild lucky box data exactly like a start push.
        /// </summary>
        private void updateAllAvtivityLuckBox(rpc.Context cont, ActivityLuckBoxInfo msg)
        {
            ReadLuckyBoxData(msg);
        }



        /// <summary>
        /// Hides the LuckyBox tab and tells the view; luckyBoxData is kept.
        /// </summary>
        private void CloseActivityLuckyBox(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.LuckyBox, false);
            SendNotification("rCloseLuckyBox");
        }

        private void OpenActivityLuckyBox(rpc.Context cont, ActivityLuckBoxInfo msg)
        {
            ReadLuckyBoxData(msg);
        }

        /// <summary>
        /// Rebuilds lucky box data from a start or full-info push. PayComsumeList.awardList must
        /// hold at least two entries: index 0 gives the pay item id and index 1 the consume item
        /// id, and fewer entries throw ArgumentOutOfRangeException. The bonus list is chosen by
        /// career, with unknown careers using award_3.
        /// </summary>
        private void ReadLuckyBoxData(ActivityLuckBoxInfo msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.luckyBoxData = LuckyBoxData.getInstance();
            holiDayActivityManager.luckyBoxData.baseInfo = msg.baseInfo;
            holiDayActivityManager.luckyBoxData.bonusList = new List<ToolVO>();
            holiDayActivityManager.luckyBoxData.payItemId = msg.PayComsumeList.awardList[0].itemId + "";
            holiDayActivityManager.luckyBoxData.comsumItemId = msg.PayComsumeList.awardList[1].itemId + "";
            List<ActivityAward> bonusList;
            switch (PlayerData.getInstance().data.career)
            {
                case 1:
                    bonusList = msg.prizeList.award_1.awardList;
                    break;
                case 2: bonusList = msg.prizeList.award_2.awardList;
                    break;
                case 3: bonusList = msg.prizeList.award_3.awardList;
                    break;
                default:
                    bonusList = msg.prizeList.award_3.awardList;
                    break;
            }
            for (int i = 0; i < bonusList.Count; i++)
            {
                // Each item id is turned into a ToolVO by its string form, and the server count is
                // written onto that VO.
                ToolVO vo = MoreUtil.getVoById(bonusList[i].itemId + "");
                vo.counts = bonusList[i].count;
                holiDayActivityManager.luckyBoxData.bonusList.Add(vo);
            }

            // New info objects are created with only conditionMoney set, so previous pay and
            // consume progress is cleared until the next info reply or MainSelf push fills it.
            payOrComsumeInfo comsumInfo = new payOrComsumeInfo();
            comsumInfo.conditionMoney = msg.AddUpComsume;

            holiDayActivityManager.luckyBoxData.comsumInfo = comsumInfo;

            payOrComsumeInfo payInfo = new payOrComsumeInfo();
            payInfo.conditionMoney = msg.AddUpPay;
            holiDayActivityManager.luckyBoxData.payInfo = payInfo;

            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.LuckyBox, true);
            SendNotification("rOpenLuckyBox");
        }


        /// <summary>
        /// On success forwards the whole award message; failures produce no message.
        /// </summary>
        private void buySlotmachines(ActivityLuckyAward msg)
        {
            if (msg.code == 0)
            {
                SendNotification("rHoliDayShakings_GetBonus", msg);
            }
            else
            {

            }
        }

        /// <summary>
        /// On success only signals that the accumulated box was granted; the box states arrive
        /// through updateActivitySlotmachinesValue.
        /// </summary>
        private void getSlotmachinesAccReward(ActivityLuckyAward msg)
        {
            if (msg.code == 0)
            {
                SendNotification("rHoliDayShakings_GetBonusBox");
            }
            else
            {

            }
        }



        /// <summary>
        /// Copies state by position: stateList[i] goes to myDataList[i], so the server list must be
        /// no longer than the list ResetHolidayData built. The push count is stored first and the
        /// raw state list is kept after red points are recomputed.
        /// </summary>
        private void updateActivitySlotmachinesValue(rpc.Context cont, ActivitySlotmachinesValue msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.yaoYaoLeData = YaoYaoLe.getInstance();
            holiDayActivityManager.yaoYaoLeData.PushCount = msg.count;
            for (int i = 0; i < msg.stateList.Count; i++)
            {
                holiDayActivityManager.yaoYaoLeData.myDataList[i].state = msg.stateList[i].state;
            }
            holiDayActivityManager.UpdateAllRedPoint();
            holiDayActivityManager.yaoYaoLeData.stateList = msg.stateList;
            SendNotification("rUpdateHoliDayShaksPlayerData");
        }

        private void getHunamExtendBagList(HunamExtendBagList msg)
        {
            for (int i = 0; i < msg.IdList.Count; i++)
            {
                int index = msg.IdList[i];

                if (index == 4)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Hides the YaoYaoLe tab and tells the view; yaoYaoLeData remains.
        /// </summary>
        private void updateAllCloseActivitySlotmachines(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.YaoYaoLe, false);

            SendNotification("rUpdateHoliDayShaksClose");
        }

        /// <summary>
        /// AllStart rebuilds all slot data in the same way as updateActivitySlotmachines.
        /// </summary>
        private void updateAllStartActivitySlotmachines(rpc.Context cont, ActivitySlotmachines msg)
        {
            ResetHolidayData(msg);
        }

        /// <summary>
        /// Boxes the spin option for buySlotmachines; the result reaches buySlotmachines.
        /// </summary>
        public void SendShakingGiveBonus_HoliDay(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.buySlotmachines_async(msg, 10);
        }

        /// <summary>
        /// Boxes the accumulated reward index; the result reaches getSlotmachinesAccReward.
        /// </summary>
        public void SendShakingGiveBoxBonus(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.getSlotmachinesAccReward_async(msg, 10);
        }

        /// <summary>
        /// Boxes the login day index for getLoginAward; GetLoginAward receives the reply.
        /// </summary>
        public void SendloginAward(object data) 
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.getLoginAward_async(msg, 10);
        }

        private void updateActivitySlotmachines(rpc.Context cont, ActivitySlotmachines msg)
        {
            ResetHolidayData(msg);
        }

        /// <summary>
        /// Rebuilds every part of the slot machine data: the three prize tiers, the accumulated
        /// reward rows, the cost table and the stock count of the cost item. It ends by opening the
        /// YaoYaoLe tab and asking for pack info so the cost count can be refreshed.
        /// </summary>
        private static void ResetHolidayData(ActivitySlotmachines msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.yaoYaoLeData = YaoYaoLe.getInstance();
            holiDayActivityManager.yaoYaoLeData.baseInfo = msg.baseInfo;
            holiDayActivityManager.yaoYaoLeData.bonusList = new Dictionary<int, List<ShowBonus>>();
            List<ShowBonus> level_1 = new List<ShowBonus>();
            List<ShowBonus> level_2 = new List<ShowBonus>();
            List<ShowBonus> level_3 = new List<ShowBonus>();

            // Top prizes are split by position within one award list: item 0 goes to level 1, item
            // 1 to level 2 and items 2 onward to level 3. Example: [A, B, C, D] gives level_1 [A],
            // level_2 [B], level_3 [C, D]. The loop breaks after the first entry whose list is not
            // empty, so later topPrize entries are not read.
            for (int i = 0; i < msg.topPrize.Count; i++)
            {
                int level = msg.topPrize[i].index;
                ActivityAwardList bonusList;
                switch (PlayerData.getInstance().data.career)
                {
                    case 1:
                        bonusList = msg.topPrize[i].topPrize.award_1;
                        break;
                    case 2: bonusList = msg.topPrize[i].topPrize.award_2;
                        break;
                    case 3: bonusList = msg.topPrize[i].topPrize.award_3;
                        break;
                    default:
                        bonusList = msg.topPrize[i].topPrize.award_3;
                        break;
                }

                for (int j = 0; j < bonusList.awardList.Count; j++)
                {
                    ShowBonus bonus = new ShowBonus();
                    ToolVO vo = MoreUtil.getVoById(bonusList.awardList[j].itemId + "");
                    vo.counts = bonusList.awardList[j].count;
                    bonus.index = level;
                    bonus.item = vo;
                    if (j < 1)
                    {
                        level_1.Add(bonus);
                    }
                    else
                        if (j > 1)
                    {
                        level_3.Add(bonus);
                    }
                    else
                    {
                        level_2.Add(bonus);
                    }
                }



                if (bonusList.awardList.Count > 0)
                {
                    break;
                }

            }


            // The ordinary prize list is chosen by career, with unknown careers falling back to
            // award_3.
            ActivityAwardList bonusList2;
            switch (PlayerData.getInstance().data.career)
            {
                case 1:
                    bonusList2 = msg.prizeList.award_1;
                    break;
                case 2:
                    bonusList2 = msg.prizeList.award_2;
                    break;
                case 3:
                    bonusList2 = msg.prizeList.award_3;
                    break;
                default:
                    bonusList2 = msg.prizeList.award_3;
                    break;
            }

            List<ShowBonus> LiveList = new List<ShowBonus>();
            for (int j = 0; j < bonusList2.awardList.Count; j++)
            {
                ShowBonus bonus = new ShowBonus();
                ToolVO vo = MoreUtil.getVoById(bonusList2.awardList[j].itemId + "");
                vo.counts = bonusList2.awardList[j].count;
                bonus.index = bonusList2.awardList[j].index;
                bonus.item = vo;
                LiveList.Add(bonus);
            }

            // The ordinary prizes are appended after the top prize in each tier, so each tier
            // lists its own top prize or prizes first.
            level_1.AddRange(LiveList);
            level_2.AddRange(LiveList);
            level_3.AddRange(LiveList);

            // A fresh dictionary was created above, so adding keys 1 to 3 cannot collide.
            holiDayActivityManager.yaoYaoLeData.bonusList.Add(1, level_1);
            holiDayActivityManager.yaoYaoLeData.bonusList.Add(2, level_2);
            holiDayActivityManager.yaoYaoLeData.bonusList.Add(3, level_3);

            holiDayActivityManager.yaoYaoLeData.myDataList = new List<Player_YaoyaoLeData>();
            // Each accumulated reward row starts as AwardState.NoTGet; real states are applied
            // later by updateActivitySlotmachinesValue.
            for (int i = 0; i < msg.AccAwards.Count; i++)
            {
                Player_YaoyaoLeData data = new Player_YaoyaoLeData();
                data.index = msg.AccAwards[i].index;
                data.totleCount = msg.AccAwards[i].totalCount;
                data.itemList = new List<ToolVO>();
                data.state = AwardState.NoTGet;
                ActivityAwardList bonusList;
                switch (PlayerData.getInstance().data.career)
                {
                    case 1:
                        bonusList = msg.AccAwards[i].prizeList.award_1;
                        break;
                    case 2:
                        bonusList = msg.AccAwards[i].prizeList.award_2;
                        break;
                    case 3:
                        bonusList = msg.AccAwards[i].prizeList.award_3;
                        break;
                    default:
                        bonusList = msg.AccAwards[i].prizeList.award_3;
                        break;
                }
                for (int j = 0; j < bonusList.awardList.Count; j++)
                {

                    ToolVO vo = MoreUtil.getVoById(bonusList.awardList[j].itemId + "");
                    vo.counts = bonusList.awardList[j].count;
                    data.itemList.Add(vo);
                }
                holiDayActivityManager.yaoYaoLeData.myDataList.Add(data);
            }

            // Costs are keyed by their index, and Dictionary.Add throws ArgumentException if two
            // cost entries share an index.
            holiDayActivityManager.yaoYaoLeData.costList = new Dictionary<int, soltCost>();
            // costid starts at a fixed item id and is overwritten by each cost entry, so it ends
            // as the last entry's item id, or the fixed id when the cost list is empty.
            string costid = "3200030000011";
            long costcount = 0;
            for (int i = 0; i < msg.cost.Count; i++)
            {
                soltCost cost = new soltCost();
                costid = msg.cost[i].itemId + "";
                cost.item = MoreUtil.getVoById(costid);
                cost.count = msg.cost[i].count;
                costcount = cost.count;
                if (i > 0)
                {
                    if (costcount > msg.cost[i].count)
                    {
                        costcount = cost.count;
                    }
                }

                cost.gold = msg.cost[i].gold;
                cost.index = msg.cost[i].index;
                holiDayActivityManager.yaoYaoLeData.costList.Add(msg.cost[i].index, cost);
            }
            // The stored cost item is the last one read, and costCount is that item's current
            // count in the player's pack.
            holiDayActivityManager.yaoYaoLeData.itemId = costid;
            holiDayActivityManager.yaoYaoLeData.costCount = PackListUtil.getInstance().getDragInfoVO(costid, true).counts;

            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.YaoYaoLe, true);
            AppFacade.getInstance().SendNotification("rUpdateHoliDayShaksOpen", HoliDayActivity_Enum.YaoYaoLe);


            //请求消耗道具的数量
            AppFacade.getInstance().SendNotification("sGetPackInfo", 4);
        }



        /// <summary>
        /// Looks the entry up by msg.type; a type not loaded by SetGrownDoubleData throws
        /// KeyNotFoundException. The notification carries the changed type so the view can redraw
        /// one row.
        /// </summary>
        private void rUpdateSingleGrownDouble(rpc.Context cont, ActivityGDCommon msg)
        {
            GrownDoubleManager grown = GrownDoubleManager.GetInstance();
            grown.grownDoubleList[msg.type].equipCount = msg.equipCount;
            grown.grownDoubleList[msg.type].itemCount = msg.itemCount;
            grown.grownDoubleList[msg.type].state = msg.state;
            grown.grownDoubleList[msg.type].usedEquipCount = msg.usedEquipCount;
            grown.grownDoubleList[msg.type].usedItemCount = msg.usedItemCount;
            AppFacade.getInstance().SendNotification("uOpenOrUpdateGrownDouble", msg.type);
        }

        /// <summary>
        /// Marks the activity closed and notifies with -1, the same argument used after a full
        /// rebuild.
        /// </summary>
        private void rUpdateAllCloseActivityGrownDouble(rpc.Context cont)
        {
            GrownDoubleManager grown = GrownDoubleManager.GetInstance(); ;
            grown.state = false;
            AppFacade.getInstance().SendNotification("uOpenOrUpdateGrownDouble", -1);
        }

        /// <summary>
        /// AllStart and start pushes both rebuild the dictionary.
        /// </summary>
        private void rUpdateAllStartActivityGrownDouble(rpc.Context cont, ActivityGrownDouble msg)
        {
            SetGrownDoubleData(msg);
        }

        private void rUpdateStartActivityGrownDouble(rpc.Context cont, ActivityGrownDouble msg)
        {
            SetGrownDoubleData(msg);
        }

        /// <summary>
        /// Marks the activity open and rebuilds the per-type dictionary, keyed by type; two entries
        /// with the same type throw ArgumentException from Dictionary.Add. The notification
        /// argument -1 is passed where the single update passes a type.
        /// </summary>
        private static void SetGrownDoubleData(ActivityGrownDouble msg)
        {
            GrownDoubleManager grown = GrownDoubleManager.GetInstance();
            grown.state = true;
            grown.ActivityBase = msg.baseInfo;
            grown.grownDoubleList = new Dictionary<int, GrownDoubleUnit>();
            for (int i = 0; i < msg.list.Count; i++)
            {
                GrownDoubleUnit unit = new GrownDoubleUnit();
                unit.type = msg.list[i].type;
                unit.equipCount = msg.list[i].equipCount;
                unit.itemCount = msg.list[i].itemCount;
                unit.state = msg.list[i].state;
                unit.usedEquipCount = msg.list[i].usedEquipCount;
                unit.usedItemCount = msg.list[i].usedItemCount;
                grown.grownDoubleList.Add(unit.type, unit);

            }
            AppFacade.getInstance().SendNotification("uOpenOrUpdateGrownDouble", -1);
        }



        //全服红包
        private void rUpdateNationRedPacketRich(rpc.Context cont, NationRedPacketRicher msg)
        {
            // Replaces the top contributor's base info, display data and code in RedPacketManager,
            // then opens the rich view.
            RedPacketManager redPacketManager = RedPacketManager.getInstance();
            redPacketManager.baseInfo = msg.baseInfo;
            redPacketManager.humanShow = msg.humanShow;
            redPacketManager.code = msg.code;
            AppFacade.getInstance().SendNotification("rOpenRedPacketRich");
        }
        /// <summary>
        /// Appends the note without any size limit; the whole list is replaced when panel info is
        /// fetched.
        /// </summary>
        private void rUpdateNationRedPacketNote(rpc.Context cont, NationRedPacketNote msg)
        {
            RedPacketManager redPacketManager = RedPacketManager.getInstance();
            redPacketManager.noteList.Add(msg);
            AppFacade.getInstance().SendNotification("uUpdateRedPacketNote");
        }

        /// <summary>
        /// Keeps the full packet message and copies its total and remaining counts, then recomputes
        /// the red point from remainTimes.
        /// </summary>
        private void rUpdateNationRedPacketInfo(rpc.Context cont, NationRedPacket msg)
        {
            RedPacketManager redPacketManager = RedPacketManager.getInstance();
            redPacketManager._NationRedPacket = msg;
            redPacketManager.totalCount = msg.totalCount;
            redPacketManager.remainTimes = msg.remainTimes;
            UpdateRedPointState(redPacketManager);
            AppFacade.getInstance().SendNotification("uUpdateAllPoppleRedPacket");
        }


        /// <summary>
        /// Panel replies overwrite packet info, contributor data and the whole note list in one
        /// step, so notes appended earlier are replaced by the server's list.
        /// </summary>
        private void rGetNationRedPacketPanelInfo_response(NationRedPacketPanel msg)
        {
            RedPacketManager redPacketManager = RedPacketManager.getInstance();
            redPacketManager._NationRedPacket = msg.info;
            redPacketManager.baseInfo = msg.rich.baseInfo;
            redPacketManager.humanShow = msg.rich.humanShow;
            redPacketManager.code = msg.rich.code;
            redPacketManager.noteList = msg.noteList;
            redPacketManager.totalCount = msg.info.totalCount;
            redPacketManager.remainTimes = msg.info.remainTimes;
            UpdateRedPointState(redPacketManager);
            // The contributor code is passed along so the view can react to it without reading the
            // manager.
            AppFacade.getInstance().SendNotification("rGetAllPoppleRedPacketInfo", redPacketManager.code);
        }

        /// <summary>
        /// Red point 294 is on exactly when remainTimes is above zero, e.g. 2 turns it on and 0
        /// turns it off, and a notification is sent either way.
        /// </summary>
        private static void UpdateRedPointState(RedPacketManager redPacketManager)
        {
            if (redPacketManager.remainTimes > 0)
            {
                RedPointManager.GetInstance().SetState(294, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(294, false);
            }

            AppFacade.getInstance().SendNotification("r_UpdateRedPoint_NationRedpacket");
        }

        /// <summary>
        /// On success forwards the count to the view and shows it formatted into a localized text;
        /// failures are silent.
        /// </summary>
        private void rOpenNationRedPacket_response(NationRedPacketOpen msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rOpenAllRedPacket", msg.count);
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(251010), msg.count));
            }
            else
            {

            }
        }


        /// <summary>
        /// Opens a packet with no arguments; the result arrives in rOpenNationRedPacket_response.
        /// </summary>
        public void SendOpenRedpacket()
        {
            RPCC2UFixedActivity.openNationRedPacket_async(10);
        }


        /// <summary>
        /// Boxes the panel argument for getNationRedPacketPanelInfo; the answer arrives in
        /// rGetNationRedPacketPanelInfo_response.
        /// </summary>
        public void Send_GetAllPoppleRedpacketInfo(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            RPCC2UFixedActivity.getNationRedPacketPanelInfo_async(msg, 10);
        }


        //幸运摇
        private void rUpdateLuckyValue(rpc.Context cont, ActivityLuckyValue msg)
        {
            // Replaces the player's lucky score and notifies the score view.
            RotatePanelManager rotatePanelManager = RotatePanelManager.getInstance();
            rotatePanelManager.totleScore = msg.score;
            AppFacade.getInstance().SendNotification("rUpdateLuckyScore");
        }
        /// <summary>
        /// The pool total is pushed as a bare Int and replaces the stored value.
        /// </summary>
        private void rUpdateLuckyPoolGoldcount(rpc.Context cont, Int msg)
        {
            RotatePanelManager rotatePanelManager = RotatePanelManager.getInstance();
            rotatePanelManager.poolTotleGold = msg.val;

            AppFacade.getInstance().SendNotification("rUpdataGoldPool");
        }

        /// <summary>
        /// Adds one draw record to a list capped at 50: when 50 are already stored the oldest at
        /// index 0 is removed first, so the count stays at 50. An item id whose string form has
        /// fewer than 11 characters is replaced by a fixed default id, e.g. an id of 5 gives "5"
        /// and is substituted.
        /// </summary>
        private void rAddLuckyRecord(rpc.Context cont, LuckyRecord msg)
        {
            RotatePanelManager rotatePanelManager = RotatePanelManager.getInstance();
            LuckyBonusMsg data = new LuckyBonusMsg();
            data.name = msg.name;
            string tempId = msg.itemId + "";
            data.itemId = tempId.Length < 11 ? "3990040000003" : tempId;
            data.count = msg.count;
            if (rotatePanelManager.msgList.Count >= 50)
            {
                rotatePanelManager.msgList.RemoveAt(0);
            }
            rotatePanelManager.msgList.Add(data);
            AppFacade.getInstance().SendNotification("rAddGiveBonusMsg");
        }

        /// <summary>
        /// Sends the close notification before turning RotatePanel off, then refreshes the
        /// top-right icons.
        /// </summary>
        private void rUpdateAllCloseActivityLucky(rpc.Context cont)
        {
            AppFacade.getInstance().SendNotification("uCloseLuckyinfo");
            FunctionManager.GetInstance().SetOpenState("RotatePanel", false);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        }

        /// <summary>
        /// AllStart and start pushes both rebuild the wheel data.
        /// </summary>
        private void rUpdateAllStartActivityLucky(rpc.Context cont, ActivityLucky msg)
        {
            ResetLuckyData(msg);
        }

        private void rUpdateStartActivityLucky(rpc.Context cont, ActivityLucky msg)
        {
            ResetLuckyData(msg);
        }

        /// <summary>
        /// Opens RotatePanel, then rebuilds the wheel: prices, pool total, base info, the draw
        /// record list, the score exchange list and the wheel prize list. Unlike rAddLuckyRecord,
        /// the initial record list is not capped at 50.
        /// </summary>
        private static void ResetLuckyData(ActivityLucky msg)
        {
            FunctionManager.GetInstance().SetOpenState("RotatePanel", true);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
            RotatePanelManager rotatePanelManager = RotatePanelManager.getInstance();
            rotatePanelManager.oneGold = msg.onceGold;
            rotatePanelManager.tenGold = msg.tenTimesGold;
            rotatePanelManager.poolTotleGold = msg.poolGoldNum;
            rotatePanelManager.baseInfo = msg.baseInfo;
            rotatePanelManager.msgList = new List<LuckyBonusMsg>();
            for (int i = 0; i < msg.record.Count; i++)
            {
                LuckyBonusMsg data = new LuckyBonusMsg();
                data.name = msg.record[i].name;
                string tempId = msg.record[i].itemId + "";
                data.itemId = tempId.Length < 11 ? "3990040000003" : tempId;
                data.count = msg.record[i].count;
                rotatePanelManager.msgList.Add(data);
            }

            List<ScoreAward> awardList = new List<ScoreAward>();
            // Picks the score exchange list of the first entry whose occ equals the player's
            // career; with no match the exchange list stays empty.
            for (int i = 0; i < msg.scoreExchange.scoreExchange.Count; i++)
            {
                if (PlayerData.getInstance().data.career == msg.scoreExchange.scoreExchange[i].occ)
                {
                    awardList = msg.scoreExchange.scoreExchange[i].award;
                    break;
                }
            }

            rotatePanelManager.scoreExchangeList = new List<ScoreExchangeVo>();
            for (int i = 0; i < awardList.Count; i++)
            {
                ScoreExchangeVo data = new ScoreExchangeVo();
                // The same short-id substitution as the draw records: ids under 11 characters are
                // replaced by the fixed default before lookup.
                string tempId = awardList[i].itemId + "";
                tempId = tempId.Length < 11 ? "3990040000003" : tempId;
                data.vo = MoreUtil.getVoById(tempId);
                data.vo.counts = awardList[i].count;
                data.index = awardList[i].index;
                data.score = awardList[i].score;
                rotatePanelManager.scoreExchangeList.Add(data);
            }

            // Only careers 1 to 3 select a prize list; unlike the switch blocks elsewhere there is
            // no award_3 fallback, so the loop below needs one of these careers.
            ActivityAwardList actAwardList=null;
            if (PlayerData.getInstance().data.career == 1)
            {
                actAwardList = msg.prizeList.award_1;
            }
            else if (PlayerData.getInstance().data.career == 2)
            {
                actAwardList = msg.prizeList.award_2;
            }
            else if (PlayerData.getInstance().data.career == 3)
            {
                actAwardList = msg.prizeList.award_3;
            }

            rotatePanelManager.rotateBonusList = new List<RotateBonusVo>();
            for (int i = 0; i < actAwardList.awardList.Count; i++)
            {
                RotateBonusVo data = new RotateBonusVo();
                data.vo = MoreUtil.getVoById(actAwardList.awardList[i].itemId + "");
                // When no item matches the id, the entry is treated as a gold prize: a default
                // item VO is used, the raw id becomes goldIndex, and goldPer is taken from the
                // first goldPrizeList entry with that index.
                if (data.vo == null)
                {
                    data.vo = MoreUtil.getVoById("3990040000003");
                    data.goldIndex = (int)actAwardList.awardList[i].itemId;
                    data.vo.counts = actAwardList.awardList[i].count;
                    for (int j = 0; j < msg.goldPrizeList.Count; j++)
                    {
                        if (data.goldIndex == msg.goldPrizeList[j].index)
                        {
                            data.goldPer = msg.goldPrizeList[j].per;
                            break;
                        }
                    }
                }

                // Count and index are set for every entry, including gold entries, which therefore
                // get their count set twice with the same value.
                data.vo.counts = actAwardList.awardList[i].count;
                data.index = actAwardList.awardList[i].index;
                rotatePanelManager.rotateBonusList.Add(data);
            }
            AppFacade.getInstance().SendNotification("uUpdataLuckyinfo");
        }

        /// <summary>
        /// On success shows a fixed text and forwards the award message; failures are silent.
        /// </summary>
        private void rExchangeLucky_response(ActivityLuckyAward msg)
        {
            if (msg.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("292016"));
                AppFacade.getInstance().SendNotification("rExchangeScoreItem", msg);
            }
            else
            {

            }
        }

        /// <summary>
        /// On success forwards the award message as rGiveLuckyBonus; failures are silent.
        /// </summary>
        private void rBuyLucky_response(ActivityLuckyAward msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rGiveLuckyBonus", msg);
            }
            else
            {
            }
        }


        /// <summary>
        /// Boxes the draw option for buyLucky; the reply is handled by rBuyLucky_response.
        /// </summary>
        public void SendBuyLucky(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.buyLucky_async(msg, 10);
        }

        /// <summary>
        /// Boxes the exchange entry for exchangeLucky; the reply is handled by
        /// rExchangeLucky_response.
        /// </summary>
        public void SendExchangeLucky(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.exchangeLucky_async(msg, 10);
        }

        /// <summary>
        /// Small-pack success only shows text; per-pack counts arrive through
        /// updateJuhuasuanSmallGiftBack.
        /// </summary>
        private void buyJuhuasuanSmallPackGift_response(RetCode msg)
        {
            if (msg.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("289013"));
            }
            else
            {

            }
        }
        /// <summary>
        /// Big-pack success shows the same text and also notifies rBuyBigPackOK.
        /// </summary>
        private void buyJuhuasuanBigPackGift_response(RetCode msg)
        {
            if (msg.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("289013"));
                AppFacade.getInstance().SendNotification("rBuyBigPackOK");
            }
            else
            {

            }
        }



        /// <summary>
        /// Sends the small-pack index; the big pack has no index and uses S_BuyBigBox.
        /// </summary>
        public void S_BuyBox(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.buyJuhuasuanSmallPackGift_async(msg, 10);

        }
        public void S_BuyBigBox()
        {
            C2UActivity.buyJuhuasuanBigPackGift_async(10);
        }

        /// <summary>
        /// Replaces the big pack's purchase count and availability; requires dataBig from
        /// SetJuHuaSuanData.
        /// </summary>
        private void updateJuhuasuanBigGiftBack(rpc.Context cont, ActivityGiftPackkState msg)
        {
            JuHuaSuanManager data = JuHuaSuanManager.GetInstance();
            data.dataBig.buyCount = msg.buyCount;
            data.dataBig.canBuy = msg.canBuy;
            AppFacade.getInstance().SendNotification("rJuHuaSuanBigBox");
        }

        /// <summary>
        /// Updates the buy count of the first small pack with the pushed index; with no match
        /// nothing changes but the view is still notified with the message.
        /// </summary>
        private void updateJuhuasuanSmallGiftBack(rpc.Context cont, ActivityGiftPackkState msg)
        {
            JuHuaSuanManager data = JuHuaSuanManager.GetInstance();
            for (int i = 0; i < data.dataSmall.Count; i++)
            {
                if (data.dataSmall[i].index == msg.index)
                {
                    data.dataSmall[i].buyCount = msg.buyCount;
                    break;
                }
            }
            AppFacade.getInstance().SendNotification("rJuHuaSuanBox", msg);
        }

        /// <summary>
        /// Big pack values are copied directly; for each small entry only the first local pack with
        /// the same index is updated, and unmatched entries are ignored.
        /// </summary>
        private void updateJuhuasuanValue(rpc.Context cont, ActivityJhsValue msg)
        {
            JuHuaSuanManager data = JuHuaSuanManager.GetInstance();
            data.dataBig.buyCount = msg.bigGiftPack.buyCount;
            data.dataBig.canBuy = msg.bigGiftPack.canBuy;
            for (int i = 0; i < msg.smallList.Count; i++)
            {
                for (int j = 0; j < data.dataSmall.Count; j++)
                {
                    if (data.dataSmall[j].index == msg.smallList[i].index)
                    {
                        data.dataSmall[j].buyCount = msg.smallList[i].buyCount;
                        break;
                    }
                }

            }
            AppFacade.getInstance().SendNotification("uClearJuHuaSuan");
        }

        /// <summary>
        /// Turns JuHuaSuan off and tells the view to close; manager data is kept.
        /// </summary>
        private void updateAllCloseActivityJuhuasuan(rpc.Context cont)
        {
            FunctionManager.GetInstance().SetOpenState("JuHuaSuan", false);
            AppFacade.getInstance().SendNotification("uCloseJuHuaSuan");
        }

        private void updateAllStartActivityJuhuasuan(rpc.Context cont, ActivityJuhuasuan msg)
        {
            SetJuHuaSuanData(msg);
        }

        private void updateStartActivityJuhuasuan(rpc.Context cont, ActivityJuhuasuan msg)
        {
            SetJuHuaSuanData(msg);
        }

        /// <summary>
        /// Rebuilds big and small pack data from the start message. canBuy starts false until a
        /// value push sets it. Prize lists are chosen by career 1 to 3; for any other career the
        /// big pack's prize list stays empty.
        /// </summary>
        private void SetJuHuaSuanData(ActivityJuhuasuan msg)
        {
            FunctionManager.GetInstance().SetOpenState("JuHuaSuan", true);
            JuHuaSuanManager data = JuHuaSuanManager.GetInstance();
            data.baseInfo = msg.baseInfo;

            data.dataBig = new BigGiftPack_JHS();
            data.dataBig.limitCount = msg.bigList.limitCount;
            data.dataBig.name = msg.bigList.name;
            data.dataBig.priceNew = msg.bigList.priceNew;
            data.dataBig.priceOld = msg.bigList.priceOld;
            data.dataBig.canBuy = false;
            data.dataBig.prizeList = new List<ToolVO>();
            List<ActivityAward> prize = new List<ActivityAward>();
            if (PlayerData.getInstance().data.career == 1)
            {
                prize = msg.bigList.prizeList.award_1.awardList;
            }
            else if (PlayerData.getInstance().data.career == 2)
            {
                prize = msg.bigList.prizeList.award_2.awardList;
            }
            else if (PlayerData.getInstance().data.career == 3)
            {
                prize = msg.bigList.prizeList.award_3.awardList;
            }
            for (int i = 0; i < prize.Count; i++)
            {
                ToolVO vo = MoreUtil.getVoById(prize[i].itemId+"");
                vo.counts = prize[i].count;
                data.dataBig.prizeList.Add(vo);
            }


            data.dataSmall = new List<SmallGiftPack_JHS>();
            for (int i = 0; i < msg.smallList.Count; i++)
            {
                SmallGiftPack_JHS _Small = new SmallGiftPack_JHS();
                _Small.index = msg.smallList[i].index;
                _Small.limitCount = msg.smallList[i].limitCount;
                _Small.name = msg.smallList[i].name;
                _Small.priceNew = msg.smallList[i].priceNew;
                _Small.priceOld = msg.smallList[i].priceOld;
                _Small.prizeList = new List<ToolVO>();
                // prize still refers to the list taken from the message on the previous pass (or
                // the empty starting list), so Clear empties that list inside msg after its items
                // were already copied into ToolVOs; for a career outside 1 to 3 the cleared list
                // is then read, giving an empty prize list.
                prize.Clear();
                if (PlayerData.getInstance().data.career == 1)
                {
                    prize = msg.smallList[i].prizeList.award_1.awardList;
                }
                else if (PlayerData.getInstance().data.career == 2)
                {
                    prize = msg.smallList[i].prizeList.award_2.awardList;
                }
                else if (PlayerData.getInstance().data.career == 3)
                {
                    prize = msg.smallList[i].prizeList.award_3.awardList;
                }
                for (int j = 0; j < prize.Count; j++)
                {
                    ToolVO vo = MoreUtil.getVoById(prize[j].itemId+"");
                    vo.counts = prize[j].count;
                    _Small.prizeList.Add(vo);
                }
                data.dataSmall.Add(_Small);
            }
            SendNotification("rGetJuHuasuanInfo");
        }

        /// <summary>
        /// On success tells the view the reward was claimed; failures are silent.
        /// </summary>
        private void rGetAwardNiudanReward_response(RetCode msg)
        {
            if (msg.code == 0)
            {
                SendNotification("rGetWritheEggReward");
            }
        }

        /// <summary>
        /// Boxes the reward index for getAwardNiudanReward.
        /// </summary>
        public void Send_GetWritheEggReward(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.getAwardNiudanReward_async(msg, 10);
        }

        /// <summary>
        /// On success re-runs the red point check with the current manager data before forwarding
        /// the result to the view.
        /// </summary>
        private void rNiudan(ActivityNiudanAward msg)
        {
            if (msg.code == 0)
            {
                ChatRedPoint(WritheEggManeger.getInstance());
                SendNotification("rWritheEgg", msg);
            }
        }

        /// <summary>
        /// Boxes the draw option for niudan; the reply is handled by rNiudan.
        /// </summary>
        public void Send_WritheEgg(object data)
        {
            Int msg = new Int();
            msg.val = int.Parse(data.ToString());
            C2UActivity.niudan_async(msg, 10);
        }

        /// <summary>
        /// Keeps at most 50 records by dropping the oldest before adding; e.g. with 50 stored,
        /// index 0 is removed and the new record becomes the 50th.
        /// </summary>
        private void addNiudanRecord(rpc.Context cont, ActivityNiudanRecord msg)
        {
            if (WritheEggManeger.getInstance().WritheEggMsgList.Count >= 50)
            {
                WritheEggManeger.getInstance().WritheEggMsgList.RemoveAt(0);
            }
            WritheEggManeger.getInstance().WritheEggMsgList.Add(msg);
            SendNotification("rAddWritheEggInfo");
        }

        /// <summary>
        /// Stores the server-wide count, then re-runs the red point check, which also syncs claim
        /// states into AllServerAward.
        /// </summary>
        private void updateNiudanTotal(rpc.Context cont, Int msg)
        {
            WritheEggManeger writheEggData = WritheEggManeger.getInstance();
            writheEggData.allServerCount = msg.val;
            ChatRedPoint(writheEggData);
            SendNotification("rUpdateAllServer");
        }

        /// <summary>
        /// Replaces the player's Niudan data and re-runs the red point check against it.
        /// </summary>
        private void updateNiudanValue(rpc.Context cont, ActivityNiudanValue msg)
        {
            WritheEggManeger writheEggData = WritheEggManeger.getInstance();
            writheEggData.myWritheEggData = msg;
            ChatRedPoint(writheEggData);
            SendNotification("rUpdateUnit");
        }

        private void updateAllCloseActivityNiudan(rpc.Context cont)
        {
            FunctionManager.GetInstance().SetOpenState("WritheEgg", false);
            SendNotification("rCloseWrithe");
        }

        /// <summary>
        /// A nonzero baseInfo.code is treated as closed: the function is hidden and rCloseWrithe
        /// sent instead of loading data.
        /// </summary>
        private void updateAllStartActivityNiudan(rpc.Context cont, ActivityNiudan msg)
        {
            if (msg.baseInfo.code == 0)
            {
                FunctionManager.GetInstance().SetOpenState("WritheEgg", true);
                ReadWritheEggData(msg);
            }
            else
            {
                FunctionManager.GetInstance().SetOpenState("WritheEgg", false);
                SendNotification("rCloseWrithe");
            }
        }

        /// <summary>
        /// Loads all Niudan data: base info, price, server-wide rewards and count, the record list
        /// and the career-specific prize list with unknown careers using award_3. It ends by
        /// recomputing the red point.
        /// </summary>
        private static void ReadWritheEggData(ActivityNiudan msg)
        {
            WritheEggManeger writheEggData = WritheEggManeger.getInstance();
            writheEggData.ActivityBase = msg.baseInfo;
            writheEggData.gold = msg.gold;
            writheEggData.SetAllServerAwardData(msg.AccAwards);
            writheEggData.allServerCount = msg.totalCount;
            writheEggData.WritheEggMsgList = msg.records;
            writheEggData.itemList = new List<ToolVO>();
            ActivityAwardList bonusList;
            switch (PlayerData.getInstance().data.career)
            {
                case 1:
                    bonusList = msg.prizeList.award_1;
                    break;
                case 2:
                    bonusList = msg.prizeList.award_2;
                    break;
                case 3:
                    bonusList = msg.prizeList.award_3;
                    break;
                default:
                    bonusList = msg.prizeList.award_3;
                    break;
            }

            for (int i = 0; i < bonusList.awardList.Count; i++)
            {
                ToolVO vo = MoreUtil.getVoById(bonusList.awardList[i].itemId + "");
                vo.counts = bonusList.awardList[i].count;
                writheEggData.itemList.Add(vo);
            }

            ChatRedPoint(writheEggData);
        }

        /// <summary>
        /// Recomputes red point 290 from scratch: off first, on if the player has a positive count,
        /// then on again for any server-wide reward whose matching state is 1. Matching states are
        /// copied into AllServerAward by index along the way. Example: count 0 and states [{index
        /// 2, state 1}] leave the point on and set reward 2's state to 1.
        /// </summary>
        private static void ChatRedPoint(WritheEggManeger writheEggManeger)
        {
            RedPointManager.GetInstance().SetState(290, false);
            if (writheEggManeger.myWritheEggData != null && writheEggManeger.myWritheEggData.count > 0)
            {
                RedPointManager.GetInstance().SetState(290, true);
            }

            // Without personal data there are no states to sync, so the server-wide reward states
            // stay as they were.
            if (writheEggManeger.myWritheEggData == null)
            {
                return;
            }

            for (int i = 0; i < writheEggManeger.AllServerAward.Count; i++)
            {
                for (int j = 0; j < writheEggManeger.myWritheEggData.states.Count; j++)
                {
                    if (writheEggManeger.myWritheEggData.states[j].index == writheEggManeger.AllServerAward[i].index)
                    {
                        writheEggManeger.AllServerAward[i].state = writheEggManeger.myWritheEggData.states[j].state;
                        if (writheEggManeger.myWritheEggData.states[j].state == 1)
                        {
                            RedPointManager.GetInstance().SetState(290, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same check and load as the AllStart handler.
        /// </summary>
        private void updateStartActivityNiudan(rpc.Context cont, ActivityNiudan msg)
        {
            if (msg.baseInfo.code == 0)
            {
                FunctionManager.GetInstance().SetOpenState("WritheEgg", true);
                ReadWritheEggData(msg);
            }
            else
            {
                FunctionManager.GetInstance().SetOpenState("WritheEgg", false);
                SendNotification("rCloseWrithe");
            }
        }

        /// <summary>
        /// Tells the server through the CUHuman stub that the client finished loading; no reply
        /// handler is assigned for it in the constructor.
        /// </summary>
        public void SclientLoadComplete()
        {
            RPCCUHuman.clientLoadComplete_async(10);
        }

        public void SgetYuling()
        {
            RPCC2UFixedActivity.getYuling_async(10);
        }

        /// <summary>
        /// Code 0 opens Yuling, stores the list, recomputes power and sets red point 29 from
        /// checkYulinred; any other code hides Yuling.
        /// </summary>
        public void getYulingresponse(YulingList Data)
        {
            if (Data.code == 0)
            {
                FunctionManager.GetInstance().SetOpenState("Yuling", true);
                ActivityManager.GetInstance().YulingList = Data;
                ActivityManager.GetInstance().GetPowernum();
                RedPointManager.GetInstance().SetState(29, ActivityManager.GetInstance().checkYulinred());
                ActivityManager.GetInstance().setRedyulin();
            }
            else
            {
                FunctionManager.GetInstance().SetOpenState("Yuling", false);
            }

        }

        /// <summary>
        /// Overload that claims a Yuling award by id instead of fetching the list.
        /// </summary>
        public void SgetYuling(int id)
        {
            YulingNode node = new YulingNode();
            node.id = id;
            RPCC2UFixedActivity.getYulingAward_async(node, 10);
        }
        /// <summary>
        /// Only success gives feedback, via a shared localized text also used by other award
        /// replies.
        /// </summary>
        public void getYulingAwardresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266001));

            }
            else
            {

            }
        }

        public void SgetQitian()
        {
            RPCC2UFixedActivity.getQitian_async(10);
        }

        /// <summary>
        /// Red point 28 is reset, then set on if any node has state 1; the list is stored and views
        /// notified. A nonzero code turns the point off but keeps the old list.
        /// </summary>
        public void getQitianresponse(QitianList Data)
        {
            if (Data.code == 0)
            {
                RedPointManager.GetInstance().SetState(28, false);
                foreach (QitianNode var in Data.nodeList)
                {
                    if (var.state == 1)
                    {
                        RedPointManager.GetInstance().SetState(28, true);
                        break;
                    }
                }

                ActivityManager.GetInstance().QitianList = Data;
                AppFacade.getInstance().SendNotification("r_updateQitian");

            }
            else
            {
                RedPointManager.GetInstance().SetState(28, false);
            }
        }

        /// <summary>
        /// Wraps the id in a QitianNode for the award request.
        /// </summary>
        public void SgetQitianAward(int id)
        {
            QitianNode node = new QitianNode();
            node.id = id;
            RPCC2UFixedActivity.getQitianAward_async(node, 10);
        }


        public void getQitianAwardresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266001));
            }
            else
            {

            }
        }

        public void SgetKaifuKH()
        {
            RPCC2UFixedActivity.getKaifuKH_async(10);
        }

        /// <summary>
        /// Stores the list and recomputes its red points; state 0 or KaifuKH_check.Over hides
        /// ServerRankActivity, any other state shows it.
        /// </summary>
        public void getKaifuKHresponse(KaifuKHList Data)
        {
            ActivityManager.GetInstance().KaifuKHList = Data;
            checkred(Data);
            if (Data.state == 0 || Data.state == (int)KaifuKH_check.Over)
            {
                FunctionManager.GetInstance().SetOpenState("ServerRankActivity", false);
            }
            else
            {
                FunctionManager.GetInstance().SetOpenState("ServerRankActivity", true);
            }

        }

        /// <summary>
        /// The award id is sent as text in a MyString.
        /// </summary>
        public void SgetKaifuKHAward(string id)
        {
            MyString msg = new MyString();
            msg.val = id;
            RPCC2UFixedActivity.getKaifuKHAward_async(msg, 10);
        }

        public void getKaifuKHAwardresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266001));
            }
            else
            {

            }
        }

        public void SgetJiziInfo()
        {
            RPCC2UFixedActivity.getJiziInfo_async(10);
        }

        /// <summary>
        /// Stores the info, notifies views and sets red point 30 from JiZiRed on every reply,
        /// whatever remainTime holds.
        /// </summary>
        public void getJiziInforesponse(JiziInfo Data)
        {
            ActivityManager.GetInstance().JiziInfo = Data;
            AppFacade.getInstance().SendNotification("R_updateJiziInfo");
            RedPointManager.GetInstance().SetState(30, ActivityManager.GetInstance().JiZiRed());
            if (Data.remainTime <= 0)
            {

            }
            else
            {
            }
        }

        /// <summary>
        /// Boxes the exchange index for jiziExchange.
        /// </summary>
        public void SjiziExchange(int index)
        {
            Int value = new Int();
            value.val = index;
            RPCC2UFixedActivity.jiziExchange_async(value, 10);
        }

        /// <summary>
        /// Success shows text and asks views to redraw with the info already stored.
        /// </summary>
        public void jiziExchangeresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266004));
                AppFacade.getInstance().SendNotification("R_updateJiziInfo");
            }
            else
            {

            }

        }

        /// <summary>
        /// Code 0 stores the list, notifies views and refreshes red point 29. When douitem has an
        /// entry for Data.skill, it also reads that skill's display fields from the "douitemid"
        /// part of the activity config and opens the Lua title window with them. Any other code
        /// hides Yuling.
        /// </summary>
        public void updateYuling(rpc.Context cont, YulingList Data)
        {
            if (Data.code == 0)
            {
                FunctionManager.GetInstance().SetOpenState("Yuling", true);
                ActivityManager.GetInstance().YulingList = Data;
                ActivityManager.GetInstance().GetPowernum();
                AppFacade.getInstance().SendNotification("R_showtiwindow");
                AppFacade.getInstance().SendNotification("r_updateYuling");
                RedPointManager.GetInstance().SetState(29, ActivityManager.GetInstance().checkYulinred());
                ActivityManager.GetInstance().setRedyulin();
                if (ActivityManager.GetInstance().douitem.ContainsKey("" + Data.skill))
                {
                    ActivityManager.GetInstance().OpenYulin();
                    // Config paths are built as "<skill>.<field>", e.g. skill 3 reads
                    // "3.systemType", "3.modelId" and so on from the same dictionary.
                    Dictionary<string, object> temp = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "douitemid") as Dictionary<string, object>;
                    string useitemid = ActivityManager.GetInstance().douitem["" + Data.skill];
                    Dictionary<string, object> myData = new Dictionary<string, object>();
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    myData.Add("systemType", JsonUtil.getInt(temp, Data.skill + ".systemType"));
                    myData.Add("modelId", JsonUtil.getString(temp, Data.skill + ".modelId"));
                    myData.Add("path", JsonUtil.getString(temp, Data.skill + ".path"));
                    myData.Add("x", JsonUtil.getFloat(temp, Data.skill + ".x"));
                    myData.Add("y", JsonUtil.getFloat(temp, Data.skill + ".y"));
                    myData.Add("scale", JsonUtil.getFloat(temp, Data.skill + ".scale"));
                    myData.Add("rotationY", JsonUtil.getFloat(temp, Data.skill + ".rotationY"));
                    myData.Add("titleType", JsonUtil.getInt(temp, Data.skill + ".titleType"));
                    myData.Add("string", JsonUtil.getString(temp, Data.skill + ".string"));
                    dic["myData"] = myData;
                    // The nested dictionary is turned into a LuaTable so the Lua window receives
                    // it under the key myData.
                    LuaTable _data = LuaUtil.createLuaTable(dic);

                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_upgradeTitleWindow", 0, 0, null, _data));
                }
            }
            else
            {
                FunctionManager.GetInstance().SetOpenState("Yuling", false);
            }

        }

        /// <summary>
        /// Same red point rule as getQitianresponse. On a nonzero code it also sends menuOpen for
        /// "activity" with -1, turns the point off and hides LoginActivity.
        /// </summary>
        public void updateQitian(rpc.Context cont, QitianList Data)
        {
            if (Data.code == 0)
            {
                RedPointManager.GetInstance().SetState(28, false);
                foreach (QitianNode var in Data.nodeList)
                {
                    if (var.state == 1)
                    {
                        RedPointManager.GetInstance().SetState(28, true);
                        break;
                    }
                }

                ActivityManager.GetInstance().QitianList = Data;
                AppFacade.getInstance().SendNotification("r_updateQitian");

            }
            else
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", -1, 0, null, null));
                RedPointManager.GetInstance().SetState(28, false);
                FunctionManager.GetInstance().SetOpenState("LoginActivity", false);
            }
        }

        /// <summary>
        /// Same as the reply handler, plus an R_updateKaifuKH notification so open views redraw.
        /// </summary>
        public void updateKaifuKH(rpc.Context cont, KaifuKHList Data)
        {
            ActivityManager.GetInstance().KaifuKHList = Data;
            checkred(Data);
            AppFacade.getInstance().SendNotification("R_updateKaifuKH");
            if (Data.state == 0 || Data.state == (int)KaifuKH_check.Over)
            {
                FunctionManager.GetInstance().SetOpenState("ServerRankActivity", false);
            }
            else
            {
                FunctionManager.GetInstance().SetOpenState("ServerRankActivity", true);
            }
        }

        /// <summary>
        /// Sets one red point per ranking category (level, ride, girlGod, recharge, shenbing, ce).
        /// Each is on only when human.index is nonzero, human.award is 0 and that category's state
        /// is not KaifuKH_check.Over. Example: index 5, award 0, state Over gives on, then off.
        /// </summary>
        private void checkred(KaifuKHList Data)
        {
            if (Data.state == 0 || Data.state == (int)KaifuKH_check.Over)
            {
            }
            else
            {

            }
            if (Data.level.human.index != 0)
            {
                if (Data.level.human.award == 0)
                {
                    RedPointManager.GetInstance().SetState(121, true);
                    if (Data.level.state == (int)KaifuKH_check.Over)
                    {
                        RedPointManager.GetInstance().SetState(121, false);
                    }
                }
                else
                {
                    RedPointManager.GetInstance().SetState(121, false);
                }
            }
            else
            {
                RedPointManager.GetInstance().SetState(121, false);
            }
            if (Data.ride.human.index != 0)
            {
                if (Data.ride.human.award == 0)
                {
                    RedPointManager.GetInstance().SetState(122, true);
                    if (Data.ride.state == (int)KaifuKH_check.Over)
                    {
                        RedPointManager.GetInstance().SetState(122, false);
                    }
                }
                else
                {
                    RedPointManager.GetInstance().SetState(122, false);
                }
            }
            else
            {
                RedPointManager.GetInstance().SetState(122, false);
            }
            if (Data.girlGod.human.index != 0)
            {
                if (Data.girlGod.human.award == 0)
                {
                    RedPointManager.GetInstance().SetState(124, true);
                    if (Data.girlGod.state == (int)KaifuKH_check.Over)
                    {
                        RedPointManager.GetInstance().SetState(124, false);
                    }
                }
                else
                {
                    RedPointManager.GetInstance().SetState(124, false);
                }
            }
            else
            {
                RedPointManager.GetInstance().SetState(124, false);
            }
            if (Data.recharge.human.index != 0)
            {
                if (Data.recharge.human.award == 0)
                {
                    RedPointManager.GetInstance().SetState(123, true);
                    if (Data.recharge.state == (int)KaifuKH_check.Over)
                    {
                        RedPointManager.GetInstance().SetState(123, false);
                    }
                }
                else
                {
                    RedPointManager.GetInstance().SetState(123, false);
                }
            }
            else
            {
                RedPointManager.GetInstance().SetState(123, false);
            }
            if (Data.shenbing.human.index != 0)
            {
                if (Data.shenbing.human.award == 0)
                {
                    RedPointManager.GetInstance().SetState(215, true);
                    if (Data.shenbing.state == (int)KaifuKH_check.Over)
                    {
                        RedPointManager.GetInstance().SetState(215, false);
                    }
                }
                else
                {
                    RedPointManager.GetInstance().SetState(215, false);
                }
            }
            else
            {
                RedPointManager.GetInstance().SetState(215, false);
            }
            if (Data.ce.human.index != 0)
            {
                if (Data.ce.human.award == 0)
                {
                    RedPointManager.GetInstance().SetState(384, true);
                    if (Data.ce.state == (int)KaifuKH_check.Over)
                    {
                        RedPointManager.GetInstance().SetState(384, false);
                    }
                }
                else
                {
                    RedPointManager.GetInstance().SetState(384, false);
                }
            }
            else
            {
                RedPointManager.GetInstance().SetState(384, false);
            }
        }

        /// <summary>
        /// Sends the award index for the plain recharge activity; state changes come back through
        /// updateAwardActivityRecharge.
        /// </summary>
        public void SgetAwardActivityRecharge(int index)
        {
            Int msg = new Int();
            msg.val = index;
            C2UActivity.getAwardActivityRecharge_async(msg, 10);
        }

        public void getAwardActivityRechargeresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266001));
            }
            else
            {

            }
        }

        /// <summary>
        /// Sends the award index for the T recharge activity.
        /// </summary>
        public void SgetAwardActivityRechargeT(int index)
        {
            Int msg = new Int();
            msg.val = index;
            C2UActivity.getAwardActivityRechargeT_async(msg, 10);
        }

        public void getAwardActivityRechargeTresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266001));
            }
            else
            {

            }
        }

        /// <summary>
        /// Needs a selected group cell; without one it returns and nothing is sent. The message
        /// pairs the cell's group index with the sub-award index passed in.
        /// </summary>
        public void SgetAwardActivityRechargeF(int index)
        {
            if (ActivityManager.GetInstance().GroupRechargeCell == null)
            {
                return;
            }
            ActivityRechargeFIndex msg = new ActivityRechargeFIndex();
            msg.mIndex = ActivityManager.GetInstance().GroupRechargeCell._ActivityRechargeFItemList.index;
            msg.sIndex = index;
            C2UActivity.getAwardActivityRechargeF_async(msg, 10);
        }

        public void getAwardActivityRechargeFresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266001));
            }
            else
            {

            }
        }

        /// <summary>
        /// Sends the count to buy; success triggers the playeffe notification.
        /// </summary>
        public void SbuyYungou(int count)
        {
            Int msg = new Int();
            msg.val = count;
            C2UActivity.buyYungou_async(msg, 10);
        }

        public void buyYungouresponse(RetCode Data)
        {

            if (Data.code == 0)
            {
                AppFacade.getInstance().SendNotification("playeffe");
            }
        }

        /// <summary>
        /// Claims the Yungou reward; success shows the shared award text.
        /// </summary>
        public void SgetActivityYungou()
        {
            C2UActivity.getActivityYungou_async(10);
        }

        public void getActivityYungouresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(266001));
            }
        }

        /// <summary>
        /// Sends the day whose KFCB pack is bought; success triggers playeffe like a Yungou
        /// purchase.
        /// </summary>
        public void SbuyKFCBPack(int day)
        {
            Int msg = new Int();
            msg.val = day;
            C2UActivity.buyKFCBPack_async(msg, 10);
        }

        public void buyKFCBPackresponse(RetCode Data)
        {
            if (Data.code == 0)
            {
                AppFacade.getInstance().SendNotification("playeffe");
            }
        }

        /// <summary>
        /// Asks the server to clear the KFCB red point; red point 116 is turned off only after a
        /// successful reply.
        /// </summary>
        public void sChangeKFCBRedPoint()
        {
            C2UActivity.changeKFCBRedPoint_async(10);
        }

        public void changeKFCBRedPoint(RetCode msg)
        {
            if (msg.code == 0)
            {
                RedPointManager.GetInstance().SetState(116, false);
            }
        }


        /// <summary>
        /// Push version of getJiziInforesponse: store, notify, recompute red point 30.
        /// </summary>
        public void updateJiziInfo(rpc.Context cont, JiziInfo Data)
        {
            ActivityManager.GetInstance().JiziInfo = Data;
            AppFacade.getInstance().SendNotification("R_updateJiziInfo");
            RedPointManager.GetInstance().SetState(30, ActivityManager.GetInstance().JiZiRed());
        }


        /// <summary>
        /// Opens SingleRecharge, stores the activity and adds its aId to the top-right list.
        /// </summary>
        public void updateStartActivityRecharge(rpc.Context cont, ActivityRecharge Data)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.SingleRecharge, true);
            ActivityManager.GetInstance().SingleActivityRecharge = Data;
            TopRightManager.GetInstance().AddActvity(Data.baseInfo.aId);
        }


        /// <summary>
        /// Removes the top-right entry by the fixed id 1002, regardless of the aId added at start.
        /// </summary>
        public void updateCloseActivityRecharge(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.SingleRecharge, false);
            TopRightManager.GetInstance().RemoveActvity(1002);
        }

        /// <summary>
        /// Same pattern as the *bafu award handler: store, notify, recompute all, and update the
        /// holiday window's dot only if it is open.
        /// </summary>
        public void updateAwardActivityRecharge(rpc.Context cont, ActivityRechargeValue Data)
        {
            ActivityManager.GetInstance().ActivityRechargeValue = Data;
            AppFacade.getInstance().SendNotification("R_SingleRecharge");
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            if(BaseHoliDayWindow.GetInstance().IsOpen() == true)
            {
                BaseHoliDayWindow.GetInstance().UpdateRedPoint(HoliDayActivity_Enum.SingleRecharge, ActivityManager.GetInstance().getRedSingState());
            }
        }

        /// <summary>
        /// Opens TotalRecharge and stores the T activity.
        /// </summary>
        public void updateStartActivityRechargeT(rpc.Context cont, ActivityRecharge Data)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.TotalRecharge, true);
            ActivityManager.GetInstance().TotalActivityRecharge = Data;
            TopRightManager.GetInstance().AddActvity(Data.baseInfo.aId);
        }


        /// <summary>
        /// Removes top-right entry 1003 by fixed id.
        /// </summary>
        public void updateCloseActivityRechargeT(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.TotalRecharge, false);
            TopRightManager.GetInstance().RemoveActvity(1003);
        }

        /// <summary>
        /// Red points are recomputed before the view notification here, the reverse of the plain
        /// recharge handler.
        /// </summary>
        public void updateAwardActivityRechargeT(rpc.Context cont, ActivityRechargeTValue Data)
        {
            ActivityManager.GetInstance().ActivityRechargeTValue = Data;
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("R_SingleRechargeT");
            if(BaseHoliDayWindow.GetInstance().IsOpen() == true)
            {
                BaseHoliDayWindow.GetInstance().UpdateRedPoint(HoliDayActivity_Enum.TotalRecharge, ActivityManager.GetInstance().getRedTotState());
            }
        }

        /// <summary>
        /// Opens GroupRecharge and stores the F activity.
        /// </summary>
        public void updateStartActivityRechargeF(rpc.Context cont, ActivityRechargeF Data)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.GroupRecharge, true);
            ActivityManager.GetInstance().ActivityRechargeF = Data;
            TopRightManager.GetInstance().AddActvity(Data.baseInfo.aId);
        }


        /// <summary>
        /// Removes top-right entry 1004 by fixed id.
        /// </summary>
        public void updateCloseActivityRechargeF(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.GroupRecharge, false);
            TopRightManager.GetInstance().RemoveActvity(1004);
        }

        /// <summary>
        /// Window dot for GroupRecharge is taken from getRedFirState.
        /// </summary>
        public void updateAwardActivityRechargeF(rpc.Context cont, ActivityRechargeFValue Data)
        {
            ActivityManager.GetInstance().ActivityRechargeFValue = Data;
            AppFacade.getInstance().SendNotification("R_SingleRechargeF");
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            if(BaseHoliDayWindow.GetInstance().IsOpen() == true)
            {
                BaseHoliDayWindow.GetInstance().UpdateRedPoint(HoliDayActivity_Enum.GroupRecharge, ActivityManager.GetInstance().getRedFirState());
            }
        }

        /// <summary>
        /// Seeds an empty value object (0 value, 0 buys, empty top prize list) when none exists, so
        /// views can read ActivityYungouValue before the first value push.
        /// </summary>
        public void updateStartActivityYungou(rpc.Context cont, ActivityYungou Data)
        {
            if (ActivityManager.GetInstance().ActivityYungouValue == null)
            {
                ActivityYungouValue v = new ActivityYungouValue();
                v.value = 0;
                v.buyCount = 0;
                v.topPrizeValue = new List<TopPrizeValue>();
                ActivityManager.GetInstance().ActivityYungouValue = v;
            }
            ActivityManager.GetInstance().ActivityYungou = Data;
            TopRightManager.GetInstance().AddActvity(Data.baseInfo.aId);
        }

        /// <summary>
        /// Full push replaces the activity but not the value, and does not touch the top-right
        /// icon.
        /// </summary>
        public void updateAllActivityYungou(rpc.Context cont, ActivityYungou Data)
        {
            ActivityManager.GetInstance().ActivityYungou = Data;
            AppFacade.getInstance().SendNotification("R_yungouvalue");
        }

        /// <summary>
        /// Red point 145 follows the value: above 0 is on, 0 or below is off.
        /// </summary>
        public void updateAwardActivityYungou(rpc.Context cont, ActivityYungouValue Data)
        {
            ActivityManager.GetInstance().ActivityYungouValue = Data;
            AppFacade.getInstance().SendNotification("R_yungouvalue");
            if (Data.value > 0)
            {
                RedPointManager.GetInstance().SetState(145, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(145, false);
            }
        }

        /// <summary>
        /// Removes top-right entry 1005 by fixed id; no other Yungou state is cleared.
        /// </summary>
        public void updateCloseActivityYungou(rpc.Context cont)
        {
            TopRightManager.GetInstance().RemoveActvity(1005);
        }

        /// <summary>
        /// Stores the activity and shows RankHelper; red point 116 is on only when isFirstLogin is
        /// exactly 1.
        /// </summary>
        public void updateStartActivityKFCB(rpc.Context cont, ActivityKFCB Data)
        {
            ActivityManager.GetInstance().ActivityKFCB = Data;

            FunctionManager.GetInstance().SetOpenState("RankHelper", true);
            if (Data.isFirstLogin == 1)
            {
                RedPointManager.GetInstance().SetState(116, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(116, false);
            }
        }

        /// <summary>
        /// The count is stored, and also attached to the record whose index equals curDay; with no
        /// KFCB activity loaded only the stored count changes. Views are notified either way.
        /// </summary>
        public void updateKFCBAllServerCount(rpc.Context cont, ActivityKFCBAllServerCount Data)
        {
            ActivityManager.GetInstance().ActivityKFCBAllServerCount = Data;

            if (ActivityManager.GetInstance().ActivityKFCB != null)
            {
                List<ActivityKFCBItem> records = ActivityManager.GetInstance().ActivityKFCB.list;
                for (int i = 0; i < records.Count; i++)
                {
                    if (records[i].index == ActivityManager.GetInstance().ActivityKFCB.curDay)
                    {
                        records[i].allServerCount = Data;
                    }
                }
                ActivityManager.GetInstance().ActivityKFCB.list = records;
            }


            AppFacade.getInstance().SendNotification("R_buyKFCBPack");
        }

        /// <summary>
        /// Replaces the whole buy record set; updateKFCBBuyRecord later patches it by day.
        /// </summary>
        public void updateBuyRecord(rpc.Context cont, ActivityKFCBValue Data)
        {
            ActivityManager.GetInstance().ActivityKFCBValue = Data;
        }

        /// <summary>
        /// Replaces the first record with the same day as the push; it requires ActivityKFCBValue
        /// from updateBuyRecord. With no match nothing is replaced but views are still notified.
        /// </summary>
        public void updateKFCBBuyRecord(rpc.Context cont, ActivityKFCBRecord Data)
        {
            List<ActivityKFCBRecord> records = ActivityManager.GetInstance().ActivityKFCBValue.record;
            for (int i = 0; i < records.Count; i++)
            {
                if (records[i].day == Data.day)
                {
                    records[i] = Data;
                    break;
                }
            }
            ActivityManager.GetInstance().ActivityKFCBValue.record = records;

            AppFacade.getInstance().SendNotification("R_buyKFCBPack");
        }

        /// <summary>
        /// Ignored until a KFCB activity is loaded, so no day notification is sent before that.
        /// </summary>
        public void updateKFCBDay(rpc.Context cont, Int Data)
        {
            if (ActivityManager.GetInstance().ActivityKFCB != null)
            {
                ActivityManager.GetInstance().ActivityKFCB.curDay = Data.val;
                AppFacade.getInstance().SendNotification("R_KFCBPackINFO");
            }
        }

        /// <summary>
        /// Resets curDay to 0 if data exists, then notifies, hides RankHelper and refreshes the
        /// top-right icons.
        /// </summary>
        public void updateAllCloseActivityKFCB(rpc.Context cont)
        {
            if (ActivityManager.GetInstance().ActivityKFCB != null)
            {
                ActivityManager.GetInstance().ActivityKFCB.curDay = 0;
            }
            AppFacade.getInstance().SendNotification("R_KFCBPackINFO");
            FunctionManager.GetInstance().SetOpenState("RankHelper", false);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        }
        //活动列表: 配置表里的活动; 状态按今天的时段 (activityType 1), 其它常开; 条件看等级
        public void sGetActivityIdList()
        {
            List<object> list = new List<object>();
            int now = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
            foreach (KeyValuePair<string, object> act in ActivityConfig.getConfig())
            {
                // Config entries with activity_id 0 are skipped, so they appear neither in the
                // list nor in ActivityUtil.actList.
                if (JsonUtil.getInt(act.Value, "activity_id") == 0) continue;
                ActivityListVO vo = new ActivityListVO();
                vo.index = JsonUtil.getInt(act.Value, "activity_id");
                vo.state = (int)ActivityConfig.activityState.OPENING;
                // Only activityType 1 reads start_time; other types get an empty list, the loop
                // does not run and the state remains OPENING.
                List<object> startTime = JsonUtil.getInt(act.Value, "activityType") == 1 ? JsonUtil.getMiniObject(act.Value, "start_time") as List<object> : new List<object>();
                for (int i = 0; i < startTime.Count; i++)
                {
                    vo.state = (int)ActivityConfig.activityState.END;
                    if (now < JsonUtil.getInt(act.Value, "end_time." + i + ".0") * 60 + JsonUtil.getInt(act.Value, "end_time." + i + ".1"))
                    {
                        vo.state = (int)(now < JsonUtil.getInt(startTime, i + ".0") * 60 + JsonUtil.getInt(startTime, i + ".1") ? ActivityConfig.activityState.NORMAL : ActivityConfig.activityState.OPENING);
                        break;
                    }
                }
                // Only the first condition entry is checked, using its type, minimum and maximum.
                vo.isConditionEnough = ActivityUtil.switchConditionEnough(JsonUtil.getString(act.Value, "condition.0.type"), JsonUtil.getInt(act.Value, "condition.0.minimum"), JsonUtil.getInt(act.Value, "condition.0.maximum"));
                // actList is keyed by activity id, so two config entries with the same id leave
                // the later one in the map while both are added to the list.
                ActivityUtil.actList[vo.index] = vo;
                list.Add(vo);
            }
            System.Collections.Hashtable data = new System.Collections.Hashtable();
            data["list"] = list;
            SendNotification("rGetActivityListInfo", data);
        }

        /// <summary>
        /// The free dig request has no argument; a top prize result sends gerttopPrize.
        /// </summary>
        public void freeJianbao()
        {
            C2UActivity.freeJianbao_async(10);
        }

        /// <summary>
        /// Only a top prize produces a notification; ordinary results change no local state here.
        /// </summary>
        private void freeJianbaoresponse(JianbaoValue msg)
        {
            if (msg.topPrize == true)
            {
                AppFacade.getInstance().SendNotification("gerttopPrize");
            }
        }

        /// <summary>
        /// Paid dig request; handled like the free one.
        /// </summary>
        public void jianbao()
        {
            C2UActivity.jianbao_async(10);
        }

        private void jianbaoresponse(JianbaoValue msg)
        {
            if (msg.topPrize == true)
            {
                AppFacade.getInstance().SendNotification("gerttopPrize");
            }
        }

        /// <summary>
        /// Stores the activity, notifies, shows JianBao and refreshes the top-right icons.
        /// </summary>
        private void updateStartActivityJianbao(rpc.Context cont, ActivityJianbao data)
        {
            ActivityManager.GetInstance().ActivityJianbao = data;
            AppFacade.getInstance().SendNotification("r_jianbaoValue");
            FunctionManager.GetInstance().SetOpenState("JianBao", true);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        }

        /// <summary>
        /// Hides JianBao; stored Jianbao data stays in ActivityManager.
        /// </summary>
        private void updateCloseActivityJianbao(rpc.Context cont)
        {
            FunctionManager.GetInstance().SetOpenState("JianBao", false);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        }

        /// <summary>
        /// Replaces the player's value object and asks views to redraw.
        /// </summary>
        private void updateAwardActivityJianbao(rpc.Context cont, ActivityJianbaoValue msg)
        {
            ActivityManager.GetInstance().ActivityJianbaoValue = msg;
            AppFacade.getInstance().SendNotification("r_jianbaoValue");
        }

        /// <summary>
        /// Replaces the activity without changing the open state.
        /// </summary>
        private void updateAllActivityJianbao(rpc.Context cont, ActivityJianbao data)
        {
            ActivityManager.GetInstance().ActivityJianbao = data;
            AppFacade.getInstance().SendNotification("r_jianbaoValue");
        }


        //开服战力
        public void updateStartActivityHigh(rpc.Context cont, ActivityHigh Data)
        {
            // Stores the ranking data, refreshes the main icon and registers the activity's aId in
            // the top-right list.
            OperationManager.GetInstance().UpdataHight(Data);
            OperationManager.GetInstance().UpdataMainIcon();
            TopRightManager.GetInstance().AddActvity(Data.baseInfo.aId);
        }


        /// <summary>
        /// Single close does not refresh the main icon, unlike the AllClose handler.
        /// </summary>
        public void updateCloseActivityHigh(rpc.Context cont)
        {
            OperationManager.GetInstance().CloseHActivity();
        }

        /// <summary>
        /// Same as the single start plus u_high_open for views.
        /// </summary>
        public void updateAllStartActivityHigh(rpc.Context cont, ActivityHigh Data)
        {
            OperationManager.GetInstance().UpdataHight(Data);
            OperationManager.GetInstance().UpdataMainIcon();
            TopRightManager.GetInstance().AddActvity(Data.baseInfo.aId);
            AppFacade.getInstance().SendNotification("u_high_open");
        }
        /// <summary>
        /// Closes, refreshes the main icon and tells views u_high_close.
        /// </summary>
        public void updateAllCloseActivityHigh(rpc.Context cont)
        {
            OperationManager.GetInstance().CloseHActivity();
            OperationManager.GetInstance().UpdataMainIcon();
            AppFacade.getInstance().SendNotification("u_high_close");
        }

        /// <summary>
        /// Updates only the player's own ranking entry.
        /// </summary>
        public void updateAwardActivityHigh(rpc.Context cont, ActivityHighValue Data)
        {
            OperationManager.GetInstance().UpdataOnePeople(Data);
            AppFacade.getInstance().SendNotification("u_high_oneInfo");

        }

        /// <summary>
        /// Replaces the ranking data and notifies without touching icons.
        /// </summary>
        public void updateAllActivityHigh(rpc.Context cont, ActivityHigh Data)
        {
            OperationManager.GetInstance().UpdataHight(Data);
            AppFacade.getInstance().SendNotification("u_high_info");
        }

        /// <summary>
        /// Convert.ToInt32 on the string form: "3" gives 3; null throws NullReferenceException and
        /// non-numeric text throws FormatException before sending.
        /// </summary>
        public void SetGetHightReward(object index)
        {

            Int msg = new Int();
            msg.val = Convert.ToInt32(index.ToString());
            C2UActivity.getHighWard_async(msg, 10);
        }

        /// <summary>
        /// Only success is reported to the view.
        /// </summary>
        public void getHighWard(RetCode cont)
        {
            if (cont.code == 0)
            {
                AppFacade.getInstance().SendNotification("r_highGet");
            }
        }

        //消费

        public void updateStartActivityCost(rpc.Context cont, ActivityCost msg)
        {
            // Cost start and AllStart both store data and refresh the main icon.
            OperationManager.GetInstance().UpdataCost(msg);
            OperationManager.GetInstance().UpdataMainIcon();
        }
        /// <summary>
        /// Cost close and AllClose both clear through UpdataClose and refresh the main icon.
        /// </summary>
        public void updateCloseActivityCost(rpc.Context cont)
        {
            OperationManager.GetInstance().UpdataClose();
            OperationManager.GetInstance().UpdataMainIcon();
        }
        public void updateAllStartActivityCost(rpc.Context cont, ActivityCost msg)
        {
            OperationManager.GetInstance().UpdataCost(msg);
            OperationManager.GetInstance().UpdataMainIcon();
        }
        public void updateAllCloseActivityCost(rpc.Context cont)
        {
            OperationManager.GetInstance().UpdataClose();
            OperationManager.GetInstance().UpdataMainIcon();
        }


        public void updateAwardActivityCost(rpc.Context cont, ActivityCostValue msg)
        {
        }

        /// <summary>
        /// Full push replaces cost data and tells the ranking view, without icon changes.
        /// </summary>
        public void updateAllActivityCost(rpc.Context cont, ActivityCost msg)
        {
            OperationManager.GetInstance().UpdataCost(msg);
            AppFacade.getInstance().SendNotification("u_costRankInfo");
        }

        //开服烟花
        private void updateStartActivityYanhua(rpc.Context cont, ActivityYanhua Data)
        {
            // Stores fireworks data, refreshes the main icon and notifies u_firedOpen.
            OperationManager.GetInstance().UpdataFireworks(Data);
            OperationManager.GetInstance().UpdataMainIcon();
            AppFacade.getInstance().SendNotification("u_firedOpen");
        }

        /// <summary>
        /// Single and AllClose fireworks handlers share the same body.
        /// </summary>
        private void updateCloseActivityYanhua(rpc.Context cont)
        {
            OperationManager.GetInstance().UpdataCloseFireworks();
            OperationManager.GetInstance().UpdataMainIcon();
        }

        /// <summary>
        /// Same as the single start but with the u_fireAllOpen notification.
        /// </summary>
        private void updateAllStartActivityYanhua(rpc.Context cont, ActivityYanhua Data)
        {
            OperationManager.GetInstance().UpdataFireworks(Data);
            OperationManager.GetInstance().UpdataMainIcon();
            AppFacade.getInstance().SendNotification("u_fireAllOpen");
        }

        private void updateAllCloseActivityYanhua(rpc.Context cont)
        {
            OperationManager.GetInstance().UpdataCloseFireworks();
            OperationManager.GetInstance().UpdataMainIcon();
        }

        /// <summary>
        /// Buys fireworks with no argument; the result goes to ReturnBuyFireworks.
        /// </summary>
        public void BuyFireworks()
        {
            C2UActivity.buyYanhua_async(10);
        }

        /// <summary>
        /// On success hands the reply to OperationManager before notifying, so views read updated
        /// counts.
        /// </summary>
        private void ReturnBuyFireworks(ActivityYanhuaValue data)
        {

            if (data.code == 0)
            {
                OperationManager.GetInstance().UpdataItemOne(data);
                AppFacade.getInstance().SendNotification("r_fireworks_buy");

            }
        }














        //开服砸蛋
        private void updateStartActivityEgg(rpc.Context cont, ActivityEgg msg)
        {
            // Opens the smashegg tab before storing data, then recomputes red points with the new
            // data and notifies.
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.smashegg, true);
            OperationManager.GetInstance().SetSmashEggData(msg);

            HoliDayActivityManager.getInstance().UpdateAllRedPoint();

            AppFacade.getInstance().SendNotification("u_smashEggOpen");
        }

        /// <summary>
        /// Closes the tab, clears egg data in OperationManager and notifies.
        /// </summary>
        private void updateCloseActivityEgg(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.smashegg, false);
            OperationManager.GetInstance().ClostSmashEgg();
            AppFacade.getInstance().SendNotification("u_smashEggClose");
        }

        /// <summary>
        /// Same steps as the single start with u_smashEggAllOpen.
        /// </summary>
        private void updateAllStartActivityEgg(rpc.Context cont, ActivityEgg msg)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.smashegg, true);
            OperationManager.GetInstance().SetSmashEggData(msg);
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("u_smashEggAllOpen");
        }

        /// <summary>
        /// Same steps as the single close with u_smashEggAllClose.
        /// </summary>
        private void updateAllCloseActivityEgg(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.smashegg, false);
            OperationManager.GetInstance().ClostSmashEgg();
            AppFacade.getInstance().SendNotification("u_smashEggAllClose");
        }

        /// <summary>
        /// Applies the new egg values and refreshes red points before notifying.
        /// </summary>
        private void updateAwardActivityEgg(rpc.Context cont, ActivityEggValue msg)
        {
            OperationManager.GetInstance().UpdataSmashData(msg);

            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("u_smashEggFree");
        }

        /// <summary>
        /// Refreshes egg data without changing the open state.
        /// </summary>
        private void updateAllActivityEgg(rpc.Context cont, ActivityEgg msg)
        {
            OperationManager.GetInstance().SetSmashEggData(msg);
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("u_smashEggAllActivity");
        }

        /// <summary>
        /// Replaces the broadcast board with the pushed top prize list.
        /// </summary>
        private void updateEggTopPrize(rpc.Context cont, TopPrizeList msg)
        {
            OperationManager.GetInstance().UpdataBorad(msg.topPrizeValue);
            AppFacade.getInstance().SendNotification("u_broadEgg");
        }

        /// <summary>
        /// The egg index is converted with Convert.ToInt32 from its string form.
        /// </summary>
        public void SendSmashEgg(object index)
        {
            Int msg = new Int();
            msg.val = System.Convert.ToInt32(index.ToString());
            C2UActivity.hitEgg_async(msg, 10);
        }

        /// <summary>
        /// Applies the single reward without checking a code, then refreshes red points and tells
        /// the view which egg index was hit.
        /// </summary>
        private void rHitEgg(EggValue msg)
        {
            OperationManager.GetInstance().UpdataOneReward(msg);
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            AppFacade.getInstance().SendNotification("r_hitOneEgg", msg.index);
        }


        /// <summary>
        /// Hits all eggs at once; the reply goes to rHitAllSmashEgg.
        /// </summary>
        public void SendAllSmashEgg()
        {

            C2UActivity.hitAllEgg_async(10);
        }

        /// <summary>
        /// Only a zero code applies the rewards and notifies.
        /// </summary>
        private void rHitAllSmashEgg(EggValueList msg)
        {
            if (msg.code == 0)
            {
                OperationManager.GetInstance().UpdataMoreReward(msg);
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
                AppFacade.getInstance().SendNotification("r_hitAllEgg");
            }
        }

        /// <summary>
        /// Requests the top prize broadcast; the constructor assigns no response handler for this
        /// call.
        /// </summary>
        public void SendBroadSmashEgg()
        {
            C2UActivity.reqEggBroadcastTopPrize_async(10);
        }



        /// <summary>
        /// Asks for the free refresh; success shows a fixed text.
        /// </summary>
        public void SendCdSmashEgg()
        {
            C2UActivity.flushFreeEgg_async(10);
        }

        private void rCdSmashEgg(RetCode cont)
        {
            if (cont.code == 0)
            {
                FloatTextControl.Show(LanUtil.getValue(278013));
            }
        }

        /// <summary>
        /// Paid refresh of all eggs; success shows the same text as the free refresh.
        /// </summary>
        public void SendCdMoneyEgg()
        {
            C2UActivity.flushAllEgg_async(10);
        }

        public void rCdMoneyEgg(RetCode cont)
        {
            if (cont.code == 0)
            {
                FloatTextControl.Show(LanUtil.getValue(278013));
            }

        }



        /// <summary>
        /// Boxes the reward index for the extra egg reward request.
        /// </summary>
        public void SendGetReward(object index)
        {
            Int msg = new Int();
            msg.val = System.Convert.ToInt32(index.ToString());
            C2UActivity.getAwardEggExtraReward_async(msg, 10);
        }

        private void rGetEggReward(RetCode cont)
        {

        }

        /// <summary>
        /// Flips one card by number; the reply reaches fanPaiOnce.
        /// </summary>
        public void fanpaiOne(int num)
        {
            Int msg = new Int();
            msg.val = num;
            C2UActivity.fanPaiOnce_async(msg, 10);
        }

        /// <summary>
        /// A non-empty top prize list updates the reward data and stores the message; an empty list
        /// clears the stored top prize to null.
        /// </summary>
        private void fanPaiOnce(ActivityFanpaiTopPrizeValue msg)
        {
            if (msg.topPrize.awardList.Count != 0)
            {
                ActivityManager.GetInstance().UpdatapaiReward(msg);
                ActivityManager.GetInstance().ActivityFanpaiTopPrizeValue = msg;
            }
            else
            {
                ActivityManager.GetInstance().ActivityFanpaiTopPrizeValue = null;
            }
        }

        /// <summary>
        /// Flips all cards; the reply is handled exactly like a single flip.
        /// </summary>
        public void fanpaiAll()
        {
            C2UActivity.fanPaiAll_async(10);
        }

        private void fanPaiAll(ActivityFanpaiTopPrizeValue msg)
        {

            if (msg.topPrize.awardList.Count != 0)
            {
                ActivityManager.GetInstance().UpdatapaiReward(msg);
                ActivityManager.GetInstance().ActivityFanpaiTopPrizeValue = msg;
            }
            else
            {
                ActivityManager.GetInstance().ActivityFanpaiTopPrizeValue = null;
            }
        }

        /// <summary>
        /// Asks the server to refresh the card board; changes come back as pushes.
        /// </summary>
        public void fanpaiReUpdate()
        {
            C2UActivity.fanPaiReqUpdate_async(10);
        }

        private void fanPaiReqUpdate(RetCode RetCode)
        {
        }

        /// <summary>
        /// Shows OpenCard, stores the activity, registers its aId top-right and refreshes icons.
        /// </summary>
        private void updateStartActivityFanpai(rpc.Context cont, ActivityFanpai msg)
        {
            FunctionManager.GetInstance().SetOpenState("OpenCard", true);
            ActivityManager.GetInstance().ActivityFanpai = msg;
            TopRightManager.GetInstance().AddActvity(msg.baseInfo.aId);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        }
        /// <summary>
        /// Hides OpenCard and removes top-right entry 1032 by fixed id.
        /// </summary>
        private void updateAllCloseActivityFanpai(rpc.Context cont)
        {
            FunctionManager.GetInstance().SetOpenState("OpenCard", false);
            TopRightManager.GetInstance().RemoveActvity(1032);
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        }

        /// <summary>
        /// Every single-card update clears isGetAllFu before applying the card data.
        /// </summary>
        private void updateFanpaiValue(rpc.Context cont, ActivityPaiValue msg)
        {
            ActivityManager.GetInstance().isGetAllFu = false;
            ActivityManager.GetInstance().UpdataOnePaiData(msg);
            ActivityManager.GetInstance().ActivityPaiValue = msg;
        }

        /// <summary>
        /// Stores the pushed lucky count and notifies the view.
        /// </summary>
        private void updateFanpaiLuckyCount(rpc.Context cont, Int msg)
        {
            ActivityManager.GetInstance().FanpaiLuckyCount = msg.val;

            AppFacade.getInstance().SendNotification("updateFanpaiLuckyCount");
        }

        /// <summary>
        /// isGetAllFu is set only when luckyCount is exactly 3; other counts leave it as it was,
        /// since only updateFanpaiValue resets it.
        /// </summary>
        private void updateFanpaiAllValue(rpc.Context cont, ActivityFanpaiValue msg)
        {
            ActivityManager.GetInstance().FanpaiIndex = msg.index;
            ActivityManager.GetInstance().FanpaiLuckyCount = msg.luckyCount;
            if (msg.luckyCount == 3)
            {
                ActivityManager.GetInstance().isGetAllFu = true;
            }
            ActivityManager.GetInstance().ActivityFanpaiValue = msg;
            ActivityManager.GetInstance().UpdatafpData(msg);
            AppFacade.getInstance().SendNotification("updateAllCell");
        }

		/// <summary>
		/// Requests zero gift pack info; the reply is handled by rGetZeroInfo.
		/// </summary>
		public void sGetZeroInfo() {
			RPCC2UFixedActivity.getZeroGiftPack_async (10);
		}

		/// <summary>
		/// Builds the local info, notifies, then sets Zerogiftpack open only when the code is 0.
		/// </summary>
		private void rGetZeroInfo(ZeroGiftPack msg) {
			ActivityManager.GetInstance ().makeZeroGiftInfo (msg);
			AppFacade.getInstance().SendNotification("rGetZeroInfo");
            FunctionManager.GetInstance().SetOpenState("Zerogiftpack", msg.code == 0);
		}

		/// <summary>
		/// The index is sent as-is to claim the pack reward.
		/// </summary>
		public void sGetZeroGift(int index) {
			RPCC2UFixedActivity.getAwardZeroGiftPack_async (new Int(){ val = index},10);
		}

		/// <summary>
		/// On success marks the index with status 2 and shows the config rewards for index - 1,
		/// e.g. index 1 reads reward entry 0.
		/// </summary>
		public void rGetZeroGift(ZeroGiftPackIndex msg) {
			if (msg.code == 0) {
				ActivityManager.GetInstance ().updateZeroGiftStatusByIndex (msg.index, 2);
				AppFacade.getInstance().SendNotification("rGetZeroInfo");

				List<ActivityAward> list = ActivityConfig.getZeroRewardItems(msg.index - 1);
				FloprewardView.getInstance ().SetData (list);
			}
		}

		/// <summary>
		/// The index is sent as-is to buy the pack.
		/// </summary>
		public void sBuyZeroGift(int index) {
			RPCC2UFixedActivity.buyZeroGiftPack_async (new Int(){ val = index},10);
		}

		/// <summary>
		/// Purchase success applies the same status 2 and reward popup as a claim.
		/// </summary>
		public void rBuyZeroGift(ZeroGiftPackIndex msg) {
			if (msg.code == 0) {
				ActivityManager.GetInstance ().updateZeroGiftStatusByIndex (msg.index, 2);
				AppFacade.getInstance().SendNotification("rGetZeroInfo");
				FloprewardView.getInstance ().SetData (ActivityConfig.getZeroRewardItems(msg.index -1));
			}
		}

		/// <summary>
		/// Applies the value push through ActivityManager and asks views to redraw.
		/// </summary>
		public void updateZeroGiftPackValue(rpc.Context cont, ZeroGiftPackValue msg)
		{
			ActivityManager.GetInstance ().updateZeroGiftPackValue (msg);
			AppFacade.getInstance ().SendNotification ("rGetZeroInfo");

		}



        /// <summary>
        /// Requests the JC info; the reply replaces cached JC data in rgetInfoJC_response.
        /// </summary>
        public void getInfoJC()
        {
            C2UActivity.getInfoJC_async(10);
        }

        /// <summary>
        /// Sends the clicked box index; the reply carries the whole updated board.
        /// </summary>
        public void clickJCBox(int index)
        {
            Int msg = new Int();
            msg.val = index;
            C2UActivity.clickBox_async(msg, 10);
        }

        /// <summary>
        /// The wish text is sent as a MyString.
        /// </summary>
        public void sdWish(string str)
        {
            MyString msg = new MyString();
            msg.val = str;
            C2UActivity.wish_async(msg, 10);
        }

        /// <summary>
        /// Caches both the whole message and its list on HoliDayActivityManager before notifying.
        /// </summary>
        private void rgetInfoJC_response(ActivityUpdeteJCWish msg)
        {
            HoliDayActivityManager.getInstance().ActivityUpdeteJCWish = msg;
            HoliDayActivityManager.getInstance().m_JCList = msg.list;
            AppFacade.getInstance().SendNotification("rgetInfoJC");
        }

        /// <summary>
        /// Same cache update as the info reply; when all boxes are open it first sends rClearShade.
        /// </summary>
        private void rclickBox_response(ActivityUpdeteJCWish msg)
        {
            HoliDayActivityManager.getInstance().ActivityUpdeteJCWish = msg;
            HoliDayActivityManager.getInstance().m_JCList = msg.list;
            if (msg.isAllOpen == true)
            {
                AppFacade.getInstance().SendNotification("rClearShade");
            }
            AppFacade.getInstance().SendNotification("rgetInfoJC");
        }

        /// <summary>
        /// Stores the wish state; red points are recomputed only when no free wishes remain.
        /// </summary>
        private void rwish_response(ActivityWishUpdete msg)
        {
            HoliDayActivityManager.getInstance().ActivityWishUpdete = msg;
            if (msg.freeWish <= 0)
            {
                HoliDayActivityManager.getInstance().UpdateAllRedPoint();
            }
            AppFacade.getInstance().SendNotification("rwishUpdate");
        }

        /// <summary>
        /// Stores the new info and clears the cached wish and board replies. Red point 302 is
        /// turned on when free wishes remain; with none it is left as it was. The MelverixDan tab
        /// is then opened.
        /// </summary>
        private void rupdateAllStartActivityJCWish(rpc.Context cont, ActivityJCWishInfo msg)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.ActivityJCWishInfo = msg;
            holiDayActivityManager.ActivityWishUpdete = null;
            holiDayActivityManager.ActivityUpdeteJCWish = null;
            if (msg.freeWish > 0)
            {
                RedPointManager.GetInstance().SetState(302, true);
            }
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.MelverixDan, true);
            SendNotification("rWishHolidayOpen");
        }

        /// <summary>
        /// Hides the MelverixDan tab and notifies; cached data is kept.
        /// </summary>
        private void rupdateAllCloseActivityJCWish(rpc.Context cont)
        {
            HoliDayActivityManager holiDayActivityManager = HoliDayActivityManager.getInstance();
            holiDayActivityManager.SetHoliDayState(HoliDayActivity_Enum.MelverixDan, false);
            SendNotification("rWishHolidayClose");
        }

        /// <summary>
        /// Only caches the wish update; no notification is sent.
        /// </summary>
        private void rupdateInfoActivityJCWish(rpc.Context cont, ActivityWishUpdete msg)
        {
            HoliDayActivityManager.getInstance().ActivityWishUpdete = msg;
        }
        //新开服冰雪活动

        public void ScommitYetiItem(ActivityCommitYetiItemList data)
        {
            // The caller builds the item list message, which is sent unchanged.
            C2UActivity.commitYetiItem_async(data, 10);
        }

        /// <summary>
        /// On success shows the awarded items; failures are silent.
        /// </summary>
        private void commitYetiItem_response(ActivityNiudanAward msg)
        {
            if (msg.code == 0)
            {
                FloprewardView.getInstance().SetData(msg.itemList.awardList);
            }

        }

        /// <summary>
        /// Wraps the gold amount in ActivityCommitYetiGold.
        /// </summary>
        public void ScommitYetiGold(int Count)
        {
            ActivityCommitYetiGold data = new ActivityCommitYetiGold(){count = Count};
            C2UActivity.commitYetiGold_async(data, 10);
        }

        private void commitYetiGold_response(ActivityNiudanAward msg)
        {
            if (msg.code == 0)
            {
                FloprewardView.getInstance().SetData(msg.itemList.awardList);
            }
        }


        /// <summary>
        /// Boxes the accumulated award index for getYetiAllAccAward.
        /// </summary>
        public void SgetYetiAllAccAward(int index)
        {
            Int data = new Int();
            data.val = index;
            C2UActivity.getYetiAllAccAward_async(data, 10);
        }

        private void getYetiAllAccAward_response(ActivityNiudanAward msg)
        {
            if (msg.code == 0)
            {
                FloprewardView.getInstance().SetData(msg.itemList.awardList);
            }

        }


        /// <summary>
        /// Stores the Yeti activity before opening the Snowman tab.
        /// </summary>
        private void updateStartActivityYeti(rpc.Context cont, ActivityYeti data)
        {
            SnowManManager.GetInstance().ActivityYetidata = data;
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Snowman, true);
        }


        /// <summary>
        /// Hides the Snowman tab; SnowManManager data is kept.
        /// </summary>
        private void updateAllCloseActivityYeti(rpc.Context cont)
        {
            HoliDayActivityManager.getInstance().SetHoliDayState(HoliDayActivity_Enum.Snowman, false);
        }

        /// <summary>
        /// Replaces the player's Yeti value object without notifying.
        /// </summary>
        private void updateActivityYetiValue(rpc.Context cont, ActivityYetiValue data)
        {
            SnowManManager.GetInstance().ActivityYetiValue = data;
        }

        /// <summary>
        /// Requires ActivityYetidata from a start push; updates the server-wide total, notifies and
        /// refreshes red points.
        /// </summary>
        private void updataYetiTotalCount(rpc.Context cont, Int data)
        {
            SnowManManager.GetInstance().ActivityYetidata.totalCount = data.val;
            SendNotification("updataYetiTotalCount");
            HoliDayActivityManager.getInstance().UpdateAllRedPoint();
        }

        /// <summary>
        /// Both personal and server-wide award state pushes are applied through UpdataallstateList.
        /// </summary>
        private void updataYetiAllAccAwardState(rpc.Context cont, ActivityYetiAllAccAwardState data)
        {
            SnowManManager.GetInstance().UpdataallstateList(data);
            SendNotification("updataYetiAllAccAwardState");
        }

        /// <summary>
        /// Requires ActivityYetiValue from updateActivityYetiValue; only the personal count is
        /// replaced.
        /// </summary>
        private void updataYetiPersonalCount(rpc.Context cont, ActivityYetiPersonalCount data)
        {
            SnowManManager.GetInstance().ActivityYetiValue.personalCount = data;
            SendNotification("updataYetiPersonalCount");
        }


    }

}
