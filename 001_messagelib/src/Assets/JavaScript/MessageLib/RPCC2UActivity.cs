/*
 * Client-side proxy for the remote "C2UActivity" interface: one class holds 53 numbered request
 * slots, the async methods that send to them, and the callbacks that receive their replies. A
 * caller assigns the public *_response and *_exception delegate fields, then calls a *_async
 * method, which hands its slot index, request message and this object to the inherited __async.
 * The constructor builds one rpc.OperInfo per index; for every slot except 12 it binds a private
 * __*_response and __*_exception wrapper. A reply buffer reaching a wrapper is parsed by type
 * name, passed to rpc.ObjectMgr.response, and then handed to the matching public delegate, or
 * reported through rpc.ObjectMgr.trace when that delegate is unset.
 */
namespace idlrpc {
  /// <summary>
  /// The public delegate fields are the only extension point, and the private wrappers read them on
  /// every reply rather than caching them. A handler assigned or cleared after a request is sent,
  /// but before its reply arrives, therefore decides what runs for that reply. Because these are
  /// plain fields and not events, assigning with = replaces any earlier handler, while += chains
  /// handlers into one multicast delegate that the wrapper invokes as a single call.
  /// </summary>
  public class RPCC2UActivity : rpc.RpcObject {
    /// <summary>
    /// Assigned to the inherited identity field in the constructor, so every instance carries the
    /// same interface name alongside its netNumber.
    /// </summary>
    public const string __identity = "C2UActivity";
    /// <summary>
    /// One response callback per operation, 52 in all; the wrapper for slot N reads the matching
    /// field here. Each field is typed by its own nested delegate type, so the payload a handler
    /// receives is fixed by that type, for example msg.RetCode for
    /// getAwardActivityRecharge_response. While a field is null, a reply for that operation still
    /// goes to rpc.ObjectMgr.response, but no code of the caller runs and a trace line is written
    /// instead.
    /// </summary>
    public RPCC2UActivity.getAwardActivityRecharge_responseHandler getAwardActivityRecharge_response;
    public RPCC2UActivity.getAwardActivityRechargeT_responseHandler getAwardActivityRechargeT_response;
    public RPCC2UActivity.getAwardActivityRechargeF_responseHandler getAwardActivityRechargeF_response;
    public RPCC2UActivity.buyYungou_responseHandler buyYungou_response;
    public RPCC2UActivity.getActivityYungou_responseHandler getActivityYungou_response;
    public RPCC2UActivity.getActivityYungouLastValue_responseHandler getActivityYungouLastValue_response;
    public RPCC2UActivity.freeJianbao_responseHandler freeJianbao_response;
    public RPCC2UActivity.jianbao_responseHandler jianbao_response;
    public RPCC2UActivity.getHighWard_responseHandler getHighWard_response;
    public RPCC2UActivity.buyYanhua_responseHandler buyYanhua_response;
    public RPCC2UActivity.hitEgg_responseHandler hitEgg_response;
    public RPCC2UActivity.hitAllEgg_responseHandler hitAllEgg_response;
    public RPCC2UActivity.flushFreeEgg_responseHandler flushFreeEgg_response;
    public RPCC2UActivity.flushAllEgg_responseHandler flushAllEgg_response;
    public RPCC2UActivity.getAwardEggExtraReward_responseHandler getAwardEggExtraReward_response;
    public RPCC2UActivity.buyKFCBPack_responseHandler buyKFCBPack_response;
    public RPCC2UActivity.changeKFCBRedPoint_responseHandler changeKFCBRedPoint_response;
    public RPCC2UActivity.fanPaiOnce_responseHandler fanPaiOnce_response;
    public RPCC2UActivity.fanPaiAll_responseHandler fanPaiAll_response;
    public RPCC2UActivity.fanPaiReqUpdate_responseHandler fanPaiReqUpdate_response;
    public RPCC2UActivity.niudan_responseHandler niudan_response;
    public RPCC2UActivity.getAwardNiudanReward_responseHandler getAwardNiudanReward_response;
    public RPCC2UActivity.buyJuhuasuanSmallPackGift_responseHandler buyJuhuasuanSmallPackGift_response;
    public RPCC2UActivity.buyJuhuasuanBigPackGift_responseHandler buyJuhuasuanBigPackGift_response;
    public RPCC2UActivity.buyLucky_responseHandler buyLucky_response;
    public RPCC2UActivity.exchangeLucky_responseHandler exchangeLucky_response;
    public RPCC2UActivity.buySlotmachines_responseHandler buySlotmachines_response;
    public RPCC2UActivity.getSlotmachinesAccReward_responseHandler getSlotmachinesAccReward_response;
    public RPCC2UActivity.getInfoJC_responseHandler getInfoJC_response;
    public RPCC2UActivity.wish_responseHandler wish_response;
    public RPCC2UActivity.clickBox_responseHandler clickBox_response;
    public RPCC2UActivity.getLuckBoxInfo_responseHandler getLuckBoxInfo_response;
    public RPCC2UActivity.getPay_responseHandler getPay_response;
    public RPCC2UActivity.getComsume_responseHandler getComsume_response;
    public RPCC2UActivity.getOpenLuckBox_responseHandler getOpenLuckBox_response;
    public RPCC2UActivity.getPayReturn_responseHandler getPayReturn_response;
    public RPCC2UActivity.getComsumeReturn_responseHandler getComsumeReturn_response;
    public RPCC2UActivity.commitYetiItem_responseHandler commitYetiItem_response;
    public RPCC2UActivity.commitYetiGold_responseHandler commitYetiGold_response;
    public RPCC2UActivity.getYetiAllAccAward_responseHandler getYetiAllAccAward_response;
    public RPCC2UActivity.getLoginAward_responseHandler getLoginAward_response;
    public RPCC2UActivity.getLoginAccAward_responseHandler getLoginAccAward_response;
    public RPCC2UActivity.getRewardPai_responseHandler getRewardPai_response;
    public RPCC2UActivity.getRewardBoss_responseHandler getRewardBoss_response;
    public RPCC2UActivity.getRewardXianMeng_responseHandler getRewardXianMeng_response;
    public RPCC2UActivity.exchangeItemJizinew_responseHandler exchangeItemJizinew_response;
    public RPCC2UActivity.getRewardPerfect_responseHandler getRewardPerfect_response;
    public RPCC2UActivity.getAwardActivityRechargeB_responseHandler getAwardActivityRechargeB_response;
    public RPCC2UActivity.getRechargeSelect_responseHandler getRechargeSelect_response;
    public RPCC2UActivity.getCostGiftBag_responseHandler getCostGiftBag_response;
    public RPCC2UActivity.getCostExchange_responseHandler getCostExchange_response;
    public RPCC2UActivity.buyLuckPrize_responseHandler buyLuckPrize_response;
    /// <summary>
    /// Error callbacks, one per operation, parallel to the response fields above and read in the
    /// same way by the __*_exception wrappers. They receive only the int error code passed in by
    /// the rpc layer; this class does not interpret, map or log that code itself, so its meaning
    /// must come from the rpc layer or the server side.
    /// </summary>
    public RPCC2UActivity.getAwardActivityRecharge_exceptionHandler getAwardActivityRecharge_exception;
    public RPCC2UActivity.getAwardActivityRechargeT_exceptionHandler getAwardActivityRechargeT_exception;
    public RPCC2UActivity.getAwardActivityRechargeF_exceptionHandler getAwardActivityRechargeF_exception;
    public RPCC2UActivity.buyYungou_exceptionHandler buyYungou_exception;
    public RPCC2UActivity.getActivityYungou_exceptionHandler getActivityYungou_exception;
    public RPCC2UActivity.getActivityYungouLastValue_exceptionHandler getActivityYungouLastValue_exception;
    public RPCC2UActivity.freeJianbao_exceptionHandler freeJianbao_exception;
    public RPCC2UActivity.jianbao_exceptionHandler jianbao_exception;
    public RPCC2UActivity.getHighWard_exceptionHandler getHighWard_exception;
    public RPCC2UActivity.buyYanhua_exceptionHandler buyYanhua_exception;
    public RPCC2UActivity.hitEgg_exceptionHandler hitEgg_exception;
    public RPCC2UActivity.hitAllEgg_exceptionHandler hitAllEgg_exception;
    public RPCC2UActivity.flushFreeEgg_exceptionHandler flushFreeEgg_exception;
    public RPCC2UActivity.flushAllEgg_exceptionHandler flushAllEgg_exception;
    public RPCC2UActivity.getAwardEggExtraReward_exceptionHandler getAwardEggExtraReward_exception;
    public RPCC2UActivity.buyKFCBPack_exceptionHandler buyKFCBPack_exception;
    public RPCC2UActivity.changeKFCBRedPoint_exceptionHandler changeKFCBRedPoint_exception;
    public RPCC2UActivity.fanPaiOnce_exceptionHandler fanPaiOnce_exception;
    public RPCC2UActivity.fanPaiAll_exceptionHandler fanPaiAll_exception;
    public RPCC2UActivity.fanPaiReqUpdate_exceptionHandler fanPaiReqUpdate_exception;
    public RPCC2UActivity.niudan_exceptionHandler niudan_exception;
    public RPCC2UActivity.getAwardNiudanReward_exceptionHandler getAwardNiudanReward_exception;
    public RPCC2UActivity.buyJuhuasuanSmallPackGift_exceptionHandler buyJuhuasuanSmallPackGift_exception;
    public RPCC2UActivity.buyJuhuasuanBigPackGift_exceptionHandler buyJuhuasuanBigPackGift_exception;
    public RPCC2UActivity.buyLucky_exceptionHandler buyLucky_exception;
    public RPCC2UActivity.exchangeLucky_exceptionHandler exchangeLucky_exception;
    public RPCC2UActivity.buySlotmachines_exceptionHandler buySlotmachines_exception;
    public RPCC2UActivity.getSlotmachinesAccReward_exceptionHandler getSlotmachinesAccReward_exception;
    public RPCC2UActivity.getInfoJC_exceptionHandler getInfoJC_exception;
    public RPCC2UActivity.wish_exceptionHandler wish_exception;
    public RPCC2UActivity.clickBox_exceptionHandler clickBox_exception;
    public RPCC2UActivity.getLuckBoxInfo_exceptionHandler getLuckBoxInfo_exception;
    public RPCC2UActivity.getPay_exceptionHandler getPay_exception;
    public RPCC2UActivity.getComsume_exceptionHandler getComsume_exception;
    public RPCC2UActivity.getOpenLuckBox_exceptionHandler getOpenLuckBox_exception;
    public RPCC2UActivity.getPayReturn_exceptionHandler getPayReturn_exception;
    public RPCC2UActivity.getComsumeReturn_exceptionHandler getComsumeReturn_exception;
    public RPCC2UActivity.commitYetiItem_exceptionHandler commitYetiItem_exception;
    public RPCC2UActivity.commitYetiGold_exceptionHandler commitYetiGold_exception;
    public RPCC2UActivity.getYetiAllAccAward_exceptionHandler getYetiAllAccAward_exception;
    public RPCC2UActivity.getLoginAward_exceptionHandler getLoginAward_exception;
    public RPCC2UActivity.getLoginAccAward_exceptionHandler getLoginAccAward_exception;
    public RPCC2UActivity.getRewardPai_exceptionHandler getRewardPai_exception;
    public RPCC2UActivity.getRewardBoss_exceptionHandler getRewardBoss_exception;
    public RPCC2UActivity.getRewardXianMeng_exceptionHandler getRewardXianMeng_exception;
    public RPCC2UActivity.exchangeItemJizinew_exceptionHandler exchangeItemJizinew_exception;
    public RPCC2UActivity.getRewardPerfect_exceptionHandler getRewardPerfect_exception;
    public RPCC2UActivity.getAwardActivityRechargeB_exceptionHandler getAwardActivityRechargeB_exception;
    public RPCC2UActivity.getRechargeSelect_exceptionHandler getRechargeSelect_exception;
    public RPCC2UActivity.getCostGiftBag_exceptionHandler getCostGiftBag_exception;
    public RPCC2UActivity.getCostExchange_exceptionHandler getCostExchange_exception;
    public RPCC2UActivity.buyLuckPrize_exceptionHandler buyLuckPrize_exception;
    /// <summary>
    /// Each operation has its own delegate type even where signatures match, as they do for every
    /// operation returning msg.RetCode. A method with the right signature converts to any of them,
    /// so one method can be attached to several fields, but a delegate instance created as one type
    /// cannot be stored in another type's field without being wrapped again.
    /// </summary>
    public delegate void getAwardActivityRecharge_responseHandler(msg.RetCode msg);
    public delegate void getAwardActivityRechargeT_responseHandler(msg.RetCode msg);
    public delegate void getAwardActivityRechargeF_responseHandler(msg.RetCode msg);
    public delegate void buyYungou_responseHandler(msg.RetCode msg);
    public delegate void getActivityYungou_responseHandler(msg.RetCode msg);
    /// <summary>
    /// The first operation whose reply is not msg.RetCode; its wrapper parses the buffer under the
    /// name "ActivityYungouLastValue" instead.
    /// </summary>
    public delegate void getActivityYungouLastValue_responseHandler(msg.ActivityYungouLastValue msg);
    /// <summary>
    /// freeJianbao and jianbao both deliver msg.JianbaoValue, parsed under the same type name, so a
    /// single method with that parameter can serve both fields when the caller does not need to
    /// know which request produced the reply.
    /// </summary>
    public delegate void freeJianbao_responseHandler(msg.JianbaoValue msg);
    public delegate void jianbao_responseHandler(msg.JianbaoValue msg);
    public delegate void getHighWard_responseHandler(msg.RetCode msg);
    /// <summary>
    /// buyYanhua takes no request body but returns a typed value, msg.ActivityYanhuaValue, rather
    /// than a plain msg.RetCode.
    /// </summary>
    public delegate void buyYanhua_responseHandler(msg.ActivityYanhuaValue msg);
    /// <summary>
    /// hitEgg returns a single msg.EggValue, while hitAllEgg on the next line returns
    /// msg.EggValueList, so handlers written for one cannot be attached to the other.
    /// </summary>
    public delegate void hitEgg_responseHandler(msg.EggValue msg);
    public delegate void hitAllEgg_responseHandler(msg.EggValueList msg);
    public delegate void flushFreeEgg_responseHandler(msg.RetCode msg);
    public delegate void flushAllEgg_responseHandler(msg.RetCode msg);
    public delegate void getAwardEggExtraReward_responseHandler(msg.RetCode msg);
    public delegate void buyKFCBPack_responseHandler(msg.RetCode msg);
    public delegate void changeKFCBRedPoint_responseHandler(msg.RetCode msg);
    /// <summary>
    /// fanPaiOnce and fanPaiAll share the reply type msg.ActivityFanpaiTopPrizeValue, while
    /// fanPaiReqUpdate, the third operation in that group, returns only msg.RetCode.
    /// </summary>
    public delegate void fanPaiOnce_responseHandler(msg.ActivityFanpaiTopPrizeValue msg);
    public delegate void fanPaiAll_responseHandler(msg.ActivityFanpaiTopPrizeValue msg);
    public delegate void fanPaiReqUpdate_responseHandler(msg.RetCode msg);
    /// <summary>
    /// msg.ActivityNiudanAward is the reply type for four operations: niudan here and
    /// commitYetiItem, commitYetiGold and getYetiAllAccAward further down.
    /// </summary>
    public delegate void niudan_responseHandler(msg.ActivityNiudanAward msg);
    public delegate void getAwardNiudanReward_responseHandler(msg.RetCode msg);
    public delegate void buyJuhuasuanSmallPackGift_responseHandler(msg.RetCode msg);
    public delegate void buyJuhuasuanBigPackGift_responseHandler(msg.RetCode msg);
    /// <summary>
    /// Four operations, buyLucky, exchangeLucky, buySlotmachines and getSlotmachinesAccReward, all
    /// deliver msg.ActivityLuckyAward.
    /// </summary>
    public delegate void buyLucky_responseHandler(msg.ActivityLuckyAward msg);
    public delegate void exchangeLucky_responseHandler(msg.ActivityLuckyAward msg);
    public delegate void buySlotmachines_responseHandler(msg.ActivityLuckyAward msg);
    public delegate void getSlotmachinesAccReward_responseHandler(msg.ActivityLuckyAward msg);
    /// <summary>
    /// getInfoJC and clickBox both deliver msg.ActivityUpdeteJCWish, while wish in between delivers
    /// msg.ActivityWishUpdete; the type names are used exactly as written, including in the parse
    /// strings, so renaming one here alone would not match the parser.
    /// </summary>
    public delegate void getInfoJC_responseHandler(msg.ActivityUpdeteJCWish msg);
    public delegate void wish_responseHandler(msg.ActivityWishUpdete msg);
    public delegate void clickBox_responseHandler(msg.ActivityUpdeteJCWish msg);
    public delegate void getLuckBoxInfo_responseHandler(msg.ActivityLuckBoxDateInfo msg);
    /// <summary>
    /// getPay and getComsume share msg.ActivityAddUpInfo, whereas their counterparts getPayReturn
    /// and getComsumeReturn each have their own reply type, msg.ActivityGetPay and
    /// msg.ActivityGetComsume.
    /// </summary>
    public delegate void getPay_responseHandler(msg.ActivityAddUpInfo msg);
    public delegate void getComsume_responseHandler(msg.ActivityAddUpInfo msg);
    public delegate void getOpenLuckBox_responseHandler(msg.ActivityOpenLuckBox msg);
    public delegate void getPayReturn_responseHandler(msg.ActivityGetPay msg);
    public delegate void getComsumeReturn_responseHandler(msg.ActivityGetComsume msg);
    public delegate void commitYetiItem_responseHandler(msg.ActivityNiudanAward msg);
    public delegate void commitYetiGold_responseHandler(msg.ActivityNiudanAward msg);
    public delegate void getYetiAllAccAward_responseHandler(msg.ActivityNiudanAward msg);
    public delegate void getLoginAward_responseHandler(msg.RetCode msg);
    public delegate void getLoginAccAward_responseHandler(msg.RetCode msg);
    public delegate void getRewardPai_responseHandler(msg.RetCode msg);
    public delegate void getRewardBoss_responseHandler(msg.RetCode msg);
    public delegate void getRewardXianMeng_responseHandler(msg.RetCode msg);
    /// <summary>
    /// exchangeItemJizinew is the one operation returning msg.JiziDropState.
    /// </summary>
    public delegate void exchangeItemJizinew_responseHandler(msg.JiziDropState msg);
    public delegate void getRewardPerfect_responseHandler(msg.RetCode msg);
    public delegate void getAwardActivityRechargeB_responseHandler(msg.RetCode msg);
    public delegate void getRechargeSelect_responseHandler(msg.RetCode msg);
    public delegate void getCostGiftBag_responseHandler(msg.RetCode msg);
    public delegate void getCostExchange_responseHandler(msg.RetCode msg);
    /// <summary>
    /// buyLuckPrize, the last operation, returns msg.ActivityLuckyPrizeAward, which is a different
    /// type from the msg.ActivityLuckyAward used by buyLucky.
    /// </summary>
    public delegate void buyLuckPrize_responseHandler(msg.ActivityLuckyPrizeAward msg);
    /// <summary>
    /// Every exception delegate has the same int-only signature, so unlike the response side a
    /// single error method can be attached to all 52 exception fields.
    /// </summary>
    public delegate void getAwardActivityRecharge_exceptionHandler(int error);
    public delegate void getAwardActivityRechargeT_exceptionHandler(int error);
    public delegate void getAwardActivityRechargeF_exceptionHandler(int error);
    public delegate void buyYungou_exceptionHandler(int error);
    public delegate void getActivityYungou_exceptionHandler(int error);
    public delegate void getActivityYungouLastValue_exceptionHandler(int error);
    public delegate void freeJianbao_exceptionHandler(int error);
    public delegate void jianbao_exceptionHandler(int error);
    public delegate void getHighWard_exceptionHandler(int error);
    public delegate void buyYanhua_exceptionHandler(int error);
    public delegate void hitEgg_exceptionHandler(int error);
    public delegate void hitAllEgg_exceptionHandler(int error);
    public delegate void flushFreeEgg_exceptionHandler(int error);
    public delegate void flushAllEgg_exceptionHandler(int error);
    public delegate void getAwardEggExtraReward_exceptionHandler(int error);
    public delegate void buyKFCBPack_exceptionHandler(int error);
    public delegate void changeKFCBRedPoint_exceptionHandler(int error);
    public delegate void fanPaiOnce_exceptionHandler(int error);
    public delegate void fanPaiAll_exceptionHandler(int error);
    public delegate void fanPaiReqUpdate_exceptionHandler(int error);
    public delegate void niudan_exceptionHandler(int error);
    public delegate void getAwardNiudanReward_exceptionHandler(int error);
    public delegate void buyJuhuasuanSmallPackGift_exceptionHandler(int error);
    public delegate void buyJuhuasuanBigPackGift_exceptionHandler(int error);
    public delegate void buyLucky_exceptionHandler(int error);
    public delegate void exchangeLucky_exceptionHandler(int error);
    public delegate void buySlotmachines_exceptionHandler(int error);
    public delegate void getSlotmachinesAccReward_exceptionHandler(int error);
    public delegate void getInfoJC_exceptionHandler(int error);
    public delegate void wish_exceptionHandler(int error);
    public delegate void clickBox_exceptionHandler(int error);
    public delegate void getLuckBoxInfo_exceptionHandler(int error);
    public delegate void getPay_exceptionHandler(int error);
    public delegate void getComsume_exceptionHandler(int error);
    public delegate void getOpenLuckBox_exceptionHandler(int error);
    public delegate void getPayReturn_exceptionHandler(int error);
    public delegate void getComsumeReturn_exceptionHandler(int error);
    public delegate void commitYetiItem_exceptionHandler(int error);
    public delegate void commitYetiGold_exceptionHandler(int error);
    public delegate void getYetiAllAccAward_exceptionHandler(int error);
    public delegate void getLoginAward_exceptionHandler(int error);
    public delegate void getLoginAccAward_exceptionHandler(int error);
    public delegate void getRewardPai_exceptionHandler(int error);
    public delegate void getRewardBoss_exceptionHandler(int error);
    public delegate void getRewardXianMeng_exceptionHandler(int error);
    public delegate void exchangeItemJizinew_exceptionHandler(int error);
    public delegate void getRewardPerfect_exceptionHandler(int error);
    public delegate void getAwardActivityRechargeB_exceptionHandler(int error);
    public delegate void getRechargeSelect_exceptionHandler(int error);
    public delegate void getCostGiftBag_exceptionHandler(int error);
    public delegate void getCostExchange_exceptionHandler(int error);
    public delegate void buyLuckPrize_exceptionHandler(int error);
    /// <summary>
    /// The constructor fills the inherited state that requests and replies depend on: identity,
    /// netNumber, and one OperInfo per slot from 0 to 52. Slot numbers are positional: each *_async
    /// method hard-codes the same number its OperInfo was inserted under, so the order of these
    /// insert calls and the constants in the async methods must change together. Moving an
    /// operation to another index in only one of the two places would send replies to the wrong
    /// wrapper and parse them as the wrong type.
    /// </summary>
    public RPCC2UActivity () {
      identity = __identity;
      // Built from the two fixed arguments shown, once per instance; this class never changes it
      // afterwards.
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
      // The first argument of OperInfo is the reply wrapper, the second is always null in this
      // class, and the third is the error wrapper. Worked trace: a reply routed to slot 0 reaches
      // __getAwardActivityRecharge_response, which parses it as "RetCode" and hands it to the
      // getAwardActivityRecharge_response field.
      insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getAwardActivityRecharge_response), null, new rpc.ExceptionHandler(__getAwardActivityRecharge_exception)));
      insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__getAwardActivityRechargeT_response), null, new rpc.ExceptionHandler(__getAwardActivityRechargeT_exception)));
      insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__getAwardActivityRechargeF_response), null, new rpc.ExceptionHandler(__getAwardActivityRechargeF_exception)));
      insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__buyYungou_response), null, new rpc.ExceptionHandler(__buyYungou_exception)));
      insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__getActivityYungou_response), null, new rpc.ExceptionHandler(__getActivityYungou_exception)));
      insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__getActivityYungouLastValue_response), null, new rpc.ExceptionHandler(__getActivityYungouLastValue_exception)));
      insert(6, new rpc.OperInfo(new rpc.ResponseHandler(__freeJianbao_response), null, new rpc.ExceptionHandler(__freeJianbao_exception)));
      insert(7, new rpc.OperInfo(new rpc.ResponseHandler(__jianbao_response), null, new rpc.ExceptionHandler(__jianbao_exception)));
      insert(8, new rpc.OperInfo(new rpc.ResponseHandler(__getHighWard_response), null, new rpc.ExceptionHandler(__getHighWard_exception)));
      insert(9, new rpc.OperInfo(new rpc.ResponseHandler(__buyYanhua_response), null, new rpc.ExceptionHandler(__buyYanhua_exception)));
      insert(10, new rpc.OperInfo(new rpc.ResponseHandler(__hitEgg_response), null, new rpc.ExceptionHandler(__hitEgg_exception)));
      insert(11, new rpc.OperInfo(new rpc.ResponseHandler(__hitAllEgg_response), null, new rpc.ExceptionHandler(__hitAllEgg_exception)));
      // Slot 12 is filled with an OperInfo holding no handlers, which keeps later slots at their
      // fixed positions. Its sender, reqEggBroadcastTopPrize_async, passes null instead of this,
      // and no response or exception field exists for it in this class.
      insert(12, new rpc.OperInfo(null, null, null));
      // From here on the slot number equals the operation's position in the field list plus one,
      // because slot 12 has no field. For example flushFreeEgg is the 13th field (position 12) but
      // uses slot 13.
      insert(13, new rpc.OperInfo(new rpc.ResponseHandler(__flushFreeEgg_response), null, new rpc.ExceptionHandler(__flushFreeEgg_exception)));
      insert(14, new rpc.OperInfo(new rpc.ResponseHandler(__flushAllEgg_response), null, new rpc.ExceptionHandler(__flushAllEgg_exception)));
      insert(15, new rpc.OperInfo(new rpc.ResponseHandler(__getAwardEggExtraReward_response), null, new rpc.ExceptionHandler(__getAwardEggExtraReward_exception)));
      insert(16, new rpc.OperInfo(new rpc.ResponseHandler(__buyKFCBPack_response), null, new rpc.ExceptionHandler(__buyKFCBPack_exception)));
      insert(17, new rpc.OperInfo(new rpc.ResponseHandler(__changeKFCBRedPoint_response), null, new rpc.ExceptionHandler(__changeKFCBRedPoint_exception)));
      insert(18, new rpc.OperInfo(new rpc.ResponseHandler(__fanPaiOnce_response), null, new rpc.ExceptionHandler(__fanPaiOnce_exception)));
      insert(19, new rpc.OperInfo(new rpc.ResponseHandler(__fanPaiAll_response), null, new rpc.ExceptionHandler(__fanPaiAll_exception)));
      insert(20, new rpc.OperInfo(new rpc.ResponseHandler(__fanPaiReqUpdate_response), null, new rpc.ExceptionHandler(__fanPaiReqUpdate_exception)));
      insert(21, new rpc.OperInfo(new rpc.ResponseHandler(__niudan_response), null, new rpc.ExceptionHandler(__niudan_exception)));
      insert(22, new rpc.OperInfo(new rpc.ResponseHandler(__getAwardNiudanReward_response), null, new rpc.ExceptionHandler(__getAwardNiudanReward_exception)));
      insert(23, new rpc.OperInfo(new rpc.ResponseHandler(__buyJuhuasuanSmallPackGift_response), null, new rpc.ExceptionHandler(__buyJuhuasuanSmallPackGift_exception)));
      insert(24, new rpc.OperInfo(new rpc.ResponseHandler(__buyJuhuasuanBigPackGift_response), null, new rpc.ExceptionHandler(__buyJuhuasuanBigPackGift_exception)));
      insert(25, new rpc.OperInfo(new rpc.ResponseHandler(__buyLucky_response), null, new rpc.ExceptionHandler(__buyLucky_exception)));
      insert(26, new rpc.OperInfo(new rpc.ResponseHandler(__exchangeLucky_response), null, new rpc.ExceptionHandler(__exchangeLucky_exception)));
      insert(27, new rpc.OperInfo(new rpc.ResponseHandler(__buySlotmachines_response), null, new rpc.ExceptionHandler(__buySlotmachines_exception)));
      insert(28, new rpc.OperInfo(new rpc.ResponseHandler(__getSlotmachinesAccReward_response), null, new rpc.ExceptionHandler(__getSlotmachinesAccReward_exception)));
      insert(29, new rpc.OperInfo(new rpc.ResponseHandler(__getInfoJC_response), null, new rpc.ExceptionHandler(__getInfoJC_exception)));
      insert(30, new rpc.OperInfo(new rpc.ResponseHandler(__wish_response), null, new rpc.ExceptionHandler(__wish_exception)));
      insert(31, new rpc.OperInfo(new rpc.ResponseHandler(__clickBox_response), null, new rpc.ExceptionHandler(__clickBox_exception)));
      insert(32, new rpc.OperInfo(new rpc.ResponseHandler(__getLuckBoxInfo_response), null, new rpc.ExceptionHandler(__getLuckBoxInfo_exception)));
      insert(33, new rpc.OperInfo(new rpc.ResponseHandler(__getPay_response), null, new rpc.ExceptionHandler(__getPay_exception)));
      insert(34, new rpc.OperInfo(new rpc.ResponseHandler(__getComsume_response), null, new rpc.ExceptionHandler(__getComsume_exception)));
      insert(35, new rpc.OperInfo(new rpc.ResponseHandler(__getOpenLuckBox_response), null, new rpc.ExceptionHandler(__getOpenLuckBox_exception)));
      insert(36, new rpc.OperInfo(new rpc.ResponseHandler(__getPayReturn_response), null, new rpc.ExceptionHandler(__getPayReturn_exception)));
      insert(37, new rpc.OperInfo(new rpc.ResponseHandler(__getComsumeReturn_response), null, new rpc.ExceptionHandler(__getComsumeReturn_exception)));
      insert(38, new rpc.OperInfo(new rpc.ResponseHandler(__commitYetiItem_response), null, new rpc.ExceptionHandler(__commitYetiItem_exception)));
      insert(39, new rpc.OperInfo(new rpc.ResponseHandler(__commitYetiGold_response), null, new rpc.ExceptionHandler(__commitYetiGold_exception)));
      insert(40, new rpc.OperInfo(new rpc.ResponseHandler(__getYetiAllAccAward_response), null, new rpc.ExceptionHandler(__getYetiAllAccAward_exception)));
      insert(41, new rpc.OperInfo(new rpc.ResponseHandler(__getLoginAward_response), null, new rpc.ExceptionHandler(__getLoginAward_exception)));
      insert(42, new rpc.OperInfo(new rpc.ResponseHandler(__getLoginAccAward_response), null, new rpc.ExceptionHandler(__getLoginAccAward_exception)));
      insert(43, new rpc.OperInfo(new rpc.ResponseHandler(__getRewardPai_response), null, new rpc.ExceptionHandler(__getRewardPai_exception)));
      insert(44, new rpc.OperInfo(new rpc.ResponseHandler(__getRewardBoss_response), null, new rpc.ExceptionHandler(__getRewardBoss_exception)));
      insert(45, new rpc.OperInfo(new rpc.ResponseHandler(__getRewardXianMeng_response), null, new rpc.ExceptionHandler(__getRewardXianMeng_exception)));
      insert(46, new rpc.OperInfo(new rpc.ResponseHandler(__exchangeItemJizinew_response), null, new rpc.ExceptionHandler(__exchangeItemJizinew_exception)));
      insert(47, new rpc.OperInfo(new rpc.ResponseHandler(__getRewardPerfect_response), null, new rpc.ExceptionHandler(__getRewardPerfect_exception)));
      insert(48, new rpc.OperInfo(new rpc.ResponseHandler(__getAwardActivityRechargeB_response), null, new rpc.ExceptionHandler(__getAwardActivityRechargeB_exception)));
      insert(49, new rpc.OperInfo(new rpc.ResponseHandler(__getRechargeSelect_response), null, new rpc.ExceptionHandler(__getRechargeSelect_exception)));
      insert(50, new rpc.OperInfo(new rpc.ResponseHandler(__getCostGiftBag_response), null, new rpc.ExceptionHandler(__getCostGiftBag_exception)));
      insert(51, new rpc.OperInfo(new rpc.ResponseHandler(__getCostExchange_response), null, new rpc.ExceptionHandler(__getCostExchange_exception)));
      // The highest slot is 52, so this instance holds 53 OperInfo entries, 52 with wrappers and
      // one empty.
      insert(52, new rpc.OperInfo(new rpc.ResponseHandler(__buyLuckPrize_response), null, new rpc.ExceptionHandler(__buyLuckPrize_exception)));
    }
    /// <summary>
    /// Every sender follows the same shape: pass the fixed slot index, the request message or null,
    /// this object as the owner of the reply wrappers, and time_out, default 10, straight through
    /// to the inherited __async. Nothing is returned; results arrive only through the delegate
    /// fields. For example getAwardActivityRecharge_async(m) calls __async(0, m, this, 10), and
    /// slot 0 leads back to __getAwardActivityRecharge_response.
    /// </summary>
    public void getAwardActivityRecharge_async (msg.Int msg, int time_out = 10) {
      __async(0, msg, this, time_out);
    }
    public void getAwardActivityRechargeT_async (msg.Int msg, int time_out = 10) {
      __async(1, msg, this, time_out);
    }
    /// <summary>
    /// The only sender taking msg.ActivityRechargeFIndex; the other getAwardActivityRecharge
    /// variants, plain, T and B, take msg.Int.
    /// </summary>
    public void getAwardActivityRechargeF_async (msg.ActivityRechargeFIndex msg, int time_out = 10) {
      __async(2, msg, this, time_out);
    }
    public void buyYungou_async (msg.Int msg, int time_out = 10) {
      __async(3, msg, this, time_out);
    }
    /// <summary>
    /// Parameterless operations send null as the body; the caller can still override time_out, for
    /// example getActivityYungou_async(30) calls __async(4, null, this, 30).
    /// </summary>
    public void getActivityYungou_async (int time_out = 10) {
      __async(4, null, this, time_out);
    }
    public void getActivityYungouLastValue_async (int time_out = 10) {
      __async(5, null, this, time_out);
    }
    public void freeJianbao_async (int time_out = 10) {
      __async(6, null, this, time_out);
    }
    public void jianbao_async (int time_out = 10) {
      __async(7, null, this, time_out);
    }
    public void getHighWard_async (msg.Int msg, int time_out = 10) {
      __async(8, msg, this, time_out);
    }
    public void buyYanhua_async (int time_out = 10) {
      __async(9, null, this, time_out);
    }
    /// <summary>
    /// Worked trace: hitEgg_async(m, 5) calls __async(10, m, this, 5); slot 10 was registered with
    /// __hitEgg_response, which parses the reply as "EggValue" and passes it to hitEgg_response if
    /// that field is set.
    /// </summary>
    public void hitEgg_async (msg.Int msg, int time_out = 10) {
      __async(10, msg, this, time_out);
    }
    public void hitAllEgg_async (int time_out = 10) {
      __async(11, null, this, time_out);
    }
    /// <summary>
    /// Unlike every other sender, this passes null as the third argument, and slot 12 carries no
    /// handlers, so no wrapper in this class processes a reply to this request.
    /// </summary>
    public void reqEggBroadcastTopPrize_async (int time_out = 10) {
      __async(12, null, null, time_out);
    }
    public void flushFreeEgg_async (int time_out = 10) {
      __async(13, null, this, time_out);
    }
    public void flushAllEgg_async (int time_out = 10) {
      __async(14, null, this, time_out);
    }
    public void getAwardEggExtraReward_async (msg.Int msg, int time_out = 10) {
      __async(15, msg, this, time_out);
    }
    public void buyKFCBPack_async (msg.Int msg, int time_out = 10) {
      __async(16, msg, this, time_out);
    }
    public void changeKFCBRedPoint_async (int time_out = 10) {
      __async(17, null, this, time_out);
    }
    public void fanPaiOnce_async (msg.Int msg, int time_out = 10) {
      __async(18, msg, this, time_out);
    }
    public void fanPaiAll_async (int time_out = 10) {
      __async(19, null, this, time_out);
    }
    public void fanPaiReqUpdate_async (int time_out = 10) {
      __async(20, null, this, time_out);
    }
    public void niudan_async (msg.Int msg, int time_out = 10) {
      __async(21, msg, this, time_out);
    }
    public void getAwardNiudanReward_async (msg.Int msg, int time_out = 10) {
      __async(22, msg, this, time_out);
    }
    public void buyJuhuasuanSmallPackGift_async (msg.Int msg, int time_out = 10) {
      __async(23, msg, this, time_out);
    }
    public void buyJuhuasuanBigPackGift_async (int time_out = 10) {
      __async(24, null, this, time_out);
    }
    public void buyLucky_async (msg.Int msg, int time_out = 10) {
      __async(25, msg, this, time_out);
    }
    public void exchangeLucky_async (msg.Int msg, int time_out = 10) {
      __async(26, msg, this, time_out);
    }
    public void buySlotmachines_async (msg.Int msg, int time_out = 10) {
      __async(27, msg, this, time_out);
    }
    public void getSlotmachinesAccReward_async (msg.Int msg, int time_out = 10) {
      __async(28, msg, this, time_out);
    }
    public void getInfoJC_async (int time_out = 10) {
      __async(29, null, this, time_out);
    }
    /// <summary>
    /// The only sender whose request body is msg.MyString.
    /// </summary>
    public void wish_async (msg.MyString msg, int time_out = 10) {
      __async(30, msg, this, time_out);
    }
    public void clickBox_async (msg.Int msg, int time_out = 10) {
      __async(31, msg, this, time_out);
    }
    public void getLuckBoxInfo_async (int time_out = 10) {
      __async(32, null, this, time_out);
    }
    public void getPay_async (msg.Int msg, int time_out = 10) {
      __async(33, msg, this, time_out);
    }
    public void getComsume_async (msg.Int msg, int time_out = 10) {
      __async(34, msg, this, time_out);
    }
    public void getOpenLuckBox_async (int time_out = 10) {
      __async(35, null, this, time_out);
    }
    public void getPayReturn_async (msg.Int msg, int time_out = 10) {
      __async(36, msg, this, time_out);
    }
    public void getComsumeReturn_async (msg.Int msg, int time_out = 10) {
      __async(37, msg, this, time_out);
    }
    /// <summary>
    /// commitYetiItem sends msg.ActivityCommitYetiItemList and commitYetiGold, next, sends
    /// msg.ActivityCommitYetiGold; both replies are msg.ActivityNiudanAward.
    /// </summary>
    public void commitYetiItem_async (msg.ActivityCommitYetiItemList msg, int time_out = 10) {
      __async(38, msg, this, time_out);
    }
    public void commitYetiGold_async (msg.ActivityCommitYetiGold msg, int time_out = 10) {
      __async(39, msg, this, time_out);
    }
    public void getYetiAllAccAward_async (msg.Int msg, int time_out = 10) {
      __async(40, msg, this, time_out);
    }
    public void getLoginAward_async (msg.Int msg, int time_out = 10) {
      __async(41, msg, this, time_out);
    }
    public void getLoginAccAward_async (msg.Int msg, int time_out = 10) {
      __async(42, msg, this, time_out);
    }
    public void getRewardPai_async (msg.Int msg, int time_out = 10) {
      __async(43, msg, this, time_out);
    }
    public void getRewardBoss_async (msg.Int msg, int time_out = 10) {
      __async(44, msg, this, time_out);
    }
    public void getRewardXianMeng_async (msg.Int msg, int time_out = 10) {
      __async(45, msg, this, time_out);
    }
    public void exchangeItemJizinew_async (msg.Int msg, int time_out = 10) {
      __async(46, msg, this, time_out);
    }
    public void getRewardPerfect_async (msg.Int msg, int time_out = 10) {
      __async(47, msg, this, time_out);
    }
    public void getAwardActivityRechargeB_async (msg.Int msg, int time_out = 10) {
      __async(48, msg, this, time_out);
    }
    public void getRechargeSelect_async (msg.Int msg, int time_out = 10) {
      __async(49, msg, this, time_out);
    }
    /// <summary>
    /// getCostGiftBag sends no body, while its neighbour getCostExchange sends msg.Int.
    /// </summary>
    public void getCostGiftBag_async (int time_out = 10) {
      __async(50, null, this, time_out);
    }
    public void getCostExchange_async (msg.Int msg, int time_out = 10) {
      __async(51, msg, this, time_out);
    }
    /// <summary>
    /// The last sender, slot 52, sends no body; its reply is parsed as "ActivityLuckyPrizeAward".
    /// </summary>
    public void buyLuckPrize_async (int time_out = 10) {
      __async(52, null, this, time_out);
    }
    /// <summary>
    /// All reply wrappers share this sequence: parse the buffer under a type-name string, cast it
    /// to the matching msg type, report it to rpc.ObjectMgr.response, then invoke the caller's
    /// delegate or trace if none. The string and the cast type must name the same message,
    /// otherwise the cast throws InvalidCastException before either the shared response hook or the
    /// caller's handler runs.
    /// </summary>
    void __getAwardActivityRecharge_response (rpc.ByteArray buf) {
      // An explicit reference cast passes a null result through unchanged, so if parsing yields
      // null, both ObjectMgr.response and the handler receive null; a non-null object of another
      // type makes the cast throw.
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      // Runs before the null check on the delegate field, so the shared response hook sees every
      // parsed reply, whether or not a caller handler is assigned.
      rpc.ObjectMgr.response(retRes_);
      if (this.getAwardActivityRecharge_response != null) {
        this.getAwardActivityRecharge_response(retRes_);
        // Returning here skips the trace, so the trace line appears only when no handler was
        // assigned.
        return ;
      }
      // The fallback only writes a trace line; the reply object is not kept or retried, so a reply
      // arriving while no handler is set is lost to the caller.
      rpc.ObjectMgr.trace(@"function getAwardActivityRecharge must override!");
    }
    /// <summary>
    /// Error wrappers skip parsing and the ObjectMgr.response call entirely: err goes straight to
    /// the delegate, or, when the delegate is null, to the same trace text used by the response
    /// wrapper.
    /// </summary>
    void __getAwardActivityRecharge_exception (int err) {
      if (this.getAwardActivityRecharge_exception != null) {
        this.getAwardActivityRecharge_exception(err);
        return ;
      }
      // The message is identical to the one in the response wrapper above, so a trace line alone
      // does not tell whether a reply or an error went unhandled.
      rpc.ObjectMgr.trace(@"function getAwardActivityRecharge must override!");
    }
    /// <summary>
    /// Same shape as slot 0 but bound to slot 1; the "T" and "F" variants have their own fields, so
    /// a handler assigned to one of them does not receive the others' replies.
    /// </summary>
    void __getAwardActivityRechargeT_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getAwardActivityRechargeT_response != null) {
        this.getAwardActivityRechargeT_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardActivityRechargeT must override!");
    }
    void __getAwardActivityRechargeT_exception (int err) {
      if (this.getAwardActivityRechargeT_exception != null) {
        this.getAwardActivityRechargeT_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardActivityRechargeT must override!");
    }
    /// <summary>
    /// The request for this slot is msg.ActivityRechargeFIndex, but the reply is still parsed as
    /// "RetCode".
    /// </summary>
    void __getAwardActivityRechargeF_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getAwardActivityRechargeF_response != null) {
        this.getAwardActivityRechargeF_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardActivityRechargeF must override!");
    }
    void __getAwardActivityRechargeF_exception (int err) {
      if (this.getAwardActivityRechargeF_exception != null) {
        this.getAwardActivityRechargeF_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardActivityRechargeF must override!");
    }
    void __buyYungou_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buyYungou_response != null) {
        this.buyYungou_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyYungou must override!");
    }
    void __buyYungou_exception (int err) {
      if (this.buyYungou_exception != null) {
        this.buyYungou_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyYungou must override!");
    }
    /// <summary>
    /// Slots 3 and 4 both parse "RetCode"; each still reads only its own field, so a shared handler
    /// must be assigned to both fields.
    /// </summary>
    void __getActivityYungou_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getActivityYungou_response != null) {
        this.getActivityYungou_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getActivityYungou must override!");
    }
    void __getActivityYungou_exception (int err) {
      if (this.getActivityYungou_exception != null) {
        this.getActivityYungou_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getActivityYungou must override!");
    }
    /// <summary>
    /// First wrapper whose parse name is not "RetCode": the string "ActivityYungouLastValue" and
    /// the cast type must stay in step with the delegate's parameter type on the
    /// getActivityYungouLastValue_responseHandler declaration.
    /// </summary>
    void __getActivityYungouLastValue_response (rpc.ByteArray buf) {
      msg.ActivityYungouLastValue retRes_ = ((msg.ActivityYungouLastValue)(rpc.Protocol.parseFromArray(@"ActivityYungouLastValue", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getActivityYungouLastValue_response != null) {
        this.getActivityYungouLastValue_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getActivityYungouLastValue must override!");
    }
    void __getActivityYungouLastValue_exception (int err) {
      if (this.getActivityYungouLastValue_exception != null) {
        this.getActivityYungouLastValue_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getActivityYungouLastValue must override!");
    }
    /// <summary>
    /// freeJianbao and jianbao parse the same "JianbaoValue" type, but each wrapper checks only its
    /// own field, so one method assigned to both is invoked once per reply.
    /// </summary>
    void __freeJianbao_response (rpc.ByteArray buf) {
      msg.JianbaoValue retRes_ = ((msg.JianbaoValue)(rpc.Protocol.parseFromArray(@"JianbaoValue", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.freeJianbao_response != null) {
        this.freeJianbao_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function freeJianbao must override!");
    }
    void __freeJianbao_exception (int err) {
      if (this.freeJianbao_exception != null) {
        this.freeJianbao_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function freeJianbao must override!");
    }
    void __jianbao_response (rpc.ByteArray buf) {
      msg.JianbaoValue retRes_ = ((msg.JianbaoValue)(rpc.Protocol.parseFromArray(@"JianbaoValue", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.jianbao_response != null) {
        this.jianbao_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function jianbao must override!");
    }
    void __jianbao_exception (int err) {
      if (this.jianbao_exception != null) {
        this.jianbao_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function jianbao must override!");
    }
    /// <summary>
    /// Reply for slot 8; the request carried a msg.Int body.
    /// </summary>
    void __getHighWard_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getHighWard_response != null) {
        this.getHighWard_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getHighWard must override!");
    }
    void __getHighWard_exception (int err) {
      if (this.getHighWard_exception != null) {
        this.getHighWard_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getHighWard must override!");
    }
    /// <summary>
    /// The request for slot 9 carries no body, yet the reply is a typed msg.ActivityYanhuaValue
    /// rather than a status code.
    /// </summary>
    void __buyYanhua_response (rpc.ByteArray buf) {
      msg.ActivityYanhuaValue retRes_ = ((msg.ActivityYanhuaValue)(rpc.Protocol.parseFromArray(@"ActivityYanhuaValue", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buyYanhua_response != null) {
        this.buyYanhua_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyYanhua must override!");
    }
    void __buyYanhua_exception (int err) {
      if (this.buyYanhua_exception != null) {
        this.buyYanhua_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyYanhua must override!");
    }
    /// <summary>
    /// Worked case: with hitEgg_response left null, a reply at slot 10 is parsed as EggValue,
    /// passed to ObjectMgr.response, and then only produces the trace "function hitEgg must
    /// override!".
    /// </summary>
    void __hitEgg_response (rpc.ByteArray buf) {
      msg.EggValue retRes_ = ((msg.EggValue)(rpc.Protocol.parseFromArray(@"EggValue", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.hitEgg_response != null) {
        this.hitEgg_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function hitEgg must override!");
    }
    void __hitEgg_exception (int err) {
      if (this.hitEgg_exception != null) {
        this.hitEgg_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function hitEgg must override!");
    }
    /// <summary>
    /// Reply for slot 11, parsed as an EggValueList; handlers for single-egg replies cannot be
    /// reused here because the parameter type differs.
    /// </summary>
    void __hitAllEgg_response (rpc.ByteArray buf) {
      msg.EggValueList retRes_ = ((msg.EggValueList)(rpc.Protocol.parseFromArray(@"EggValueList", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.hitAllEgg_response != null) {
        this.hitAllEgg_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function hitAllEgg must override!");
    }
    void __hitAllEgg_exception (int err) {
      if (this.hitAllEgg_exception != null) {
        this.hitAllEgg_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function hitAllEgg must override!");
    }
    /// <summary>
    /// Slots 13 and 14 (flushFreeEgg, flushAllEgg) sit directly after the empty slot 12 and both
    /// parse "RetCode".
    /// </summary>
    void __flushFreeEgg_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.flushFreeEgg_response != null) {
        this.flushFreeEgg_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function flushFreeEgg must override!");
    }
    void __flushFreeEgg_exception (int err) {
      if (this.flushFreeEgg_exception != null) {
        this.flushFreeEgg_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function flushFreeEgg must override!");
    }
    void __flushAllEgg_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.flushAllEgg_response != null) {
        this.flushAllEgg_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function flushAllEgg must override!");
    }
    void __flushAllEgg_exception (int err) {
      if (this.flushAllEgg_exception != null) {
        this.flushAllEgg_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function flushAllEgg must override!");
    }
    /// <summary>
    /// getAwardEggExtraReward takes a msg.Int request at slot 15 but returns only a RetCode.
    /// </summary>
    void __getAwardEggExtraReward_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getAwardEggExtraReward_response != null) {
        this.getAwardEggExtraReward_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardEggExtraReward must override!");
    }
    void __getAwardEggExtraReward_exception (int err) {
      if (this.getAwardEggExtraReward_exception != null) {
        this.getAwardEggExtraReward_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardEggExtraReward must override!");
    }
    /// <summary>
    /// Slots 16 and 17 both parse "RetCode"; buyKFCBPack sends a msg.Int body, changeKFCBRedPoint
    /// sends none.
    /// </summary>
    void __buyKFCBPack_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buyKFCBPack_response != null) {
        this.buyKFCBPack_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyKFCBPack must override!");
    }
    void __buyKFCBPack_exception (int err) {
      if (this.buyKFCBPack_exception != null) {
        this.buyKFCBPack_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyKFCBPack must override!");
    }
    void __changeKFCBRedPoint_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.changeKFCBRedPoint_response != null) {
        this.changeKFCBRedPoint_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function changeKFCBRedPoint must override!");
    }
    void __changeKFCBRedPoint_exception (int err) {
      if (this.changeKFCBRedPoint_exception != null) {
        this.changeKFCBRedPoint_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function changeKFCBRedPoint must override!");
    }
    /// <summary>
    /// fanPaiOnce (slot 18) and fanPaiAll (slot 19) parse the same "ActivityFanpaiTopPrizeValue"
    /// type; the request differs, a msg.Int body for the single call and none for the all call.
    /// </summary>
    void __fanPaiOnce_response (rpc.ByteArray buf) {
      msg.ActivityFanpaiTopPrizeValue retRes_ = ((msg.ActivityFanpaiTopPrizeValue)(rpc.Protocol.parseFromArray(@"ActivityFanpaiTopPrizeValue", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.fanPaiOnce_response != null) {
        this.fanPaiOnce_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function fanPaiOnce must override!");
    }
    void __fanPaiOnce_exception (int err) {
      if (this.fanPaiOnce_exception != null) {
        this.fanPaiOnce_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function fanPaiOnce must override!");
    }
    void __fanPaiAll_response (rpc.ByteArray buf) {
      msg.ActivityFanpaiTopPrizeValue retRes_ = ((msg.ActivityFanpaiTopPrizeValue)(rpc.Protocol.parseFromArray(@"ActivityFanpaiTopPrizeValue", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.fanPaiAll_response != null) {
        this.fanPaiAll_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function fanPaiAll must override!");
    }
    void __fanPaiAll_exception (int err) {
      if (this.fanPaiAll_exception != null) {
        this.fanPaiAll_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function fanPaiAll must override!");
    }
    /// <summary>
    /// fanPaiReqUpdate at slot 20 returns only a RetCode, unlike its two neighbours.
    /// </summary>
    void __fanPaiReqUpdate_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.fanPaiReqUpdate_response != null) {
        this.fanPaiReqUpdate_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function fanPaiReqUpdate must override!");
    }
    void __fanPaiReqUpdate_exception (int err) {
      if (this.fanPaiReqUpdate_exception != null) {
        this.fanPaiReqUpdate_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function fanPaiReqUpdate must override!");
    }
    /// <summary>
    /// Slot 21 parses "ActivityNiudanAward", the same type later used by the three Yeti wrappers;
    /// each of those wrappers still invokes only its own field.
    /// </summary>
    void __niudan_response (rpc.ByteArray buf) {
      msg.ActivityNiudanAward retRes_ = ((msg.ActivityNiudanAward)(rpc.Protocol.parseFromArray(@"ActivityNiudanAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.niudan_response != null) {
        this.niudan_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function niudan must override!");
    }
    void __niudan_exception (int err) {
      if (this.niudan_exception != null) {
        this.niudan_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function niudan must override!");
    }
    /// <summary>
    /// The companion reward call at slot 22 returns a plain RetCode rather than the award type used
    /// by niudan.
    /// </summary>
    void __getAwardNiudanReward_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getAwardNiudanReward_response != null) {
        this.getAwardNiudanReward_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardNiudanReward must override!");
    }
    void __getAwardNiudanReward_exception (int err) {
      if (this.getAwardNiudanReward_exception != null) {
        this.getAwardNiudanReward_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardNiudanReward must override!");
    }
    /// <summary>
    /// Slot 23 sends a msg.Int body; slot 24, the big pack, sends none. Both replies parse as
    /// "RetCode".
    /// </summary>
    void __buyJuhuasuanSmallPackGift_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buyJuhuasuanSmallPackGift_response != null) {
        this.buyJuhuasuanSmallPackGift_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyJuhuasuanSmallPackGift must override!");
    }
    void __buyJuhuasuanSmallPackGift_exception (int err) {
      if (this.buyJuhuasuanSmallPackGift_exception != null) {
        this.buyJuhuasuanSmallPackGift_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyJuhuasuanSmallPackGift must override!");
    }
    void __buyJuhuasuanBigPackGift_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buyJuhuasuanBigPackGift_response != null) {
        this.buyJuhuasuanBigPackGift_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyJuhuasuanBigPackGift must override!");
    }
    void __buyJuhuasuanBigPackGift_exception (int err) {
      if (this.buyJuhuasuanBigPackGift_exception != null) {
        this.buyJuhuasuanBigPackGift_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyJuhuasuanBigPackGift must override!");
    }
    /// <summary>
    /// Slots 25 to 28 all parse "ActivityLuckyAward"; a single method taking msg.ActivityLuckyAward
    /// can be assigned to all four response fields.
    /// </summary>
    void __buyLucky_response (rpc.ByteArray buf) {
      msg.ActivityLuckyAward retRes_ = ((msg.ActivityLuckyAward)(rpc.Protocol.parseFromArray(@"ActivityLuckyAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buyLucky_response != null) {
        this.buyLucky_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyLucky must override!");
    }
    void __buyLucky_exception (int err) {
      if (this.buyLucky_exception != null) {
        this.buyLucky_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyLucky must override!");
    }
    void __exchangeLucky_response (rpc.ByteArray buf) {
      msg.ActivityLuckyAward retRes_ = ((msg.ActivityLuckyAward)(rpc.Protocol.parseFromArray(@"ActivityLuckyAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.exchangeLucky_response != null) {
        this.exchangeLucky_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function exchangeLucky must override!");
    }
    void __exchangeLucky_exception (int err) {
      if (this.exchangeLucky_exception != null) {
        this.exchangeLucky_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function exchangeLucky must override!");
    }
    /// <summary>
    /// Slot 27 shares its reply type with buyLucky; nothing in the parsed object itself tells the
    /// handler which operation produced it, so a shared handler cannot distinguish the two.
    /// </summary>
    void __buySlotmachines_response (rpc.ByteArray buf) {
      msg.ActivityLuckyAward retRes_ = ((msg.ActivityLuckyAward)(rpc.Protocol.parseFromArray(@"ActivityLuckyAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buySlotmachines_response != null) {
        this.buySlotmachines_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buySlotmachines must override!");
    }
    void __buySlotmachines_exception (int err) {
      if (this.buySlotmachines_exception != null) {
        this.buySlotmachines_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buySlotmachines must override!");
    }
    void __getSlotmachinesAccReward_response (rpc.ByteArray buf) {
      msg.ActivityLuckyAward retRes_ = ((msg.ActivityLuckyAward)(rpc.Protocol.parseFromArray(@"ActivityLuckyAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getSlotmachinesAccReward_response != null) {
        this.getSlotmachinesAccReward_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getSlotmachinesAccReward must override!");
    }
    void __getSlotmachinesAccReward_exception (int err) {
      if (this.getSlotmachinesAccReward_exception != null) {
        this.getSlotmachinesAccReward_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getSlotmachinesAccReward must override!");
    }
    /// <summary>
    /// Slot 29 sends no body and parses "ActivityUpdeteJCWish"; clickBox at slot 31 parses the same
    /// type.
    /// </summary>
    void __getInfoJC_response (rpc.ByteArray buf) {
      msg.ActivityUpdeteJCWish retRes_ = ((msg.ActivityUpdeteJCWish)(rpc.Protocol.parseFromArray(@"ActivityUpdeteJCWish", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getInfoJC_response != null) {
        this.getInfoJC_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getInfoJC must override!");
    }
    void __getInfoJC_exception (int err) {
      if (this.getInfoJC_exception != null) {
        this.getInfoJC_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getInfoJC must override!");
    }
    /// <summary>
    /// Slot 30 is the one reply parsed as "ActivityWishUpdete"; its request is a msg.MyString.
    /// </summary>
    void __wish_response (rpc.ByteArray buf) {
      msg.ActivityWishUpdete retRes_ = ((msg.ActivityWishUpdete)(rpc.Protocol.parseFromArray(@"ActivityWishUpdete", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.wish_response != null) {
        this.wish_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function wish must override!");
    }
    void __wish_exception (int err) {
      if (this.wish_exception != null) {
        this.wish_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function wish must override!");
    }
    /// <summary>
    /// Slot 31 takes a msg.Int request and returns the same type as getInfoJC, so one method can
    /// serve both response fields.
    /// </summary>
    void __clickBox_response (rpc.ByteArray buf) {
      msg.ActivityUpdeteJCWish retRes_ = ((msg.ActivityUpdeteJCWish)(rpc.Protocol.parseFromArray(@"ActivityUpdeteJCWish", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.clickBox_response != null) {
        this.clickBox_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function clickBox must override!");
    }
    void __clickBox_exception (int err) {
      if (this.clickBox_exception != null) {
        this.clickBox_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function clickBox must override!");
    }
    /// <summary>
    /// Slot 32 sends no body; the reply is parsed as "ActivityLuckBoxDateInfo".
    /// </summary>
    void __getLuckBoxInfo_response (rpc.ByteArray buf) {
      msg.ActivityLuckBoxDateInfo retRes_ = ((msg.ActivityLuckBoxDateInfo)(rpc.Protocol.parseFromArray(@"ActivityLuckBoxDateInfo", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getLuckBoxInfo_response != null) {
        this.getLuckBoxInfo_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getLuckBoxInfo must override!");
    }
    void __getLuckBoxInfo_exception (int err) {
      if (this.getLuckBoxInfo_exception != null) {
        this.getLuckBoxInfo_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getLuckBoxInfo must override!");
    }
    /// <summary>
    /// getPay (slot 33) and getComsume (slot 34) both parse "ActivityAddUpInfo" from a msg.Int
    /// request.
    /// </summary>
    void __getPay_response (rpc.ByteArray buf) {
      msg.ActivityAddUpInfo retRes_ = ((msg.ActivityAddUpInfo)(rpc.Protocol.parseFromArray(@"ActivityAddUpInfo", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getPay_response != null) {
        this.getPay_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getPay must override!");
    }
    void __getPay_exception (int err) {
      if (this.getPay_exception != null) {
        this.getPay_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getPay must override!");
    }
    void __getComsume_response (rpc.ByteArray buf) {
      msg.ActivityAddUpInfo retRes_ = ((msg.ActivityAddUpInfo)(rpc.Protocol.parseFromArray(@"ActivityAddUpInfo", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getComsume_response != null) {
        this.getComsume_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getComsume must override!");
    }
    void __getComsume_exception (int err) {
      if (this.getComsume_exception != null) {
        this.getComsume_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getComsume must override!");
    }
    /// <summary>
    /// Slot 35 sends no body and parses "ActivityOpenLuckBox".
    /// </summary>
    void __getOpenLuckBox_response (rpc.ByteArray buf) {
      msg.ActivityOpenLuckBox retRes_ = ((msg.ActivityOpenLuckBox)(rpc.Protocol.parseFromArray(@"ActivityOpenLuckBox", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getOpenLuckBox_response != null) {
        this.getOpenLuckBox_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getOpenLuckBox must override!");
    }
    void __getOpenLuckBox_exception (int err) {
      if (this.getOpenLuckBox_exception != null) {
        this.getOpenLuckBox_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getOpenLuckBox must override!");
    }
    /// <summary>
    /// Slots 36 and 37 take msg.Int requests and each parse their own type, "ActivityGetPay" here
    /// and "ActivityGetComsume" next.
    /// </summary>
    void __getPayReturn_response (rpc.ByteArray buf) {
      msg.ActivityGetPay retRes_ = ((msg.ActivityGetPay)(rpc.Protocol.parseFromArray(@"ActivityGetPay", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getPayReturn_response != null) {
        this.getPayReturn_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getPayReturn must override!");
    }
    void __getPayReturn_exception (int err) {
      if (this.getPayReturn_exception != null) {
        this.getPayReturn_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getPayReturn must override!");
    }
    void __getComsumeReturn_response (rpc.ByteArray buf) {
      msg.ActivityGetComsume retRes_ = ((msg.ActivityGetComsume)(rpc.Protocol.parseFromArray(@"ActivityGetComsume", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getComsumeReturn_response != null) {
        this.getComsumeReturn_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getComsumeReturn must override!");
    }
    void __getComsumeReturn_exception (int err) {
      if (this.getComsumeReturn_exception != null) {
        this.getComsumeReturn_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getComsumeReturn must override!");
    }
    /// <summary>
    /// Slots 38 to 40 all parse "ActivityNiudanAward"; the requests differ, an item list, a gold
    /// value and a msg.Int.
    /// </summary>
    void __commitYetiItem_response (rpc.ByteArray buf) {
      msg.ActivityNiudanAward retRes_ = ((msg.ActivityNiudanAward)(rpc.Protocol.parseFromArray(@"ActivityNiudanAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.commitYetiItem_response != null) {
        this.commitYetiItem_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function commitYetiItem must override!");
    }
    void __commitYetiItem_exception (int err) {
      if (this.commitYetiItem_exception != null) {
        this.commitYetiItem_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function commitYetiItem must override!");
    }
    void __commitYetiGold_response (rpc.ByteArray buf) {
      msg.ActivityNiudanAward retRes_ = ((msg.ActivityNiudanAward)(rpc.Protocol.parseFromArray(@"ActivityNiudanAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.commitYetiGold_response != null) {
        this.commitYetiGold_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function commitYetiGold must override!");
    }
    void __commitYetiGold_exception (int err) {
      if (this.commitYetiGold_exception != null) {
        this.commitYetiGold_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function commitYetiGold must override!");
    }
    void __getYetiAllAccAward_response (rpc.ByteArray buf) {
      msg.ActivityNiudanAward retRes_ = ((msg.ActivityNiudanAward)(rpc.Protocol.parseFromArray(@"ActivityNiudanAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getYetiAllAccAward_response != null) {
        this.getYetiAllAccAward_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getYetiAllAccAward must override!");
    }
    void __getYetiAllAccAward_exception (int err) {
      if (this.getYetiAllAccAward_exception != null) {
        this.getYetiAllAccAward_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getYetiAllAccAward must override!");
    }
    /// <summary>
    /// Slots 41 to 45 each take a msg.Int request and parse a plain "RetCode"; each still checks
    /// only its own response field.
    /// </summary>
    void __getLoginAward_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getLoginAward_response != null) {
        this.getLoginAward_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getLoginAward must override!");
    }
    void __getLoginAward_exception (int err) {
      if (this.getLoginAward_exception != null) {
        this.getLoginAward_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getLoginAward must override!");
    }
    void __getLoginAccAward_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getLoginAccAward_response != null) {
        this.getLoginAccAward_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getLoginAccAward must override!");
    }
    void __getLoginAccAward_exception (int err) {
      if (this.getLoginAccAward_exception != null) {
        this.getLoginAccAward_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getLoginAccAward must override!");
    }
    void __getRewardPai_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getRewardPai_response != null) {
        this.getRewardPai_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardPai must override!");
    }
    void __getRewardPai_exception (int err) {
      if (this.getRewardPai_exception != null) {
        this.getRewardPai_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardPai must override!");
    }
    void __getRewardBoss_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getRewardBoss_response != null) {
        this.getRewardBoss_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardBoss must override!");
    }
    void __getRewardBoss_exception (int err) {
      if (this.getRewardBoss_exception != null) {
        this.getRewardBoss_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardBoss must override!");
    }
    void __getRewardXianMeng_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getRewardXianMeng_response != null) {
        this.getRewardXianMeng_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardXianMeng must override!");
    }
    void __getRewardXianMeng_exception (int err) {
      if (this.getRewardXianMeng_exception != null) {
        this.getRewardXianMeng_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardXianMeng must override!");
    }
    /// <summary>
    /// Slot 46 is the only wrapper parsing "JiziDropState".
    /// </summary>
    void __exchangeItemJizinew_response (rpc.ByteArray buf) {
      msg.JiziDropState retRes_ = ((msg.JiziDropState)(rpc.Protocol.parseFromArray(@"JiziDropState", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.exchangeItemJizinew_response != null) {
        this.exchangeItemJizinew_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function exchangeItemJizinew must override!");
    }
    void __exchangeItemJizinew_exception (int err) {
      if (this.exchangeItemJizinew_exception != null) {
        this.exchangeItemJizinew_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function exchangeItemJizinew must override!");
    }
    /// <summary>
    /// Slots 47 to 51 return to plain "RetCode" replies; only getCostGiftBag at slot 50 is sent
    /// without a body.
    /// </summary>
    void __getRewardPerfect_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getRewardPerfect_response != null) {
        this.getRewardPerfect_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardPerfect must override!");
    }
    void __getRewardPerfect_exception (int err) {
      if (this.getRewardPerfect_exception != null) {
        this.getRewardPerfect_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRewardPerfect must override!");
    }
    /// <summary>
    /// The B variant at slot 48 is separate from slots 0 to 2 despite the shared name stem, so a
    /// handler assigned to getAwardActivityRecharge_response does not receive its replies.
    /// </summary>
    void __getAwardActivityRechargeB_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getAwardActivityRechargeB_response != null) {
        this.getAwardActivityRechargeB_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardActivityRechargeB must override!");
    }
    void __getAwardActivityRechargeB_exception (int err) {
      if (this.getAwardActivityRechargeB_exception != null) {
        this.getAwardActivityRechargeB_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getAwardActivityRechargeB must override!");
    }
    void __getRechargeSelect_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getRechargeSelect_response != null) {
        this.getRechargeSelect_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRechargeSelect must override!");
    }
    void __getRechargeSelect_exception (int err) {
      if (this.getRechargeSelect_exception != null) {
        this.getRechargeSelect_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getRechargeSelect must override!");
    }
    void __getCostGiftBag_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getCostGiftBag_response != null) {
        this.getCostGiftBag_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getCostGiftBag must override!");
    }
    void __getCostGiftBag_exception (int err) {
      if (this.getCostGiftBag_exception != null) {
        this.getCostGiftBag_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getCostGiftBag must override!");
    }
    void __getCostExchange_response (rpc.ByteArray buf) {
      msg.RetCode retRes_ = ((msg.RetCode)(rpc.Protocol.parseFromArray(@"RetCode", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.getCostExchange_response != null) {
        this.getCostExchange_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getCostExchange must override!");
    }
    void __getCostExchange_exception (int err) {
      if (this.getCostExchange_exception != null) {
        this.getCostExchange_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function getCostExchange must override!");
    }
    /// <summary>
    /// Last reply wrapper, slot 52; it parses "ActivityLuckyPrizeAward", which must agree with the
    /// buyLuckPrize_responseHandler parameter type.
    /// </summary>
    void __buyLuckPrize_response (rpc.ByteArray buf) {
      msg.ActivityLuckyPrizeAward retRes_ = ((msg.ActivityLuckyPrizeAward)(rpc.Protocol.parseFromArray(@"ActivityLuckyPrizeAward", buf)));
      rpc.ObjectMgr.response(retRes_);
      if (this.buyLuckPrize_response != null) {
        this.buyLuckPrize_response(retRes_);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyLuckPrize must override!");
    }
    /// <summary>
    /// Last error wrapper. As with the other 51, err reaches the caller only through its field;
    /// when the field is null, the error leaves nothing but the trace line.
    /// </summary>
    void __buyLuckPrize_exception (int err) {
      if (this.buyLuckPrize_exception != null) {
        this.buyLuckPrize_exception(err);
        return ;
      }
      rpc.ObjectMgr.trace(@"function buyLuckPrize must override!");
    }
  }
}
