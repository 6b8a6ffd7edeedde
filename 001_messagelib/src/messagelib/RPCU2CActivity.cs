/*
 * Receives activity notifications addressed to the identity "U2CActivity" and passes each one to a
 * public delegate that client code assigns. The constructor sets identity and netNumber. It then
 * calls insert with indices 0 through 144, pairing each index with one private __ method wrapped
 * in a RemoteHandler. Each of those methods takes a Context and a ByteArray. Unless its name
 * contains Close, it decodes the bytes with Protocol.parseFromArray under a fixed type name and
 * casts the result; Close handlers ignore the buffer. It then passes the Context and any decoded
 * message to its delegate field, or calls ObjectMgr.trace when that field is null. Every handler
 * returns 0 on both paths, so the return value never shows whether a listener existed.
 */
using System;
using rpc;
using msg;

namespace idlrpc
{
    /// <summary>
    /// Derives from RpcObject. Its own state is only the public delegate fields below; identity and
    /// netNumber are not declared here, so they come from the base class and are filled in by the
    /// constructor.
    /// </summary>
    public class RPCU2CActivity : RpcObject
    {
        /// <summary>
        /// Copied into identity by the constructor. As a const it is compiled into any code that
        /// reads it, so a changed value only reaches other assemblies when they are rebuilt.
        /// </summary>
        public const String __identity= "U2CActivity";
        /// <summary>
        /// Each delegate type is followed by a field of the same name without the Handler suffix,
        /// and that field is what a private __ method invokes. Fields start null, and a null field
        /// only produces a trace line. Because these are public multicast delegate fields, += adds
        /// a listener next to existing ones, while = drops all earlier listeners for that event.
        /// </summary>
        public delegate void updateStartActivityRechargeHandler(Context cont, ActivityRecharge msg);
        public updateStartActivityRechargeHandler updateStartActivityRecharge = null;
        /// <summary>
        /// Close events decode nothing, so their delegate types take the Context alone and the
        /// matching __ method never reads its buffer.
        /// </summary>
        public delegate void updateCloseActivityRechargeHandler(Context cont);
        public updateCloseActivityRechargeHandler updateCloseActivityRecharge = null;
        public delegate void updateAllStartActivityRechargeHandler(Context cont, ActivityRecharge msg);
        public updateAllStartActivityRechargeHandler updateAllStartActivityRecharge = null;
        public delegate void updateAllCloseActivityRechargeHandler(Context cont);
        public updateAllCloseActivityRechargeHandler updateAllCloseActivityRecharge = null;
        /// <summary>
        /// Award events carry a separate Value type rather than the activity type used by the start
        /// events of the same group.
        /// </summary>
        public delegate void updateAwardActivityRechargeHandler(Context cont, ActivityRechargeValue msg);
        public updateAwardActivityRechargeHandler updateAwardActivityRecharge = null;
        /// <summary>
        /// The T variant reuses ActivityRecharge for its start events, but its award event below
        /// uses its own ActivityRechargeTValue type.
        /// </summary>
        public delegate void updateStartActivityRechargeTHandler(Context cont, ActivityRecharge msg);
        public updateStartActivityRechargeTHandler updateStartActivityRechargeT = null;
        public delegate void updateCloseActivityRechargeTHandler(Context cont);
        public updateCloseActivityRechargeTHandler updateCloseActivityRechargeT = null;
        public delegate void updateAllStartActivityRechargeTHandler(Context cont, ActivityRecharge msg);
        public updateAllStartActivityRechargeTHandler updateAllStartActivityRechargeT = null;
        public delegate void updateAllCloseActivityRechargeTHandler(Context cont);
        public updateAllCloseActivityRechargeTHandler updateAllCloseActivityRechargeT = null;
        public delegate void updateAwardActivityRechargeTHandler(Context cont, ActivityRechargeTValue msg);
        public updateAwardActivityRechargeTHandler updateAwardActivityRechargeT = null;
        /// <summary>
        /// The F variant differs from the two groups above: both its start payload and its award
        /// payload are their own types.
        /// </summary>
        public delegate void updateStartActivityRechargeFHandler(Context cont, ActivityRechargeF msg);
        public updateStartActivityRechargeFHandler updateStartActivityRechargeF = null;
        public delegate void updateCloseActivityRechargeFHandler(Context cont);
        public updateCloseActivityRechargeFHandler updateCloseActivityRechargeF = null;
        public delegate void updateAllStartActivityRechargeFHandler(Context cont, ActivityRechargeF msg);
        public updateAllStartActivityRechargeFHandler updateAllStartActivityRechargeF = null;
        public delegate void updateAllCloseActivityRechargeFHandler(Context cont);
        public updateAllCloseActivityRechargeFHandler updateAllCloseActivityRechargeF = null;
        public delegate void updateAwardActivityRechargeFHandler(Context cont, ActivityRechargeFValue msg);
        public updateAwardActivityRechargeFHandler updateAwardActivityRechargeF = null;
        public delegate void updateStartActivityYungouHandler(Context cont, ActivityYungou msg);
        public updateStartActivityYungouHandler updateStartActivityYungou = null;
        public delegate void updateCloseActivityYungouHandler(Context cont);
        public updateCloseActivityYungouHandler updateCloseActivityYungou = null;
        public delegate void updateAllStartActivityYungouHandler(Context cont, ActivityYungou msg);
        public updateAllStartActivityYungouHandler updateAllStartActivityYungou = null;
        public delegate void updateAllCloseActivityYungouHandler(Context cont);
        public updateAllCloseActivityYungouHandler updateAllCloseActivityYungou = null;
        public delegate void updateAwardActivityYungouHandler(Context cont, ActivityYungouValue msg);
        public updateAwardActivityYungouHandler updateAwardActivityYungou = null;
        /// <summary>
        /// Unlike the Recharge groups, Yungou, Jianbao, High, Cost and Egg each add an updateAll...
        /// event that carries the same type as the start events.
        /// </summary>
        public delegate void updateAllActivityYungouHandler(Context cont, ActivityYungou msg);
        public updateAllActivityYungouHandler updateAllActivityYungou = null;
        /// <summary>
        /// A bare Int payload is shared by several unrelated events, including this one, KFCB day,
        /// Fanpai lucky count, Niudan total, Lucky pool and Yeti total. The receiving field, chosen
        /// by index, tells them apart, not the payload type.
        /// </summary>
        public delegate void updateYungouBuyCountHandler(Context cont, Int msg);
        public updateYungouBuyCountHandler updateYungouBuyCount = null;
        public delegate void updateStartActivityJianbaoHandler(Context cont, ActivityJianbao msg);
        public updateStartActivityJianbaoHandler updateStartActivityJianbao = null;
        public delegate void updateCloseActivityJianbaoHandler(Context cont);
        public updateCloseActivityJianbaoHandler updateCloseActivityJianbao = null;
        public delegate void updateAllStartActivityJianbaoHandler(Context cont, ActivityJianbao msg);
        public updateAllStartActivityJianbaoHandler updateAllStartActivityJianbao = null;
        public delegate void updateAllCloseActivityJianbaoHandler(Context cont);
        public updateAllCloseActivityJianbaoHandler updateAllCloseActivityJianbao = null;
        public delegate void updateAwardActivityJianbaoHandler(Context cont, ActivityJianbaoValue msg);
        public updateAwardActivityJianbaoHandler updateAwardActivityJianbao = null;
        public delegate void updateAllActivityJianbaoHandler(Context cont, ActivityJianbao msg);
        public updateAllActivityJianbaoHandler updateAllActivityJianbao = null;
        public delegate void updateStartActivityHighHandler(Context cont, ActivityHigh msg);
        public updateStartActivityHighHandler updateStartActivityHigh = null;
        public delegate void updateCloseActivityHighHandler(Context cont);
        public updateCloseActivityHighHandler updateCloseActivityHigh = null;
        public delegate void updateAllStartActivityHighHandler(Context cont, ActivityHigh msg);
        public updateAllStartActivityHighHandler updateAllStartActivityHigh = null;
        public delegate void updateAllCloseActivityHighHandler(Context cont);
        public updateAllCloseActivityHighHandler updateAllCloseActivityHigh = null;
        public delegate void updateAwardActivityHighHandler(Context cont, ActivityHighValue msg);
        public updateAwardActivityHighHandler updateAwardActivityHigh = null;
        public delegate void updateAllActivityHighHandler(Context cont, ActivityHigh msg);
        public updateAllActivityHighHandler updateAllActivityHigh = null;
        /// <summary>
        /// The Yanhua group has start and close events only; no award or value delegate exists for
        /// it.
        /// </summary>
        public delegate void updateStartActivityYanhuaHandler(Context cont, ActivityYanhua msg);
        public updateStartActivityYanhuaHandler updateStartActivityYanhua = null;
        public delegate void updateCloseActivityYanhuaHandler(Context cont);
        public updateCloseActivityYanhuaHandler updateCloseActivityYanhua = null;
        public delegate void updateAllStartActivityYanhuaHandler(Context cont, ActivityYanhua msg);
        public updateAllStartActivityYanhuaHandler updateAllStartActivityYanhua = null;
        public delegate void updateAllCloseActivityYanhuaHandler(Context cont);
        public updateAllCloseActivityYanhuaHandler updateAllCloseActivityYanhua = null;
        public delegate void updateStartActivityCostHandler(Context cont, ActivityCost msg);
        public updateStartActivityCostHandler updateStartActivityCost = null;
        public delegate void updateCloseActivityCostHandler(Context cont);
        public updateCloseActivityCostHandler updateCloseActivityCost = null;
        public delegate void updateAllStartActivityCostHandler(Context cont, ActivityCost msg);
        public updateAllStartActivityCostHandler updateAllStartActivityCost = null;
        public delegate void updateAllCloseActivityCostHandler(Context cont);
        public updateAllCloseActivityCostHandler updateAllCloseActivityCost = null;
        public delegate void updateAwardActivityCostHandler(Context cont, ActivityCostValue msg);
        public updateAwardActivityCostHandler updateAwardActivityCost = null;
        public delegate void updateAllActivityCostHandler(Context cont, ActivityCost msg);
        public updateAllActivityCostHandler updateAllActivityCost = null;
        public delegate void updateStartActivityEggHandler(Context cont, ActivityEgg msg);
        public updateStartActivityEggHandler updateStartActivityEgg = null;
        public delegate void updateCloseActivityEggHandler(Context cont);
        public updateCloseActivityEggHandler updateCloseActivityEgg = null;
        public delegate void updateAllStartActivityEggHandler(Context cont, ActivityEgg msg);
        public updateAllStartActivityEggHandler updateAllStartActivityEgg = null;
        public delegate void updateAllCloseActivityEggHandler(Context cont);
        public updateAllCloseActivityEggHandler updateAllCloseActivityEgg = null;
        public delegate void updateAwardActivityEggHandler(Context cont, ActivityEggValue msg);
        public updateAwardActivityEggHandler updateAwardActivityEgg = null;
        public delegate void updateAllActivityEggHandler(Context cont, ActivityEgg msg);
        public updateAllActivityEggHandler updateAllActivityEgg = null;
        /// <summary>
        /// This Egg event carries a TopPrizeList rather than an Egg type, so a listener cannot
        /// reuse the other Egg handlers' signature.
        /// </summary>
        public delegate void updateEggTopPrizeHandler(Context cont, TopPrizeList msg);
        public updateEggTopPrizeHandler updateEggTopPrize = null;
        /// <summary>
        /// From KFCB onward several groups, KFCB among them, have only an AllClose event and no
        /// single Close event.
        /// </summary>
        public delegate void updateStartActivityKFCBHandler(Context cont, ActivityKFCB msg);
        public updateStartActivityKFCBHandler updateStartActivityKFCB = null;
        public delegate void updateAllStartActivityKFCBHandler(Context cont, ActivityKFCB msg);
        public updateAllStartActivityKFCBHandler updateAllStartActivityKFCB = null;
        public delegate void updateAllCloseActivityKFCBHandler(Context cont);
        public updateAllCloseActivityKFCBHandler updateAllCloseActivityKFCB = null;
        public delegate void updateKFCBAllServerCountHandler(Context cont, ActivityKFCBAllServerCount msg);
        public updateKFCBAllServerCountHandler updateKFCBAllServerCount = null;
        /// <summary>
        /// Although the name lacks the KFCB prefix, its payload is ActivityKFCBValue and its index,
        /// 55, lies inside the KFCB run of 51 to 57.
        /// </summary>
        public delegate void updateBuyRecordHandler(Context cont, ActivityKFCBValue msg);
        public updateBuyRecordHandler updateBuyRecord = null;
        public delegate void updateKFCBBuyRecordHandler(Context cont, ActivityKFCBRecord msg);
        public updateKFCBBuyRecordHandler updateKFCBBuyRecord = null;
        public delegate void updateKFCBDayHandler(Context cont, Int msg);
        public updateKFCBDayHandler updateKFCBDay = null;
        public delegate void updateStartActivityFanpaiHandler(Context cont, ActivityFanpai msg);
        public updateStartActivityFanpaiHandler updateStartActivityFanpai = null;
        public delegate void updateAllStartActivityFanpaiHandler(Context cont, ActivityFanpai msg);
        public updateAllStartActivityFanpaiHandler updateAllStartActivityFanpai = null;
        public delegate void updateAllCloseActivityFanpaiHandler(Context cont);
        public updateAllCloseActivityFanpaiHandler updateAllCloseActivityFanpai = null;
        public delegate void updateFanpaiValueHandler(Context cont, ActivityPaiValue msg);
        public updateFanpaiValueHandler updateFanpaiValue = null;
        public delegate void updateFanpaiLuckyCountHandler(Context cont, Int msg);
        public updateFanpaiLuckyCountHandler updateFanpaiLuckyCount = null;
        public delegate void updateFanpaiAllValueHandler(Context cont, ActivityFanpaiValue msg);
        public updateFanpaiAllValueHandler updateFanpaiAllValue = null;
        public delegate void updateStartActivityNiudanHandler(Context cont, ActivityNiudan msg);
        public updateStartActivityNiudanHandler updateStartActivityNiudan = null;
        public delegate void updateAllStartActivityNiudanHandler(Context cont, ActivityNiudan msg);
        public updateAllStartActivityNiudanHandler updateAllStartActivityNiudan = null;
        public delegate void updateAllCloseActivityNiudanHandler(Context cont);
        public updateAllCloseActivityNiudanHandler updateAllCloseActivityNiudan = null;
        public delegate void updateNiudanValueHandler(Context cont, ActivityNiudanValue msg);
        public updateNiudanValueHandler updateNiudanValue = null;
        public delegate void updateNiudanTotalHandler(Context cont, Int msg);
        public updateNiudanTotalHandler updateNiudanTotal = null;
        public delegate void addNiudanRecordHandler(Context cont, ActivityNiudanRecord msg);
        public addNiudanRecordHandler addNiudanRecord = null;
        public delegate void updateStartActivityJuhuasuanHandler(Context cont, ActivityJuhuasuan msg);
        public updateStartActivityJuhuasuanHandler updateStartActivityJuhuasuan = null;
        public delegate void updateAllStartActivityJuhuasuanHandler(Context cont, ActivityJuhuasuan msg);
        public updateAllStartActivityJuhuasuanHandler updateAllStartActivityJuhuasuan = null;
        public delegate void updateAllCloseActivityJuhuasuanHandler(Context cont);
        public updateAllCloseActivityJuhuasuanHandler updateAllCloseActivityJuhuasuan = null;
        public delegate void updateJuhuasuanValueHandler(Context cont, ActivityJhsValue msg);
        public updateJuhuasuanValueHandler updateJuhuasuanValue = null;
        /// <summary>
        /// The small and big gift-back delegates both receive ActivityGiftPackkState, so one method
        /// can serve both if it need not know which one fired.
        /// </summary>
        public delegate void updateJuhuasuanSmallGiftBackHandler(Context cont, ActivityGiftPackkState msg);
        public updateJuhuasuanSmallGiftBackHandler updateJuhuasuanSmallGiftBack = null;
        public delegate void updateJuhuasuanBigGiftBackHandler(Context cont, ActivityGiftPackkState msg);
        public updateJuhuasuanBigGiftBackHandler updateJuhuasuanBigGiftBack = null;
        public delegate void updateStartActivityLuckyHandler(Context cont, ActivityLucky msg);
        public updateStartActivityLuckyHandler updateStartActivityLucky = null;
        public delegate void updateAllStartActivityLuckyHandler(Context cont, ActivityLucky msg);
        public updateAllStartActivityLuckyHandler updateAllStartActivityLucky = null;
        public delegate void updateAllCloseActivityLuckyHandler(Context cont);
        public updateAllCloseActivityLuckyHandler updateAllCloseActivityLucky = null;
        public delegate void updateLuckyValueHandler(Context cont, ActivityLuckyValue msg);
        public updateLuckyValueHandler updateLuckyValue = null;
        public delegate void updateLuckyPoolGoldcountHandler(Context cont, Int msg);
        public updateLuckyPoolGoldcountHandler updateLuckyPoolGoldcount = null;
        public delegate void addLuckyRecordHandler(Context cont, LuckyRecord msg);
        public addLuckyRecordHandler addLuckyRecord = null;
        public delegate void updateStartActivityGrownDoubleHandler(Context cont, ActivityGrownDouble msg);
        public updateStartActivityGrownDoubleHandler updateStartActivityGrownDouble = null;
        public delegate void updateAllStartActivityGrownDoubleHandler(Context cont, ActivityGrownDouble msg);
        public updateAllStartActivityGrownDoubleHandler updateAllStartActivityGrownDouble = null;
        public delegate void updateAllCloseActivityGrownDoubleHandler(Context cont);
        public updateAllCloseActivityGrownDoubleHandler updateAllCloseActivityGrownDouble = null;
        public delegate void updateSingleGrownDoubleHandler(Context cont, ActivityGDCommon msg);
        public updateSingleGrownDoubleHandler updateSingleGrownDouble = null;
        public delegate void updateActivitySlotmachinesHandler(Context cont, ActivitySlotmachines msg);
        public updateActivitySlotmachinesHandler updateActivitySlotmachines = null;
        public delegate void updateAllStartActivitySlotmachinesHandler(Context cont, ActivitySlotmachines msg);
        public updateAllStartActivitySlotmachinesHandler updateAllStartActivitySlotmachines = null;
        public delegate void updateAllCloseActivitySlotmachinesHandler(Context cont);
        public updateAllCloseActivitySlotmachinesHandler updateAllCloseActivitySlotmachines = null;
        public delegate void updateActivitySlotmachinesValueHandler(Context cont, ActivitySlotmachinesValue msg);
        public updateActivitySlotmachinesValueHandler updateActivitySlotmachinesValue = null;
        /// <summary>
        /// Both this single-activity delegate and the AllStart one below take ActivityJCWishInfo;
        /// the info update that follows uses a different type.
        /// </summary>
        public delegate void updateupdateActivityJCWishHandler(Context cont, ActivityJCWishInfo msg);
        public updateupdateActivityJCWishHandler updateupdateActivityJCWish = null;
        public delegate void updateAllCloseActivityJCWishHandler(Context cont);
        public updateAllCloseActivityJCWishHandler updateAllCloseActivityJCWish = null;
        public delegate void updateAllStartActivityJCWishHandler(Context cont, ActivityJCWishInfo msg);
        public updateAllStartActivityJCWishHandler updateAllStartActivityJCWish = null;
        public delegate void updateInfoActivityJCWishHandler(Context cont, ActivityWishUpdete msg);
        public updateInfoActivityJCWishHandler updateInfoActivityJCWish = null;
        public delegate void updateStartActivityLuckBoxHandler(Context cont, ActivityLuckBoxInfo msg);
        public updateStartActivityLuckBoxHandler updateStartActivityLuckBox = null;
        public delegate void updateCloseActivityLuckBoxHandler(Context cont);
        public updateCloseActivityLuckBoxHandler updateCloseActivityLuckBox = null;
        /// <summary>
        /// The LuckBox, PayReturn and Comsume groups have a single Close event and no AllClose
        /// event, the reverse of the groups around them.
        /// </summary>
        public delegate void updateAllAvtivityLuckBoxHandler(Context cont, ActivityLuckBoxInfo msg);
        public updateAllAvtivityLuckBoxHandler updateAllAvtivityLuckBox = null;
        public delegate void updateAllAvtivityLuckBoxDateHandler(Context cont, ActivityLuckBoxStr msg);
        public updateAllAvtivityLuckBoxDateHandler updateAllAvtivityLuckBoxDate = null;
        public delegate void updateActivityLuckBoxMainSelfHandler(Context cont, ActivityAddUpInfo msg);
        public updateActivityLuckBoxMainSelfHandler updateActivityLuckBoxMainSelf = null;
        public delegate void updateStartActivityPayReturnHandler(Context cont, ActivityPayInfo msg);
        public updateStartActivityPayReturnHandler updateStartActivityPayReturn = null;
        public delegate void updateCloseActivityPayReturnHandler(Context cont);
        public updateCloseActivityPayReturnHandler updateCloseActivityPayReturn = null;
        public delegate void updateAllAvtivityPayReturnHandler(Context cont, ActivityPayInfo msg);
        public updateAllAvtivityPayReturnHandler updateAllAvtivityPayReturn = null;
        public delegate void updateActivityPayReturnMainSelfHandler(Context cont, ActivityIndex msg);
        public updateActivityPayReturnMainSelfHandler updateActivityPayReturnMainSelf = null;
        public delegate void updateStartActivityComsumeHandler(Context cont, ActivityComsumeInfo msg);
        public updateStartActivityComsumeHandler updateStartActivityComsume = null;
        public delegate void updateCloseActivityComsumeHandler(Context cont);
        public updateCloseActivityComsumeHandler updateCloseActivityComsume = null;
        public delegate void updateAllAvtivityComsumeHandler(Context cont, ActivityComsumeInfo msg);
        public updateAllAvtivityComsumeHandler updateAllAvtivityComsume = null;
        public delegate void updateActivityComsumeHandler(Context cont, ActivityComsumeUpdate msg);
        public updateActivityComsumeHandler updateActivityComsume = null;
        public delegate void updateStartActivityYetiHandler(Context cont, ActivityYeti msg);
        public updateStartActivityYetiHandler updateStartActivityYeti = null;
        public delegate void updateAllStartActivityYetiHandler(Context cont, ActivityYeti msg);
        public updateAllStartActivityYetiHandler updateAllStartActivityYeti = null;
        public delegate void updateAllCloseActivityYetiHandler(Context cont);
        public updateAllCloseActivityYetiHandler updateAllCloseActivityYeti = null;
        public delegate void updateActivityYetiValueHandler(Context cont, ActivityYetiValue msg);
        public updateActivityYetiValueHandler updateActivityYetiValue = null;
        public delegate void updataYetiTotalCountHandler(Context cont, Int msg);
        public updataYetiTotalCountHandler updataYetiTotalCount = null;
        /// <summary>
        /// The two Yeti award-state delegates share ActivityYetiAllAccAwardState, so the payload
        /// type cannot tell the personal event from the other.
        /// </summary>
        public delegate void updataYetiAllAccAwardStateHandler(Context cont, ActivityYetiAllAccAwardState msg);
        public updataYetiAllAccAwardStateHandler updataYetiAllAccAwardState = null;
        public delegate void updataYetiPersonalAllAccAwardStateHandler(Context cont, ActivityYetiAllAccAwardState msg);
        public updataYetiPersonalAllAccAwardStateHandler updataYetiPersonalAllAccAwardState = null;
        public delegate void updataYetiPersonalCountHandler(Context cont, ActivityYetiPersonalCount msg);
        public updataYetiPersonalCountHandler updataYetiPersonalCount = null;
        public delegate void updateStartActivityLoginDailyHandler(Context cont, ActivityLoginDaily msg);
        public updateStartActivityLoginDailyHandler updateStartActivityLoginDaily = null;
        public delegate void updateAllStartActivityLoginDailyHandler(Context cont, ActivityLoginDaily msg);
        public updateAllStartActivityLoginDailyHandler updateAllStartActivityLoginDaily = null;
        public delegate void updateAllCloseActivityLoginDailyHandler(Context cont);
        public updateAllCloseActivityLoginDailyHandler updateAllCloseActivityLoginDaily = null;
        public delegate void updateSingleLoginDailyHandler(Context cont, ActivityLoginCommon msg);
        public updateSingleLoginDailyHandler updateSingleLoginDaily = null;
        /// <summary>
        /// The Acc login group mirrors the one above with the same two payload types,
        /// ActivityLoginDaily and ActivityLoginCommon; only the index and the field differ.
        /// </summary>
        public delegate void updateStartActivityLoginDailyAccHandler(Context cont, ActivityLoginDaily msg);
        public updateStartActivityLoginDailyAccHandler updateStartActivityLoginDailyAcc = null;
        public delegate void updateAllStartActivityLoginDailyAccHandler(Context cont, ActivityLoginDaily msg);
        public updateAllStartActivityLoginDailyAccHandler updateAllStartActivityLoginDailyAcc = null;
        public delegate void updateAllCloseActivityLoginDailyAccHandler(Context cont);
        public updateAllCloseActivityLoginDailyAccHandler updateAllCloseActivityLoginDailyAcc = null;
        public delegate void updateSingleLoginDailyAccHandler(Context cont, ActivityLoginCommon msg);
        public updateSingleLoginDailyAccHandler updateSingleLoginDailyAcc = null;
        public delegate void updateStartActivityRechargeBHandler(Context cont, ActivityRechargeB msg);
        public updateStartActivityRechargeBHandler updateStartActivityRechargeB = null;
        public delegate void updateCloseActivityRechargeBHandler(Context cont);
        public updateCloseActivityRechargeBHandler updateCloseActivityRechargeB = null;
        public delegate void updateAllStartActivityRechargeBHandler(Context cont, ActivityRechargeB msg);
        public updateAllStartActivityRechargeBHandler updateAllStartActivityRechargeB = null;
        public delegate void updateAllCloseActivityRechargeBHandler(Context cont);
        public updateAllCloseActivityRechargeBHandler updateAllCloseActivityRechargeB = null;
        /// <summary>
        /// The B award reuses ActivityRechargeValue, the same type as the plain Recharge award at
        /// index 4.
        /// </summary>
        public delegate void updateAwardActivityRechargeBHandler(Context cont, ActivityRechargeValue msg);
        public updateAwardActivityRechargeBHandler updateAwardActivityRechargeB = null;
        public delegate void updateStartRechargeSelectHandler(Context cont, ActivityRechargeSelect msg);
        public updateStartRechargeSelectHandler updateStartRechargeSelect = null;
        public delegate void updateAllStartRechargeSelectHandler(Context cont, ActivityRechargeSelect msg);
        public updateAllStartRechargeSelectHandler updateAllStartRechargeSelect = null;
        public delegate void updateAllCloseRechargeSelectHandler(Context cont);
        public updateAllCloseRechargeSelectHandler updateAllCloseRechargeSelect = null;
        public delegate void updateRechargeSelectValueHandler(Context cont, ActivityRechargeSelectValue msg);
        public updateRechargeSelectValueHandler updateRechargeSelectValue = null;
        public delegate void updateStartCostGiftBagHandler(Context cont, ActivityCostGiftBag msg);
        public updateStartCostGiftBagHandler updateStartCostGiftBag = null;
        public delegate void updateAllStartCostGiftBagHandler(Context cont, ActivityCostGiftBag msg);
        public updateAllStartCostGiftBagHandler updateAllStartCostGiftBag = null;
        public delegate void updateAllCloseCostGiftBagHandler(Context cont);
        public updateAllCloseCostGiftBagHandler updateAllCloseCostGiftBag = null;
        public delegate void updateCostGiftBagValueHandler(Context cont, ActivityCostGiftBagValue msg);
        public updateCostGiftBagValueHandler updateCostGiftBagValue = null;
        public delegate void updateStartCostExchangeHandler(Context cont, ActivityCostExchange msg);
        public updateStartCostExchangeHandler updateStartCostExchange = null;
        public delegate void updateAllStartCostExchangeHandler(Context cont, ActivityCostExchange msg);
        public updateAllStartCostExchangeHandler updateAllStartCostExchange = null;
        public delegate void updateAllCloseCostExchangeHandler(Context cont);
        public updateAllCloseCostExchangeHandler updateAllCloseCostExchange = null;
        /// <summary>
        /// The value event here delivers ActivityCostExchange, the same type as the start events,
        /// not a separate value type.
        /// </summary>
        public delegate void updateCostExchangeValueHandler(Context cont, ActivityCostExchange msg);
        public updateCostExchangeValueHandler updateCostExchangeValue = null;
        public delegate void updateStartActivityLuckyPrizeHandler(Context cont, ActivityLuckyPrice msg);
        public updateStartActivityLuckyPrizeHandler updateStartActivityLuckyPrize = null;
        public delegate void updateAllStartActivityLuckyPrizeHandler(Context cont, ActivityLuckyPrice msg);
        public updateAllStartActivityLuckyPrizeHandler updateAllStartActivityLuckyPrize = null;
        public delegate void updateAllCloseActivityLuckyPrizeHandler(Context cont);
        public updateAllCloseActivityLuckyPrizeHandler updateAllCloseActivityLuckyPrize = null;
        /// <summary>
        /// The info delegate takes LuckyPriceVale and the record delegate takes LuckyPriceRecord,
        /// while the start events take ActivityLuckyPrice.
        /// </summary>
        public delegate void updateActivityLuckyPrizeInfoHandler(Context cont, LuckyPriceVale msg);
        public updateActivityLuckyPrizeInfoHandler updateActivityLuckyPrizeInfo = null;
        public delegate void addLuckyPrizeRecordHandler(Context cont, LuckyPriceRecord msg);
        public addLuckyPrizeRecordHandler addLuckyPrizeRecord = null;

        /// <summary>
        /// Fills in the handler entries only; it assigns no delegate fields. A fresh instance
        /// therefore writes a trace line for every event until client code sets the fields it
        /// needs.
        /// </summary>
        public RPCU2CActivity()
        {
            // Every instance reports the same identity, taken from the constant above.
            identity = __identity;
            // The result of NetInfo.NET_NUMBER_toStruct for the fixed arguments 23 and 1 is
            // stored, so every instance gets the same netNumber.
            netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
            // Every insert passes null as the first and third OperInfo arguments and a
            // RemoteHandler around one private method as the second. The indices run 0 to 144
            // without gaps, in the same order as the field declarations. Moving a line or changing
            // a number pairs an index with a different method.
            insert(0, new OperInfo(null, new RemoteHandler(__updateStartActivityRecharge), null));
            insert(1, new OperInfo(null, new RemoteHandler(__updateCloseActivityRecharge), null));
            insert(2, new OperInfo(null, new RemoteHandler(__updateAllStartActivityRecharge), null));
            insert(3, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityRecharge), null));
            insert(4, new OperInfo(null, new RemoteHandler(__updateAwardActivityRecharge), null));
            // Indices 5 to 9 repeat the shape of 0 to 4 for the T variant: start, close,
            // all-start, all-close, award.
            insert(5, new OperInfo(null, new RemoteHandler(__updateStartActivityRechargeT), null));
            insert(6, new OperInfo(null, new RemoteHandler(__updateCloseActivityRechargeT), null));
            insert(7, new OperInfo(null, new RemoteHandler(__updateAllStartActivityRechargeT), null));
            insert(8, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityRechargeT), null));
            insert(9, new OperInfo(null, new RemoteHandler(__updateAwardActivityRechargeT), null));
            insert(10, new OperInfo(null, new RemoteHandler(__updateStartActivityRechargeF), null));
            insert(11, new OperInfo(null, new RemoteHandler(__updateCloseActivityRechargeF), null));
            insert(12, new OperInfo(null, new RemoteHandler(__updateAllStartActivityRechargeF), null));
            insert(13, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityRechargeF), null));
            insert(14, new OperInfo(null, new RemoteHandler(__updateAwardActivityRechargeF), null));
            // Indices 15 to 21 are the Yungou run; 20 and 21 are the two extra events that the
            // Recharge groups do not have.
            insert(15, new OperInfo(null, new RemoteHandler(__updateStartActivityYungou), null));
            insert(16, new OperInfo(null, new RemoteHandler(__updateCloseActivityYungou), null));
            insert(17, new OperInfo(null, new RemoteHandler(__updateAllStartActivityYungou), null));
            insert(18, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityYungou), null));
            insert(19, new OperInfo(null, new RemoteHandler(__updateAwardActivityYungou), null));
            insert(20, new OperInfo(null, new RemoteHandler(__updateAllActivityYungou), null));
            insert(21, new OperInfo(null, new RemoteHandler(__updateYungouBuyCount), null));
            insert(22, new OperInfo(null, new RemoteHandler(__updateStartActivityJianbao), null));
            insert(23, new OperInfo(null, new RemoteHandler(__updateCloseActivityJianbao), null));
            insert(24, new OperInfo(null, new RemoteHandler(__updateAllStartActivityJianbao), null));
            insert(25, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityJianbao), null));
            insert(26, new OperInfo(null, new RemoteHandler(__updateAwardActivityJianbao), null));
            insert(27, new OperInfo(null, new RemoteHandler(__updateAllActivityJianbao), null));
            insert(28, new OperInfo(null, new RemoteHandler(__updateStartActivityHigh), null));
            insert(29, new OperInfo(null, new RemoteHandler(__updateCloseActivityHigh), null));
            insert(30, new OperInfo(null, new RemoteHandler(__updateAllStartActivityHigh), null));
            insert(31, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityHigh), null));
            insert(32, new OperInfo(null, new RemoteHandler(__updateAwardActivityHigh), null));
            insert(33, new OperInfo(null, new RemoteHandler(__updateAllActivityHigh), null));
            // The Yanhua run, 34 to 37, has only four entries, so the Cost run starts at 38.
            insert(34, new OperInfo(null, new RemoteHandler(__updateStartActivityYanhua), null));
            insert(35, new OperInfo(null, new RemoteHandler(__updateCloseActivityYanhua), null));
            insert(36, new OperInfo(null, new RemoteHandler(__updateAllStartActivityYanhua), null));
            insert(37, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityYanhua), null));
            insert(38, new OperInfo(null, new RemoteHandler(__updateStartActivityCost), null));
            insert(39, new OperInfo(null, new RemoteHandler(__updateCloseActivityCost), null));
            insert(40, new OperInfo(null, new RemoteHandler(__updateAllStartActivityCost), null));
            insert(41, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityCost), null));
            insert(42, new OperInfo(null, new RemoteHandler(__updateAwardActivityCost), null));
            insert(43, new OperInfo(null, new RemoteHandler(__updateAllActivityCost), null));
            insert(44, new OperInfo(null, new RemoteHandler(__updateStartActivityEgg), null));
            insert(45, new OperInfo(null, new RemoteHandler(__updateCloseActivityEgg), null));
            insert(46, new OperInfo(null, new RemoteHandler(__updateAllStartActivityEgg), null));
            insert(47, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityEgg), null));
            insert(48, new OperInfo(null, new RemoteHandler(__updateAwardActivityEgg), null));
            insert(49, new OperInfo(null, new RemoteHandler(__updateAllActivityEgg), null));
            insert(50, new OperInfo(null, new RemoteHandler(__updateEggTopPrize), null));
            // KFCB takes 51 to 57 with no single close entry; updateBuyRecord at 55 belongs to
            // this run.
            insert(51, new OperInfo(null, new RemoteHandler(__updateStartActivityKFCB), null));
            insert(52, new OperInfo(null, new RemoteHandler(__updateAllStartActivityKFCB), null));
            insert(53, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityKFCB), null));
            insert(54, new OperInfo(null, new RemoteHandler(__updateKFCBAllServerCount), null));
            insert(55, new OperInfo(null, new RemoteHandler(__updateBuyRecord), null));
            insert(56, new OperInfo(null, new RemoteHandler(__updateKFCBBuyRecord), null));
            insert(57, new OperInfo(null, new RemoteHandler(__updateKFCBDay), null));
            insert(58, new OperInfo(null, new RemoteHandler(__updateStartActivityFanpai), null));
            insert(59, new OperInfo(null, new RemoteHandler(__updateAllStartActivityFanpai), null));
            insert(60, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityFanpai), null));
            insert(61, new OperInfo(null, new RemoteHandler(__updateFanpaiValue), null));
            insert(62, new OperInfo(null, new RemoteHandler(__updateFanpaiLuckyCount), null));
            insert(63, new OperInfo(null, new RemoteHandler(__updateFanpaiAllValue), null));
            insert(64, new OperInfo(null, new RemoteHandler(__updateStartActivityNiudan), null));
            insert(65, new OperInfo(null, new RemoteHandler(__updateAllStartActivityNiudan), null));
            insert(66, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityNiudan), null));
            insert(67, new OperInfo(null, new RemoteHandler(__updateNiudanValue), null));
            insert(68, new OperInfo(null, new RemoteHandler(__updateNiudanTotal), null));
            insert(69, new OperInfo(null, new RemoteHandler(__addNiudanRecord), null));
            insert(70, new OperInfo(null, new RemoteHandler(__updateStartActivityJuhuasuan), null));
            insert(71, new OperInfo(null, new RemoteHandler(__updateAllStartActivityJuhuasuan), null));
            insert(72, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityJuhuasuan), null));
            insert(73, new OperInfo(null, new RemoteHandler(__updateJuhuasuanValue), null));
            insert(74, new OperInfo(null, new RemoteHandler(__updateJuhuasuanSmallGiftBack), null));
            insert(75, new OperInfo(null, new RemoteHandler(__updateJuhuasuanBigGiftBack), null));
            insert(76, new OperInfo(null, new RemoteHandler(__updateStartActivityLucky), null));
            insert(77, new OperInfo(null, new RemoteHandler(__updateAllStartActivityLucky), null));
            insert(78, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityLucky), null));
            insert(79, new OperInfo(null, new RemoteHandler(__updateLuckyValue), null));
            insert(80, new OperInfo(null, new RemoteHandler(__updateLuckyPoolGoldcount), null));
            insert(81, new OperInfo(null, new RemoteHandler(__addLuckyRecord), null));
            insert(82, new OperInfo(null, new RemoteHandler(__updateStartActivityGrownDouble), null));
            insert(83, new OperInfo(null, new RemoteHandler(__updateAllStartActivityGrownDouble), null));
            insert(84, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityGrownDouble), null));
            insert(85, new OperInfo(null, new RemoteHandler(__updateSingleGrownDouble), null));
            insert(86, new OperInfo(null, new RemoteHandler(__updateActivitySlotmachines), null));
            insert(87, new OperInfo(null, new RemoteHandler(__updateAllStartActivitySlotmachines), null));
            insert(88, new OperInfo(null, new RemoteHandler(__updateAllCloseActivitySlotmachines), null));
            insert(89, new OperInfo(null, new RemoteHandler(__updateActivitySlotmachinesValue), null));
            // Index 90 goes to the single JCWish update and index 92 to its AllStart event, with
            // AllClose in between at 91. This differs from the start, all-start, all-close order
            // of most groups.
            insert(90, new OperInfo(null, new RemoteHandler(__updateupdateActivityJCWish), null));
            insert(91, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityJCWish), null));
            insert(92, new OperInfo(null, new RemoteHandler(__updateAllStartActivityJCWish), null));
            insert(93, new OperInfo(null, new RemoteHandler(__updateInfoActivityJCWish), null));
            insert(94, new OperInfo(null, new RemoteHandler(__updateStartActivityLuckBox), null));
            insert(95, new OperInfo(null, new RemoteHandler(__updateCloseActivityLuckBox), null));
            insert(96, new OperInfo(null, new RemoteHandler(__updateAllAvtivityLuckBox), null));
            insert(97, new OperInfo(null, new RemoteHandler(__updateAllAvtivityLuckBoxDate), null));
            insert(98, new OperInfo(null, new RemoteHandler(__updateActivityLuckBoxMainSelf), null));
            insert(99, new OperInfo(null, new RemoteHandler(__updateStartActivityPayReturn), null));
            insert(100, new OperInfo(null, new RemoteHandler(__updateCloseActivityPayReturn), null));
            insert(101, new OperInfo(null, new RemoteHandler(__updateAllAvtivityPayReturn), null));
            insert(102, new OperInfo(null, new RemoteHandler(__updateActivityPayReturnMainSelf), null));
            insert(103, new OperInfo(null, new RemoteHandler(__updateStartActivityComsume), null));
            insert(104, new OperInfo(null, new RemoteHandler(__updateCloseActivityComsume), null));
            insert(105, new OperInfo(null, new RemoteHandler(__updateAllAvtivityComsume), null));
            insert(106, new OperInfo(null, new RemoteHandler(__updateActivityComsume), null));
            insert(107, new OperInfo(null, new RemoteHandler(__updateStartActivityYeti), null));
            insert(108, new OperInfo(null, new RemoteHandler(__updateAllStartActivityYeti), null));
            insert(109, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityYeti), null));
            insert(110, new OperInfo(null, new RemoteHandler(__updateActivityYetiValue), null));
            insert(111, new OperInfo(null, new RemoteHandler(__updataYetiTotalCount), null));
            insert(112, new OperInfo(null, new RemoteHandler(__updataYetiAllAccAwardState), null));
            insert(113, new OperInfo(null, new RemoteHandler(__updataYetiPersonalAllAccAwardState), null));
            insert(114, new OperInfo(null, new RemoteHandler(__updataYetiPersonalCount), null));
            insert(115, new OperInfo(null, new RemoteHandler(__updateStartActivityLoginDaily), null));
            insert(116, new OperInfo(null, new RemoteHandler(__updateAllStartActivityLoginDaily), null));
            insert(117, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityLoginDaily), null));
            insert(118, new OperInfo(null, new RemoteHandler(__updateSingleLoginDaily), null));
            insert(119, new OperInfo(null, new RemoteHandler(__updateStartActivityLoginDailyAcc), null));
            insert(120, new OperInfo(null, new RemoteHandler(__updateAllStartActivityLoginDailyAcc), null));
            insert(121, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityLoginDailyAcc), null));
            insert(122, new OperInfo(null, new RemoteHandler(__updateSingleLoginDailyAcc), null));
            // Indices 123 to 127 repeat the Recharge shape for the B variant, ending with its
            // award entry.
            insert(123, new OperInfo(null, new RemoteHandler(__updateStartActivityRechargeB), null));
            insert(124, new OperInfo(null, new RemoteHandler(__updateCloseActivityRechargeB), null));
            insert(125, new OperInfo(null, new RemoteHandler(__updateAllStartActivityRechargeB), null));
            insert(126, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityRechargeB), null));
            insert(127, new OperInfo(null, new RemoteHandler(__updateAwardActivityRechargeB), null));
            insert(128, new OperInfo(null, new RemoteHandler(__updateStartRechargeSelect), null));
            insert(129, new OperInfo(null, new RemoteHandler(__updateAllStartRechargeSelect), null));
            insert(130, new OperInfo(null, new RemoteHandler(__updateAllCloseRechargeSelect), null));
            insert(131, new OperInfo(null, new RemoteHandler(__updateRechargeSelectValue), null));
            insert(132, new OperInfo(null, new RemoteHandler(__updateStartCostGiftBag), null));
            insert(133, new OperInfo(null, new RemoteHandler(__updateAllStartCostGiftBag), null));
            insert(134, new OperInfo(null, new RemoteHandler(__updateAllCloseCostGiftBag), null));
            insert(135, new OperInfo(null, new RemoteHandler(__updateCostGiftBagValue), null));
            insert(136, new OperInfo(null, new RemoteHandler(__updateStartCostExchange), null));
            insert(137, new OperInfo(null, new RemoteHandler(__updateAllStartCostExchange), null));
            insert(138, new OperInfo(null, new RemoteHandler(__updateAllCloseCostExchange), null));
            insert(139, new OperInfo(null, new RemoteHandler(__updateCostExchangeValue), null));
            insert(140, new OperInfo(null, new RemoteHandler(__updateStartActivityLuckyPrize), null));
            insert(141, new OperInfo(null, new RemoteHandler(__updateAllStartActivityLuckyPrize), null));
            insert(142, new OperInfo(null, new RemoteHandler(__updateAllCloseActivityLuckyPrize), null));
            insert(143, new OperInfo(null, new RemoteHandler(__updateActivityLuckyPrizeInfo), null));
            // Index 144 is the highest in use and belongs to the last private method in the class.
            insert(144, new OperInfo(null, new RemoteHandler(__addLuckyPrizeRecord), null));
        }
        /// <summary>
        /// Index 0. It decodes buf as ActivityRecharge and passes it with the Context to
        /// updateStartActivityRecharge; if that field is null it only writes a trace line. The
        /// private methods that follow use this same shape and differ only in the type name, the
        /// field and whether a payload exists.
        /// </summary>
        private int __updateStartActivityRecharge(Context cont, ByteArray buf)
        {
            // The string passed to parseFromArray has to name the type used in the cast. If the
            // returned object is of another type, the explicit cast throws InvalidCastException.
            // No exception from decoding or from the delegate is caught here.
            ActivityRecharge msg = (ActivityRecharge)Protocol.parseFromArray("ActivityRecharge", buf);
            // Decoding above has already run by the time the field is tested, so the buffer is
            // read whether or not a listener exists.
            if (null != updateStartActivityRecharge)
            {
                updateStartActivityRecharge(cont, msg);
            }
            else
            {
                // The trace text names the field, which is the only clue in the log when an event
                // arrives with no listener assigned.
                ObjectMgr.trace("function updateStartActivityRecharge must override!");
            }
            // Returns 0 on both paths, so the caller cannot tell a handled event from an unhandled
            // one.
            return 0;
        }
        /// <summary>
        /// Index 1. The buffer is never read; updateCloseActivityRecharge gets only the Context.
        /// When the field is null the call is still treated as finished and returns 0.
        /// </summary>
        private int __updateCloseActivityRecharge(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityRecharge)
            {
                updateCloseActivityRecharge(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityRecharge must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 2. Decodes the same ActivityRecharge type as index 0 but passes it to
        /// updateAllStartActivityRecharge. A listener that needs both start events must be assigned
        /// to both fields.
        /// </summary>
        private int __updateAllStartActivityRecharge(Context cont, ByteArray buf)
        {
            ActivityRecharge msg = (ActivityRecharge)Protocol.parseFromArray("ActivityRecharge", buf);
            if (null != updateAllStartActivityRecharge)
            {
                updateAllStartActivityRecharge(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityRecharge must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 3. The buffer is ignored, and updateAllCloseActivityRecharge receives the Context
        /// alone, or a trace line is written if it is unassigned.
        /// </summary>
        private int __updateAllCloseActivityRecharge(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityRecharge)
            {
                updateAllCloseActivityRecharge(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityRecharge must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 4. Decodes ActivityRechargeValue for updateAwardActivityRecharge. Index 127
        /// decodes the same type for the B variant, so only the field reached separates the two
        /// awards.
        /// </summary>
        private int __updateAwardActivityRecharge(Context cont, ByteArray buf)
        {
            ActivityRechargeValue msg = (ActivityRechargeValue)Protocol.parseFromArray("ActivityRechargeValue", buf);
            if (null != updateAwardActivityRecharge)
            {
                updateAwardActivityRecharge(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityRecharge must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 5. Decodes ActivityRecharge, the same type as indices 0 and 2, and passes it to
        /// updateStartActivityRechargeT; a null field only produces a trace.
        /// </summary>
        private int __updateStartActivityRechargeT(Context cont, ByteArray buf)
        {
            ActivityRecharge msg = (ActivityRecharge)Protocol.parseFromArray("ActivityRecharge", buf);
            if (null != updateStartActivityRechargeT)
            {
                updateStartActivityRechargeT(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityRechargeT must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 6. Takes no payload; updateCloseActivityRechargeT is invoked with the Context, and
        /// the unread buffer is left as received.
        /// </summary>
        private int __updateCloseActivityRechargeT(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityRechargeT)
            {
                updateCloseActivityRechargeT(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityRechargeT must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 7. Decodes ActivityRecharge again, this time for updateAllStartActivityRechargeT,
        /// so a handler written for index 2 fits this field's signature too.
        /// </summary>
        private int __updateAllStartActivityRechargeT(Context cont, ByteArray buf)
        {
            ActivityRecharge msg = (ActivityRecharge)Protocol.parseFromArray("ActivityRecharge", buf);
            if (null != updateAllStartActivityRechargeT)
            {
                updateAllStartActivityRechargeT(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityRechargeT must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 8. Forwards only the Context to updateAllCloseActivityRechargeT, or traces when
        /// nothing is assigned.
        /// </summary>
        private int __updateAllCloseActivityRechargeT(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityRechargeT)
            {
                updateAllCloseActivityRechargeT(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityRechargeT must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 9. Decodes ActivityRechargeTValue, the one T-specific payload, and hands it to
        /// updateAwardActivityRechargeT.
        /// </summary>
        private int __updateAwardActivityRechargeT(Context cont, ByteArray buf)
        {
            // Unlike the T start events, this award decodes its own ActivityRechargeTValue type
            // rather than the ActivityRechargeValue used at index 4.
            ActivityRechargeTValue msg = (ActivityRechargeTValue)Protocol.parseFromArray("ActivityRechargeTValue", buf);
            if (null != updateAwardActivityRechargeT)
            {
                updateAwardActivityRechargeT(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityRechargeT must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 10. Decodes ActivityRechargeF for updateStartActivityRechargeF; this F start
        /// payload is not shared with the plain or T groups.
        /// </summary>
        private int __updateStartActivityRechargeF(Context cont, ByteArray buf)
        {
            ActivityRechargeF msg = (ActivityRechargeF)Protocol.parseFromArray("ActivityRechargeF", buf);
            if (null != updateStartActivityRechargeF)
            {
                updateStartActivityRechargeF(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityRechargeF must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 11. Passes only the Context to updateCloseActivityRechargeF; a null field leads to
        /// a trace line and a return of 0.
        /// </summary>
        private int __updateCloseActivityRechargeF(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityRechargeF)
            {
                updateCloseActivityRechargeF(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityRechargeF must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 12. Decodes ActivityRechargeF and delivers it to updateAllStartActivityRechargeF,
        /// the same type as index 10.
        /// </summary>
        private int __updateAllStartActivityRechargeF(Context cont, ByteArray buf)
        {
            ActivityRechargeF msg = (ActivityRechargeF)Protocol.parseFromArray("ActivityRechargeF", buf);
            if (null != updateAllStartActivityRechargeF)
            {
                updateAllStartActivityRechargeF(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityRechargeF must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 13. No decoding; updateAllCloseActivityRechargeF receives the Context if assigned.
        /// </summary>
        private int __updateAllCloseActivityRechargeF(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityRechargeF)
            {
                updateAllCloseActivityRechargeF(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityRechargeF must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 14. Decodes ActivityRechargeFValue and calls updateAwardActivityRechargeF with it;
        /// otherwise it traces.
        /// </summary>
        private int __updateAwardActivityRechargeF(Context cont, ByteArray buf)
        {
            ActivityRechargeFValue msg = (ActivityRechargeFValue)Protocol.parseFromArray("ActivityRechargeFValue", buf);
            if (null != updateAwardActivityRechargeF)
            {
                updateAwardActivityRechargeF(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityRechargeF must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 15. Decodes ActivityYungou for updateStartActivityYungou. The same type also feeds
        /// indices 17 and 20.
        /// </summary>
        private int __updateStartActivityYungou(Context cont, ByteArray buf)
        {
            ActivityYungou msg = (ActivityYungou)Protocol.parseFromArray("ActivityYungou", buf);
            if (null != updateStartActivityYungou)
            {
                updateStartActivityYungou(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityYungou must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 16. Takes only the Context into updateCloseActivityYungou and ignores buf.
        /// </summary>
        private int __updateCloseActivityYungou(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityYungou)
            {
                updateCloseActivityYungou(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityYungou must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 17. Decodes ActivityYungou and passes it to updateAllStartActivityYungou; a
        /// missing listener is reported through the trace.
        /// </summary>
        private int __updateAllStartActivityYungou(Context cont, ByteArray buf)
        {
            ActivityYungou msg = (ActivityYungou)Protocol.parseFromArray("ActivityYungou", buf);
            if (null != updateAllStartActivityYungou)
            {
                updateAllStartActivityYungou(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityYungou must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 18. The buffer is unused, and updateAllCloseActivityYungou gets the Context.
        /// </summary>
        private int __updateAllCloseActivityYungou(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityYungou)
            {
                updateAllCloseActivityYungou(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityYungou must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 19. Decodes ActivityYungouValue for updateAwardActivityYungou, the Yungou
        /// counterpart of the Recharge award handlers.
        /// </summary>
        private int __updateAwardActivityYungou(Context cont, ByteArray buf)
        {
            ActivityYungouValue msg = (ActivityYungouValue)Protocol.parseFromArray("ActivityYungouValue", buf);
            if (null != updateAwardActivityYungou)
            {
                updateAwardActivityYungou(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityYungou must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 20. Decodes ActivityYungou, the third handler here to use that type, and passes it
        /// to updateAllActivityYungou.
        /// </summary>
        private int __updateAllActivityYungou(Context cont, ByteArray buf)
        {
            ActivityYungou msg = (ActivityYungou)Protocol.parseFromArray("ActivityYungou", buf);
            if (null != updateAllActivityYungou)
            {
                updateAllActivityYungou(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllActivityYungou must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 21. Decodes the buffer as an Int wrapper for updateYungouBuyCount. Several other
        /// indices decode Int too, so each listener learns which count it is only from the field it
        /// is assigned to.
        /// </summary>
        private int __updateYungouBuyCount(Context cont, ByteArray buf)
        {
            // The type name "Int" is the same at indices 57, 62, 68, 80 and 111; changing it here
            // affects only this handler.
            Int msg = (Int)Protocol.parseFromArray("Int", buf);
            if (null != updateYungouBuyCount)
            {
                updateYungouBuyCount(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateYungouBuyCount must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 22. Decodes ActivityJianbao for updateStartActivityJianbao, or traces when no
        /// listener is set.
        /// </summary>
        private int __updateStartActivityJianbao(Context cont, ByteArray buf)
        {
            ActivityJianbao msg = (ActivityJianbao)Protocol.parseFromArray("ActivityJianbao", buf);
            if (null != updateStartActivityJianbao)
            {
                updateStartActivityJianbao(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityJianbao must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 23. No payload is read; updateCloseActivityJianbao is called with the Context
        /// alone.
        /// </summary>
        private int __updateCloseActivityJianbao(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityJianbao)
            {
                updateCloseActivityJianbao(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityJianbao must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 24. Decodes ActivityJianbao and passes it to updateAllStartActivityJianbao; the
        /// type matches index 22.
        /// </summary>
        private int __updateAllStartActivityJianbao(Context cont, ByteArray buf)
        {
            ActivityJianbao msg = (ActivityJianbao)Protocol.parseFromArray("ActivityJianbao", buf);
            if (null != updateAllStartActivityJianbao)
            {
                updateAllStartActivityJianbao(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityJianbao must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 25. Forwards the Context to updateAllCloseActivityJianbao without looking at buf.
        /// </summary>
        private int __updateAllCloseActivityJianbao(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityJianbao)
            {
                updateAllCloseActivityJianbao(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityJianbao must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 26. Decodes ActivityJianbaoValue for updateAwardActivityJianbao; returns 0 whether
        /// or not it was delivered.
        /// </summary>
        private int __updateAwardActivityJianbao(Context cont, ByteArray buf)
        {
            ActivityJianbaoValue msg = (ActivityJianbaoValue)Protocol.parseFromArray("ActivityJianbaoValue", buf);
            if (null != updateAwardActivityJianbao)
            {
                updateAwardActivityJianbao(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityJianbao must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 27. Decodes ActivityJianbao a third time for updateAllActivityJianbao, so three
        /// Jianbao fields accept the same message type.
        /// </summary>
        private int __updateAllActivityJianbao(Context cont, ByteArray buf)
        {
            ActivityJianbao msg = (ActivityJianbao)Protocol.parseFromArray("ActivityJianbao", buf);
            if (null != updateAllActivityJianbao)
            {
                updateAllActivityJianbao(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllActivityJianbao must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 28. Decodes ActivityHigh for updateStartActivityHigh; a null field produces only a
        /// trace line.
        /// </summary>
        private int __updateStartActivityHigh(Context cont, ByteArray buf)
        {
            ActivityHigh msg = (ActivityHigh)Protocol.parseFromArray("ActivityHigh", buf);
            if (null != updateStartActivityHigh)
            {
                updateStartActivityHigh(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityHigh must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 29. updateCloseActivityHigh receives just the Context; buf is never decoded.
        /// </summary>
        private int __updateCloseActivityHigh(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityHigh)
            {
                updateCloseActivityHigh(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityHigh must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 30. Decodes ActivityHigh and hands it to updateAllStartActivityHigh.
        /// </summary>
        private int __updateAllStartActivityHigh(Context cont, ByteArray buf)
        {
            ActivityHigh msg = (ActivityHigh)Protocol.parseFromArray("ActivityHigh", buf);
            if (null != updateAllStartActivityHigh)
            {
                updateAllStartActivityHigh(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityHigh must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 31. The buffer is ignored and the Context goes to updateAllCloseActivityHigh, if
        /// assigned.
        /// </summary>
        private int __updateAllCloseActivityHigh(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityHigh)
            {
                updateAllCloseActivityHigh(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityHigh must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 32. Decodes ActivityHighValue for updateAwardActivityHigh, the award step of the
        /// High run.
        /// </summary>
        private int __updateAwardActivityHigh(Context cont, ByteArray buf)
        {
            ActivityHighValue msg = (ActivityHighValue)Protocol.parseFromArray("ActivityHighValue", buf);
            if (null != updateAwardActivityHigh)
            {
                updateAwardActivityHigh(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityHigh must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 33. Decodes ActivityHigh for updateAllActivityHigh, the same type as indices 28
        /// and 30.
        /// </summary>
        private int __updateAllActivityHigh(Context cont, ByteArray buf)
        {
            ActivityHigh msg = (ActivityHigh)Protocol.parseFromArray("ActivityHigh", buf);
            if (null != updateAllActivityHigh)
            {
                updateAllActivityHigh(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllActivityHigh must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 34. Decodes ActivityYanhua for updateStartActivityYanhua; the Yanhua run has no
        /// award handler.
        /// </summary>
        private int __updateStartActivityYanhua(Context cont, ByteArray buf)
        {
            ActivityYanhua msg = (ActivityYanhua)Protocol.parseFromArray("ActivityYanhua", buf);
            if (null != updateStartActivityYanhua)
            {
                updateStartActivityYanhua(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityYanhua must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 35. Forwards only the Context to updateCloseActivityYanhua.
        /// </summary>
        private int __updateCloseActivityYanhua(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityYanhua)
            {
                updateCloseActivityYanhua(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityYanhua must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 36. Decodes ActivityYanhua and calls updateAllStartActivityYanhua, or traces when
        /// it is null.
        /// </summary>
        private int __updateAllStartActivityYanhua(Context cont, ByteArray buf)
        {
            ActivityYanhua msg = (ActivityYanhua)Protocol.parseFromArray("ActivityYanhua", buf);
            if (null != updateAllStartActivityYanhua)
            {
                updateAllStartActivityYanhua(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityYanhua must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 37. Last of the four Yanhua handlers; updateAllCloseActivityYanhua gets the
        /// Context and buf is left unread.
        /// </summary>
        private int __updateAllCloseActivityYanhua(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityYanhua)
            {
                updateAllCloseActivityYanhua(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityYanhua must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 38. Decodes ActivityCost for updateStartActivityCost, the first of six Cost
        /// handlers.
        /// </summary>
        private int __updateStartActivityCost(Context cont, ByteArray buf)
        {
            ActivityCost msg = (ActivityCost)Protocol.parseFromArray("ActivityCost", buf);
            if (null != updateStartActivityCost)
            {
                updateStartActivityCost(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityCost must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 39. No decoding; updateCloseActivityCost is called with the Context when set.
        /// </summary>
        private int __updateCloseActivityCost(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityCost)
            {
                updateCloseActivityCost(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityCost must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 40. Decodes ActivityCost and passes it to updateAllStartActivityCost.
        /// </summary>
        private int __updateAllStartActivityCost(Context cont, ByteArray buf)
        {
            ActivityCost msg = (ActivityCost)Protocol.parseFromArray("ActivityCost", buf);
            if (null != updateAllStartActivityCost)
            {
                updateAllStartActivityCost(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityCost must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 41. updateAllCloseActivityCost receives the Context only; with no listener the
        /// event is just traced.
        /// </summary>
        private int __updateAllCloseActivityCost(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityCost)
            {
                updateAllCloseActivityCost(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityCost must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 42. Decodes ActivityCostValue for updateAwardActivityCost.
        /// </summary>
        private int __updateAwardActivityCost(Context cont, ByteArray buf)
        {
            ActivityCostValue msg = (ActivityCostValue)Protocol.parseFromArray("ActivityCostValue", buf);
            if (null != updateAwardActivityCost)
            {
                updateAwardActivityCost(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityCost must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 43. Decodes ActivityCost for updateAllActivityCost, the third Cost handler on that
        /// type.
        /// </summary>
        private int __updateAllActivityCost(Context cont, ByteArray buf)
        {
            ActivityCost msg = (ActivityCost)Protocol.parseFromArray("ActivityCost", buf);
            if (null != updateAllActivityCost)
            {
                updateAllActivityCost(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllActivityCost must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 44. Decodes ActivityEgg for updateStartActivityEgg, or traces when the field is
        /// unassigned.
        /// </summary>
        private int __updateStartActivityEgg(Context cont, ByteArray buf)
        {
            ActivityEgg msg = (ActivityEgg)Protocol.parseFromArray("ActivityEgg", buf);
            if (null != updateStartActivityEgg)
            {
                updateStartActivityEgg(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityEgg must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 45. The buffer is skipped and updateCloseActivityEgg gets the Context.
        /// </summary>
        private int __updateCloseActivityEgg(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityEgg)
            {
                updateCloseActivityEgg(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityEgg must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 46. Decodes ActivityEgg and hands it to updateAllStartActivityEgg.
        /// </summary>
        private int __updateAllStartActivityEgg(Context cont, ByteArray buf)
        {
            ActivityEgg msg = (ActivityEgg)Protocol.parseFromArray("ActivityEgg", buf);
            if (null != updateAllStartActivityEgg)
            {
                updateAllStartActivityEgg(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityEgg must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 47. Sends only the Context to updateAllCloseActivityEgg.
        /// </summary>
        private int __updateAllCloseActivityEgg(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityEgg)
            {
                updateAllCloseActivityEgg(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityEgg must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 48. Decodes ActivityEggValue for updateAwardActivityEgg.
        /// </summary>
        private int __updateAwardActivityEgg(Context cont, ByteArray buf)
        {
            ActivityEggValue msg = (ActivityEggValue)Protocol.parseFromArray("ActivityEggValue", buf);
            if (null != updateAwardActivityEgg)
            {
                updateAwardActivityEgg(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityEgg must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 49. Decodes ActivityEgg for updateAllActivityEgg; this is the same type as indices
        /// 44 and 46.
        /// </summary>
        private int __updateAllActivityEgg(Context cont, ByteArray buf)
        {
            ActivityEgg msg = (ActivityEgg)Protocol.parseFromArray("ActivityEgg", buf);
            if (null != updateAllActivityEgg)
            {
                updateAllActivityEgg(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllActivityEgg must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 50. Decodes TopPrizeList, a type used by no other handler here, and passes it to
        /// updateEggTopPrize.
        /// </summary>
        private int __updateEggTopPrize(Context cont, ByteArray buf)
        {
            TopPrizeList msg = (TopPrizeList)Protocol.parseFromArray("TopPrizeList", buf);
            if (null != updateEggTopPrize)
            {
                updateEggTopPrize(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateEggTopPrize must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 51. Decodes ActivityKFCB for updateStartActivityKFCB; KFCB has no single close
        /// handler to pair with it.
        /// </summary>
        private int __updateStartActivityKFCB(Context cont, ByteArray buf)
        {
            ActivityKFCB msg = (ActivityKFCB)Protocol.parseFromArray("ActivityKFCB", buf);
            if (null != updateStartActivityKFCB)
            {
                updateStartActivityKFCB(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityKFCB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 52. Decodes ActivityKFCB and calls updateAllStartActivityKFCB, or traces on null.
        /// </summary>
        private int __updateAllStartActivityKFCB(Context cont, ByteArray buf)
        {
            ActivityKFCB msg = (ActivityKFCB)Protocol.parseFromArray("ActivityKFCB", buf);
            if (null != updateAllStartActivityKFCB)
            {
                updateAllStartActivityKFCB(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityKFCB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 53. The only KFCB close handler; the Context goes to updateAllCloseActivityKFCB
        /// and buf is not read.
        /// </summary>
        private int __updateAllCloseActivityKFCB(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityKFCB)
            {
                updateAllCloseActivityKFCB(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityKFCB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 54. Decodes ActivityKFCBAllServerCount for updateKFCBAllServerCount.
        /// </summary>
        private int __updateKFCBAllServerCount(Context cont, ByteArray buf)
        {
            ActivityKFCBAllServerCount msg = (ActivityKFCBAllServerCount)Protocol.parseFromArray("ActivityKFCBAllServerCount", buf);
            if (null != updateKFCBAllServerCount)
            {
                updateKFCBAllServerCount(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateKFCBAllServerCount must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 55. Decodes ActivityKFCBValue and passes it to updateBuyRecord, whose name lacks
        /// the KFCB prefix its payload and index carry.
        /// </summary>
        private int __updateBuyRecord(Context cont, ByteArray buf)
        {
            ActivityKFCBValue msg = (ActivityKFCBValue)Protocol.parseFromArray("ActivityKFCBValue", buf);
            if (null != updateBuyRecord)
            {
                updateBuyRecord(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateBuyRecord must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 56. Decodes ActivityKFCBRecord for updateKFCBBuyRecord. This is a different type
        /// from index 55, although both names mention a buy record.
        /// </summary>
        private int __updateKFCBBuyRecord(Context cont, ByteArray buf)
        {
            ActivityKFCBRecord msg = (ActivityKFCBRecord)Protocol.parseFromArray("ActivityKFCBRecord", buf);
            if (null != updateKFCBBuyRecord)
            {
                updateKFCBBuyRecord(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateKFCBBuyRecord must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 57. Decodes an Int for updateKFCBDay, which closes the KFCB run.
        /// </summary>
        private int __updateKFCBDay(Context cont, ByteArray buf)
        {
            Int msg = (Int)Protocol.parseFromArray("Int", buf);
            if (null != updateKFCBDay)
            {
                updateKFCBDay(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateKFCBDay must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 58. Decodes ActivityFanpai for updateStartActivityFanpai.
        /// </summary>
        private int __updateStartActivityFanpai(Context cont, ByteArray buf)
        {
            ActivityFanpai msg = (ActivityFanpai)Protocol.parseFromArray("ActivityFanpai", buf);
            if (null != updateStartActivityFanpai)
            {
                updateStartActivityFanpai(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityFanpai must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 59. Decodes ActivityFanpai and hands it to updateAllStartActivityFanpai.
        /// </summary>
        private int __updateAllStartActivityFanpai(Context cont, ByteArray buf)
        {
            ActivityFanpai msg = (ActivityFanpai)Protocol.parseFromArray("ActivityFanpai", buf);
            if (null != updateAllStartActivityFanpai)
            {
                updateAllStartActivityFanpai(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityFanpai must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 60. updateAllCloseActivityFanpai receives the Context; Fanpai has no single close
        /// handler.
        /// </summary>
        private int __updateAllCloseActivityFanpai(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityFanpai)
            {
                updateAllCloseActivityFanpai(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityFanpai must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 61. Decodes ActivityPaiValue for updateFanpaiValue. Its type name differs from the
        /// ActivityFanpaiValue decoded at index 63, so the two cannot be swapped.
        /// </summary>
        private int __updateFanpaiValue(Context cont, ByteArray buf)
        {
            ActivityPaiValue msg = (ActivityPaiValue)Protocol.parseFromArray("ActivityPaiValue", buf);
            if (null != updateFanpaiValue)
            {
                updateFanpaiValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateFanpaiValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 62. Decodes an Int and calls updateFanpaiLuckyCount, or traces if it is unset.
        /// </summary>
        private int __updateFanpaiLuckyCount(Context cont, ByteArray buf)
        {
            Int msg = (Int)Protocol.parseFromArray("Int", buf);
            if (null != updateFanpaiLuckyCount)
            {
                updateFanpaiLuckyCount(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateFanpaiLuckyCount must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 63. Decodes ActivityFanpaiValue for updateFanpaiAllValue.
        /// </summary>
        private int __updateFanpaiAllValue(Context cont, ByteArray buf)
        {
            ActivityFanpaiValue msg = (ActivityFanpaiValue)Protocol.parseFromArray("ActivityFanpaiValue", buf);
            if (null != updateFanpaiAllValue)
            {
                updateFanpaiAllValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateFanpaiAllValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 64. Decodes ActivityNiudan for updateStartActivityNiudan.
        /// </summary>
        private int __updateStartActivityNiudan(Context cont, ByteArray buf)
        {
            ActivityNiudan msg = (ActivityNiudan)Protocol.parseFromArray("ActivityNiudan", buf);
            if (null != updateStartActivityNiudan)
            {
                updateStartActivityNiudan(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityNiudan must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 65. Decodes ActivityNiudan and forwards it to updateAllStartActivityNiudan.
        /// </summary>
        private int __updateAllStartActivityNiudan(Context cont, ByteArray buf)
        {
            ActivityNiudan msg = (ActivityNiudan)Protocol.parseFromArray("ActivityNiudan", buf);
            if (null != updateAllStartActivityNiudan)
            {
                updateAllStartActivityNiudan(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityNiudan must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 66. No payload; updateAllCloseActivityNiudan is called with the Context alone.
        /// </summary>
        private int __updateAllCloseActivityNiudan(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityNiudan)
            {
                updateAllCloseActivityNiudan(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityNiudan must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 67. Decodes ActivityNiudanValue for updateNiudanValue.
        /// </summary>
        private int __updateNiudanValue(Context cont, ByteArray buf)
        {
            ActivityNiudanValue msg = (ActivityNiudanValue)Protocol.parseFromArray("ActivityNiudanValue", buf);
            if (null != updateNiudanValue)
            {
                updateNiudanValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateNiudanValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 68. Decodes an Int for updateNiudanTotal; a listener must not confuse it with the
        /// other Int events.
        /// </summary>
        private int __updateNiudanTotal(Context cont, ByteArray buf)
        {
            Int msg = (Int)Protocol.parseFromArray("Int", buf);
            if (null != updateNiudanTotal)
            {
                updateNiudanTotal(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateNiudanTotal must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 69. Decodes ActivityNiudanRecord and calls addNiudanRecord. Each arriving message
        /// is passed on once and nothing is stored here, so any accumulation is up to the listener.
        /// </summary>
        private int __addNiudanRecord(Context cont, ByteArray buf)
        {
            ActivityNiudanRecord msg = (ActivityNiudanRecord)Protocol.parseFromArray("ActivityNiudanRecord", buf);
            if (null != addNiudanRecord)
            {
                addNiudanRecord(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function addNiudanRecord must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 70. Decodes ActivityJuhuasuan for updateStartActivityJuhuasuan.
        /// </summary>
        private int __updateStartActivityJuhuasuan(Context cont, ByteArray buf)
        {
            ActivityJuhuasuan msg = (ActivityJuhuasuan)Protocol.parseFromArray("ActivityJuhuasuan", buf);
            if (null != updateStartActivityJuhuasuan)
            {
                updateStartActivityJuhuasuan(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityJuhuasuan must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 71. Decodes ActivityJuhuasuan and passes it to updateAllStartActivityJuhuasuan.
        /// </summary>
        private int __updateAllStartActivityJuhuasuan(Context cont, ByteArray buf)
        {
            ActivityJuhuasuan msg = (ActivityJuhuasuan)Protocol.parseFromArray("ActivityJuhuasuan", buf);
            if (null != updateAllStartActivityJuhuasuan)
            {
                updateAllStartActivityJuhuasuan(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityJuhuasuan must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 72. updateAllCloseActivityJuhuasuan gets the Context; buf is ignored.
        /// </summary>
        private int __updateAllCloseActivityJuhuasuan(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityJuhuasuan)
            {
                updateAllCloseActivityJuhuasuan(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityJuhuasuan must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 73. Decodes ActivityJhsValue, whose name is shorter than its group's, for
        /// updateJuhuasuanValue.
        /// </summary>
        private int __updateJuhuasuanValue(Context cont, ByteArray buf)
        {
            ActivityJhsValue msg = (ActivityJhsValue)Protocol.parseFromArray("ActivityJhsValue", buf);
            if (null != updateJuhuasuanValue)
            {
                updateJuhuasuanValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateJuhuasuanValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 74. Decodes ActivityGiftPackkState for updateJuhuasuanSmallGiftBack. Index 75
        /// decodes the same type, so the field alone marks the small case.
        /// </summary>
        private int __updateJuhuasuanSmallGiftBack(Context cont, ByteArray buf)
        {
            ActivityGiftPackkState msg = (ActivityGiftPackkState)Protocol.parseFromArray("ActivityGiftPackkState", buf);
            if (null != updateJuhuasuanSmallGiftBack)
            {
                updateJuhuasuanSmallGiftBack(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateJuhuasuanSmallGiftBack must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 75. Decodes ActivityGiftPackkState for updateJuhuasuanBigGiftBack. A single method
        /// assigned to both fields cannot tell them apart from the message.
        /// </summary>
        private int __updateJuhuasuanBigGiftBack(Context cont, ByteArray buf)
        {
            ActivityGiftPackkState msg = (ActivityGiftPackkState)Protocol.parseFromArray("ActivityGiftPackkState", buf);
            if (null != updateJuhuasuanBigGiftBack)
            {
                updateJuhuasuanBigGiftBack(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateJuhuasuanBigGiftBack must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 76. Decodes ActivityLucky for updateStartActivityLucky.
        /// </summary>
        private int __updateStartActivityLucky(Context cont, ByteArray buf)
        {
            ActivityLucky msg = (ActivityLucky)Protocol.parseFromArray("ActivityLucky", buf);
            if (null != updateStartActivityLucky)
            {
                updateStartActivityLucky(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityLucky must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 77. Decodes ActivityLucky and calls updateAllStartActivityLucky, or traces.
        /// </summary>
        private int __updateAllStartActivityLucky(Context cont, ByteArray buf)
        {
            ActivityLucky msg = (ActivityLucky)Protocol.parseFromArray("ActivityLucky", buf);
            if (null != updateAllStartActivityLucky)
            {
                updateAllStartActivityLucky(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityLucky must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 78. Passes only the Context to updateAllCloseActivityLucky.
        /// </summary>
        private int __updateAllCloseActivityLucky(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityLucky)
            {
                updateAllCloseActivityLucky(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityLucky must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 79. Decodes ActivityLuckyValue for updateLuckyValue.
        /// </summary>
        private int __updateLuckyValue(Context cont, ByteArray buf)
        {
            ActivityLuckyValue msg = (ActivityLuckyValue)Protocol.parseFromArray("ActivityLuckyValue", buf);
            if (null != updateLuckyValue)
            {
                updateLuckyValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateLuckyValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 80. Decodes an Int for updateLuckyPoolGoldcount.
        /// </summary>
        private int __updateLuckyPoolGoldcount(Context cont, ByteArray buf)
        {
            Int msg = (Int)Protocol.parseFromArray("Int", buf);
            if (null != updateLuckyPoolGoldcount)
            {
                updateLuckyPoolGoldcount(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateLuckyPoolGoldcount must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 81. Decodes LuckyRecord and calls addLuckyRecord with it, once per arriving
        /// message.
        /// </summary>
        private int __addLuckyRecord(Context cont, ByteArray buf)
        {
            LuckyRecord msg = (LuckyRecord)Protocol.parseFromArray("LuckyRecord", buf);
            if (null != addLuckyRecord)
            {
                addLuckyRecord(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function addLuckyRecord must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 82. Decodes ActivityGrownDouble for updateStartActivityGrownDouble.
        /// </summary>
        private int __updateStartActivityGrownDouble(Context cont, ByteArray buf)
        {
            ActivityGrownDouble msg = (ActivityGrownDouble)Protocol.parseFromArray("ActivityGrownDouble", buf);
            if (null != updateStartActivityGrownDouble)
            {
                updateStartActivityGrownDouble(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityGrownDouble must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 83. Decodes ActivityGrownDouble and forwards it to
        /// updateAllStartActivityGrownDouble.
        /// </summary>
        private int __updateAllStartActivityGrownDouble(Context cont, ByteArray buf)
        {
            ActivityGrownDouble msg = (ActivityGrownDouble)Protocol.parseFromArray("ActivityGrownDouble", buf);
            if (null != updateAllStartActivityGrownDouble)
            {
                updateAllStartActivityGrownDouble(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityGrownDouble must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 84. updateAllCloseActivityGrownDouble is called with the Context; buf is not read.
        /// </summary>
        private int __updateAllCloseActivityGrownDouble(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityGrownDouble)
            {
                updateAllCloseActivityGrownDouble(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityGrownDouble must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 85. Decodes ActivityGDCommon for updateSingleGrownDouble, a type distinct from the
        /// GrownDouble start events.
        /// </summary>
        private int __updateSingleGrownDouble(Context cont, ByteArray buf)
        {
            ActivityGDCommon msg = (ActivityGDCommon)Protocol.parseFromArray("ActivityGDCommon", buf);
            if (null != updateSingleGrownDouble)
            {
                updateSingleGrownDouble(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateSingleGrownDouble must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 86. Decodes ActivitySlotmachines for updateActivitySlotmachines, which holds the
        /// start slot of this group although its name omits Start.
        /// </summary>
        private int __updateActivitySlotmachines(Context cont, ByteArray buf)
        {
            ActivitySlotmachines msg = (ActivitySlotmachines)Protocol.parseFromArray("ActivitySlotmachines", buf);
            if (null != updateActivitySlotmachines)
            {
                updateActivitySlotmachines(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateActivitySlotmachines must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 87. Decodes ActivitySlotmachines for updateAllStartActivitySlotmachines.
        /// </summary>
        private int __updateAllStartActivitySlotmachines(Context cont, ByteArray buf)
        {
            ActivitySlotmachines msg = (ActivitySlotmachines)Protocol.parseFromArray("ActivitySlotmachines", buf);
            if (null != updateAllStartActivitySlotmachines)
            {
                updateAllStartActivitySlotmachines(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivitySlotmachines must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 88. Sends the Context to updateAllCloseActivitySlotmachines when assigned.
        /// </summary>
        private int __updateAllCloseActivitySlotmachines(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivitySlotmachines)
            {
                updateAllCloseActivitySlotmachines(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivitySlotmachines must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 89. Decodes ActivitySlotmachinesValue and calls updateActivitySlotmachinesValue.
        /// </summary>
        private int __updateActivitySlotmachinesValue(Context cont, ByteArray buf)
        {
            ActivitySlotmachinesValue msg = (ActivitySlotmachinesValue)Protocol.parseFromArray("ActivitySlotmachinesValue", buf);
            if (null != updateActivitySlotmachinesValue)
            {
                updateActivitySlotmachinesValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateActivitySlotmachinesValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 90. Decodes ActivityJCWishInfo for updateupdateActivityJCWish; the field name used
        /// here must match the one declared above exactly.
        /// </summary>
        private int __updateupdateActivityJCWish(Context cont, ByteArray buf)
        {
            ActivityJCWishInfo msg = (ActivityJCWishInfo)Protocol.parseFromArray("ActivityJCWishInfo", buf);
            if (null != updateupdateActivityJCWish)
            {
                updateupdateActivityJCWish(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateupdateActivityJCWish must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 91. Within JCWish the close handler comes before the AllStart one; the Context
        /// goes to updateAllCloseActivityJCWish.
        /// </summary>
        private int __updateAllCloseActivityJCWish(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityJCWish)
            {
                updateAllCloseActivityJCWish(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityJCWish must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 92. Decodes ActivityJCWishInfo, as index 90 does, and passes it to
        /// updateAllStartActivityJCWish.
        /// </summary>
        private int __updateAllStartActivityJCWish(Context cont, ByteArray buf)
        {
            ActivityJCWishInfo msg = (ActivityJCWishInfo)Protocol.parseFromArray("ActivityJCWishInfo", buf);
            if (null != updateAllStartActivityJCWish)
            {
                updateAllStartActivityJCWish(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityJCWish must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 93. Decodes ActivityWishUpdete for updateInfoActivityJCWish; the type string must
        /// match that spelling to agree with the cast.
        /// </summary>
        private int __updateInfoActivityJCWish(Context cont, ByteArray buf)
        {
            ActivityWishUpdete msg = (ActivityWishUpdete)Protocol.parseFromArray("ActivityWishUpdete", buf);
            if (null != updateInfoActivityJCWish)
            {
                updateInfoActivityJCWish(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateInfoActivityJCWish must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 94. Decodes ActivityLuckBoxInfo for updateStartActivityLuckBox.
        /// </summary>
        private int __updateStartActivityLuckBox(Context cont, ByteArray buf)
        {
            ActivityLuckBoxInfo msg = (ActivityLuckBoxInfo)Protocol.parseFromArray("ActivityLuckBoxInfo", buf);
            if (null != updateStartActivityLuckBox)
            {
                updateStartActivityLuckBox(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityLuckBox must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 95. The LuckBox close handler takes no payload; updateCloseActivityLuckBox
        /// receives the Context.
        /// </summary>
        private int __updateCloseActivityLuckBox(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityLuckBox)
            {
                updateCloseActivityLuckBox(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityLuckBox must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 96. Decodes ActivityLuckBoxInfo, as index 94 does, for updateAllAvtivityLuckBox.
        /// </summary>
        private int __updateAllAvtivityLuckBox(Context cont, ByteArray buf)
        {
            ActivityLuckBoxInfo msg = (ActivityLuckBoxInfo)Protocol.parseFromArray("ActivityLuckBoxInfo", buf);
            if (null != updateAllAvtivityLuckBox)
            {
                updateAllAvtivityLuckBox(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllAvtivityLuckBox must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 97. Decodes ActivityLuckBoxStr for updateAllAvtivityLuckBoxDate, a type used
        /// nowhere else here.
        /// </summary>
        private int __updateAllAvtivityLuckBoxDate(Context cont, ByteArray buf)
        {
            ActivityLuckBoxStr msg = (ActivityLuckBoxStr)Protocol.parseFromArray("ActivityLuckBoxStr", buf);
            if (null != updateAllAvtivityLuckBoxDate)
            {
                updateAllAvtivityLuckBoxDate(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllAvtivityLuckBoxDate must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 98. Decodes ActivityAddUpInfo and calls updateActivityLuckBoxMainSelf, or traces.
        /// </summary>
        private int __updateActivityLuckBoxMainSelf(Context cont, ByteArray buf)
        {
            ActivityAddUpInfo msg = (ActivityAddUpInfo)Protocol.parseFromArray("ActivityAddUpInfo", buf);
            if (null != updateActivityLuckBoxMainSelf)
            {
                updateActivityLuckBoxMainSelf(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateActivityLuckBoxMainSelf must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 99. Decodes ActivityPayInfo for updateStartActivityPayReturn.
        /// </summary>
        private int __updateStartActivityPayReturn(Context cont, ByteArray buf)
        {
            ActivityPayInfo msg = (ActivityPayInfo)Protocol.parseFromArray("ActivityPayInfo", buf);
            if (null != updateStartActivityPayReturn)
            {
                updateStartActivityPayReturn(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityPayReturn must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 100. Forwards the Context to updateCloseActivityPayReturn and ignores buf.
        /// </summary>
        private int __updateCloseActivityPayReturn(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityPayReturn)
            {
                updateCloseActivityPayReturn(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityPayReturn must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 101. Decodes ActivityPayInfo and passes it to updateAllAvtivityPayReturn.
        /// </summary>
        private int __updateAllAvtivityPayReturn(Context cont, ByteArray buf)
        {
            ActivityPayInfo msg = (ActivityPayInfo)Protocol.parseFromArray("ActivityPayInfo", buf);
            if (null != updateAllAvtivityPayReturn)
            {
                updateAllAvtivityPayReturn(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllAvtivityPayReturn must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 102. Decodes ActivityIndex for updateActivityPayReturnMainSelf.
        /// </summary>
        private int __updateActivityPayReturnMainSelf(Context cont, ByteArray buf)
        {
            ActivityIndex msg = (ActivityIndex)Protocol.parseFromArray("ActivityIndex", buf);
            if (null != updateActivityPayReturnMainSelf)
            {
                updateActivityPayReturnMainSelf(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateActivityPayReturnMainSelf must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 103. Decodes ActivityComsumeInfo for updateStartActivityComsume.
        /// </summary>
        private int __updateStartActivityComsume(Context cont, ByteArray buf)
        {
            ActivityComsumeInfo msg = (ActivityComsumeInfo)Protocol.parseFromArray("ActivityComsumeInfo", buf);
            if (null != updateStartActivityComsume)
            {
                updateStartActivityComsume(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityComsume must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 104. updateCloseActivityComsume gets the Context; no decoding happens.
        /// </summary>
        private int __updateCloseActivityComsume(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityComsume)
            {
                updateCloseActivityComsume(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityComsume must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 105. Decodes ActivityComsumeInfo for updateAllAvtivityComsume.
        /// </summary>
        private int __updateAllAvtivityComsume(Context cont, ByteArray buf)
        {
            ActivityComsumeInfo msg = (ActivityComsumeInfo)Protocol.parseFromArray("ActivityComsumeInfo", buf);
            if (null != updateAllAvtivityComsume)
            {
                updateAllAvtivityComsume(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllAvtivityComsume must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 106. Decodes ActivityComsumeUpdate and calls updateActivityComsume, the one
        /// Comsume handler with its own type.
        /// </summary>
        private int __updateActivityComsume(Context cont, ByteArray buf)
        {
            ActivityComsumeUpdate msg = (ActivityComsumeUpdate)Protocol.parseFromArray("ActivityComsumeUpdate", buf);
            if (null != updateActivityComsume)
            {
                updateActivityComsume(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateActivityComsume must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 107. Decodes ActivityYeti for updateStartActivityYeti.
        /// </summary>
        private int __updateStartActivityYeti(Context cont, ByteArray buf)
        {
            ActivityYeti msg = (ActivityYeti)Protocol.parseFromArray("ActivityYeti", buf);
            if (null != updateStartActivityYeti)
            {
                updateStartActivityYeti(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityYeti must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 108. Decodes ActivityYeti and passes it to updateAllStartActivityYeti.
        /// </summary>
        private int __updateAllStartActivityYeti(Context cont, ByteArray buf)
        {
            ActivityYeti msg = (ActivityYeti)Protocol.parseFromArray("ActivityYeti", buf);
            if (null != updateAllStartActivityYeti)
            {
                updateAllStartActivityYeti(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityYeti must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 109. Sends just the Context to updateAllCloseActivityYeti.
        /// </summary>
        private int __updateAllCloseActivityYeti(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityYeti)
            {
                updateAllCloseActivityYeti(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityYeti must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 110. Decodes ActivityYetiValue for updateActivityYetiValue.
        /// </summary>
        private int __updateActivityYetiValue(Context cont, ByteArray buf)
        {
            ActivityYetiValue msg = (ActivityYetiValue)Protocol.parseFromArray("ActivityYetiValue", buf);
            if (null != updateActivityYetiValue)
            {
                updateActivityYetiValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateActivityYetiValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 111. Decodes an Int for updataYetiTotalCount, the last of the Int events in the
        /// table.
        /// </summary>
        private int __updataYetiTotalCount(Context cont, ByteArray buf)
        {
            Int msg = (Int)Protocol.parseFromArray("Int", buf);
            if (null != updataYetiTotalCount)
            {
                updataYetiTotalCount(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updataYetiTotalCount must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 112. Decodes ActivityYetiAllAccAwardState for updataYetiAllAccAwardState.
        /// </summary>
        private int __updataYetiAllAccAwardState(Context cont, ByteArray buf)
        {
            ActivityYetiAllAccAwardState msg = (ActivityYetiAllAccAwardState)Protocol.parseFromArray("ActivityYetiAllAccAwardState", buf);
            if (null != updataYetiAllAccAwardState)
            {
                updataYetiAllAccAwardState(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updataYetiAllAccAwardState must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 113. Decodes the same ActivityYetiAllAccAwardState type as index 112, but the
        /// result reaches updataYetiPersonalAllAccAwardState instead.
        /// </summary>
        private int __updataYetiPersonalAllAccAwardState(Context cont, ByteArray buf)
        {
            ActivityYetiAllAccAwardState msg = (ActivityYetiAllAccAwardState)Protocol.parseFromArray("ActivityYetiAllAccAwardState", buf);
            if (null != updataYetiPersonalAllAccAwardState)
            {
                updataYetiPersonalAllAccAwardState(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updataYetiPersonalAllAccAwardState must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 114. Decodes ActivityYetiPersonalCount and calls updataYetiPersonalCount.
        /// </summary>
        private int __updataYetiPersonalCount(Context cont, ByteArray buf)
        {
            ActivityYetiPersonalCount msg = (ActivityYetiPersonalCount)Protocol.parseFromArray("ActivityYetiPersonalCount", buf);
            if (null != updataYetiPersonalCount)
            {
                updataYetiPersonalCount(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updataYetiPersonalCount must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 115. Decodes ActivityLoginDaily for updateStartActivityLoginDaily; the Acc group
        /// at 119 uses the same type.
        /// </summary>
        private int __updateStartActivityLoginDaily(Context cont, ByteArray buf)
        {
            ActivityLoginDaily msg = (ActivityLoginDaily)Protocol.parseFromArray("ActivityLoginDaily", buf);
            if (null != updateStartActivityLoginDaily)
            {
                updateStartActivityLoginDaily(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityLoginDaily must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 116. Decodes ActivityLoginDaily for updateAllStartActivityLoginDaily.
        /// </summary>
        private int __updateAllStartActivityLoginDaily(Context cont, ByteArray buf)
        {
            ActivityLoginDaily msg = (ActivityLoginDaily)Protocol.parseFromArray("ActivityLoginDaily", buf);
            if (null != updateAllStartActivityLoginDaily)
            {
                updateAllStartActivityLoginDaily(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityLoginDaily must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 117. No payload; the Context goes to updateAllCloseActivityLoginDaily.
        /// </summary>
        private int __updateAllCloseActivityLoginDaily(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityLoginDaily)
            {
                updateAllCloseActivityLoginDaily(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityLoginDaily must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 118. Decodes ActivityLoginCommon for updateSingleLoginDaily.
        /// </summary>
        private int __updateSingleLoginDaily(Context cont, ByteArray buf)
        {
            ActivityLoginCommon msg = (ActivityLoginCommon)Protocol.parseFromArray("ActivityLoginCommon", buf);
            if (null != updateSingleLoginDaily)
            {
                updateSingleLoginDaily(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateSingleLoginDaily must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 119. Decodes ActivityLoginDaily, the same as index 115, but for
        /// updateStartActivityLoginDailyAcc.
        /// </summary>
        private int __updateStartActivityLoginDailyAcc(Context cont, ByteArray buf)
        {
            ActivityLoginDaily msg = (ActivityLoginDaily)Protocol.parseFromArray("ActivityLoginDaily", buf);
            if (null != updateStartActivityLoginDailyAcc)
            {
                updateStartActivityLoginDailyAcc(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityLoginDailyAcc must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 120. Decodes ActivityLoginDaily for updateAllStartActivityLoginDailyAcc.
        /// </summary>
        private int __updateAllStartActivityLoginDailyAcc(Context cont, ByteArray buf)
        {
            ActivityLoginDaily msg = (ActivityLoginDaily)Protocol.parseFromArray("ActivityLoginDaily", buf);
            if (null != updateAllStartActivityLoginDailyAcc)
            {
                updateAllStartActivityLoginDailyAcc(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityLoginDailyAcc must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 121. updateAllCloseActivityLoginDailyAcc receives the Context only.
        /// </summary>
        private int __updateAllCloseActivityLoginDailyAcc(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityLoginDailyAcc)
            {
                updateAllCloseActivityLoginDailyAcc(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityLoginDailyAcc must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 122. Decodes ActivityLoginCommon, matching index 118, and passes it to
        /// updateSingleLoginDailyAcc.
        /// </summary>
        private int __updateSingleLoginDailyAcc(Context cont, ByteArray buf)
        {
            ActivityLoginCommon msg = (ActivityLoginCommon)Protocol.parseFromArray("ActivityLoginCommon", buf);
            if (null != updateSingleLoginDailyAcc)
            {
                updateSingleLoginDailyAcc(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateSingleLoginDailyAcc must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 123. Decodes ActivityRechargeB for updateStartActivityRechargeB.
        /// </summary>
        private int __updateStartActivityRechargeB(Context cont, ByteArray buf)
        {
            ActivityRechargeB msg = (ActivityRechargeB)Protocol.parseFromArray("ActivityRechargeB", buf);
            if (null != updateStartActivityRechargeB)
            {
                updateStartActivityRechargeB(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityRechargeB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 124. Passes the Context to updateCloseActivityRechargeB; buf stays unread.
        /// </summary>
        private int __updateCloseActivityRechargeB(Context cont, ByteArray buf)
        {
            if (null != updateCloseActivityRechargeB)
            {
                updateCloseActivityRechargeB(cont);
            }
            else
            {
                ObjectMgr.trace("function updateCloseActivityRechargeB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 125. Decodes ActivityRechargeB and calls updateAllStartActivityRechargeB, or
        /// traces.
        /// </summary>
        private int __updateAllStartActivityRechargeB(Context cont, ByteArray buf)
        {
            ActivityRechargeB msg = (ActivityRechargeB)Protocol.parseFromArray("ActivityRechargeB", buf);
            if (null != updateAllStartActivityRechargeB)
            {
                updateAllStartActivityRechargeB(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityRechargeB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 126. updateAllCloseActivityRechargeB gets the Context if set.
        /// </summary>
        private int __updateAllCloseActivityRechargeB(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityRechargeB)
            {
                updateAllCloseActivityRechargeB(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityRechargeB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 127. Decodes ActivityRechargeValue, as index 4 does, and delivers it to
        /// updateAwardActivityRechargeB.
        /// </summary>
        private int __updateAwardActivityRechargeB(Context cont, ByteArray buf)
        {
            ActivityRechargeValue msg = (ActivityRechargeValue)Protocol.parseFromArray("ActivityRechargeValue", buf);
            if (null != updateAwardActivityRechargeB)
            {
                updateAwardActivityRechargeB(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAwardActivityRechargeB must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 128. Decodes ActivityRechargeSelect for updateStartRechargeSelect.
        /// </summary>
        private int __updateStartRechargeSelect(Context cont, ByteArray buf)
        {
            ActivityRechargeSelect msg = (ActivityRechargeSelect)Protocol.parseFromArray("ActivityRechargeSelect", buf);
            if (null != updateStartRechargeSelect)
            {
                updateStartRechargeSelect(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartRechargeSelect must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 129. Decodes ActivityRechargeSelect for updateAllStartRechargeSelect.
        /// </summary>
        private int __updateAllStartRechargeSelect(Context cont, ByteArray buf)
        {
            ActivityRechargeSelect msg = (ActivityRechargeSelect)Protocol.parseFromArray("ActivityRechargeSelect", buf);
            if (null != updateAllStartRechargeSelect)
            {
                updateAllStartRechargeSelect(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartRechargeSelect must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 130. Forwards the Context to updateAllCloseRechargeSelect.
        /// </summary>
        private int __updateAllCloseRechargeSelect(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseRechargeSelect)
            {
                updateAllCloseRechargeSelect(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseRechargeSelect must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 131. Decodes ActivityRechargeSelectValue and calls updateRechargeSelectValue.
        /// </summary>
        private int __updateRechargeSelectValue(Context cont, ByteArray buf)
        {
            ActivityRechargeSelectValue msg = (ActivityRechargeSelectValue)Protocol.parseFromArray("ActivityRechargeSelectValue", buf);
            if (null != updateRechargeSelectValue)
            {
                updateRechargeSelectValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateRechargeSelectValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 132. Decodes ActivityCostGiftBag for updateStartCostGiftBag.
        /// </summary>
        private int __updateStartCostGiftBag(Context cont, ByteArray buf)
        {
            ActivityCostGiftBag msg = (ActivityCostGiftBag)Protocol.parseFromArray("ActivityCostGiftBag", buf);
            if (null != updateStartCostGiftBag)
            {
                updateStartCostGiftBag(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartCostGiftBag must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 133. Decodes ActivityCostGiftBag and passes it to updateAllStartCostGiftBag.
        /// </summary>
        private int __updateAllStartCostGiftBag(Context cont, ByteArray buf)
        {
            ActivityCostGiftBag msg = (ActivityCostGiftBag)Protocol.parseFromArray("ActivityCostGiftBag", buf);
            if (null != updateAllStartCostGiftBag)
            {
                updateAllStartCostGiftBag(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartCostGiftBag must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 134. updateAllCloseCostGiftBag gets only the Context.
        /// </summary>
        private int __updateAllCloseCostGiftBag(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseCostGiftBag)
            {
                updateAllCloseCostGiftBag(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseCostGiftBag must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 135. Decodes ActivityCostGiftBagValue for updateCostGiftBagValue.
        /// </summary>
        private int __updateCostGiftBagValue(Context cont, ByteArray buf)
        {
            ActivityCostGiftBagValue msg = (ActivityCostGiftBagValue)Protocol.parseFromArray("ActivityCostGiftBagValue", buf);
            if (null != updateCostGiftBagValue)
            {
                updateCostGiftBagValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateCostGiftBagValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 136. Decodes ActivityCostExchange for updateStartCostExchange.
        /// </summary>
        private int __updateStartCostExchange(Context cont, ByteArray buf)
        {
            ActivityCostExchange msg = (ActivityCostExchange)Protocol.parseFromArray("ActivityCostExchange", buf);
            if (null != updateStartCostExchange)
            {
                updateStartCostExchange(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartCostExchange must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 137. Decodes ActivityCostExchange for updateAllStartCostExchange.
        /// </summary>
        private int __updateAllStartCostExchange(Context cont, ByteArray buf)
        {
            ActivityCostExchange msg = (ActivityCostExchange)Protocol.parseFromArray("ActivityCostExchange", buf);
            if (null != updateAllStartCostExchange)
            {
                updateAllStartCostExchange(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartCostExchange must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 138. Sends the Context to updateAllCloseCostExchange; nothing is decoded.
        /// </summary>
        private int __updateAllCloseCostExchange(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseCostExchange)
            {
                updateAllCloseCostExchange(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseCostExchange must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 139. Decodes ActivityCostExchange, the same type as the two start handlers, and
        /// passes it to updateCostExchangeValue.
        /// </summary>
        private int __updateCostExchangeValue(Context cont, ByteArray buf)
        {
            ActivityCostExchange msg = (ActivityCostExchange)Protocol.parseFromArray("ActivityCostExchange", buf);
            if (null != updateCostExchangeValue)
            {
                updateCostExchangeValue(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateCostExchangeValue must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 140. Decodes ActivityLuckyPrice for updateStartActivityLuckyPrize.
        /// </summary>
        private int __updateStartActivityLuckyPrize(Context cont, ByteArray buf)
        {
            ActivityLuckyPrice msg = (ActivityLuckyPrice)Protocol.parseFromArray("ActivityLuckyPrice", buf);
            if (null != updateStartActivityLuckyPrize)
            {
                updateStartActivityLuckyPrize(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateStartActivityLuckyPrize must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 141. Decodes ActivityLuckyPrice and calls updateAllStartActivityLuckyPrize.
        /// </summary>
        private int __updateAllStartActivityLuckyPrize(Context cont, ByteArray buf)
        {
            ActivityLuckyPrice msg = (ActivityLuckyPrice)Protocol.parseFromArray("ActivityLuckyPrice", buf);
            if (null != updateAllStartActivityLuckyPrize)
            {
                updateAllStartActivityLuckyPrize(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateAllStartActivityLuckyPrize must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 142. updateAllCloseActivityLuckyPrize receives the Context; buf is ignored.
        /// </summary>
        private int __updateAllCloseActivityLuckyPrize(Context cont, ByteArray buf)
        {
            if (null != updateAllCloseActivityLuckyPrize)
            {
                updateAllCloseActivityLuckyPrize(cont);
            }
            else
            {
                ObjectMgr.trace("function updateAllCloseActivityLuckyPrize must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 143. Decodes LuckyPriceVale for updateActivityLuckyPrizeInfo; the type string must
        /// keep that spelling to match the cast.
        /// </summary>
        private int __updateActivityLuckyPrizeInfo(Context cont, ByteArray buf)
        {
            LuckyPriceVale msg = (LuckyPriceVale)Protocol.parseFromArray("LuckyPriceVale", buf);
            if (null != updateActivityLuckyPrizeInfo)
            {
                updateActivityLuckyPrizeInfo(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function updateActivityLuckyPrizeInfo must override!");
            }
            return 0;
        }
        /// <summary>
        /// Index 144, the last entry. Decodes LuckyPriceRecord and calls addLuckyPrizeRecord once
        /// per message, or writes a trace line when it is null.
        /// </summary>
        private int __addLuckyPrizeRecord(Context cont, ByteArray buf)
        {
            LuckyPriceRecord msg = (LuckyPriceRecord)Protocol.parseFromArray("LuckyPriceRecord", buf);
            if (null != addLuckyPrizeRecord)
            {
                addLuckyPrizeRecord(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function addLuckyPrizeRecord must override!");
            }
            return 0;
        }
    }
};
