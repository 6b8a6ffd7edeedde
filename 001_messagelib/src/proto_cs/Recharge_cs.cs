/*
 * Defines RPC stubs for one request interface and two push interfaces, all built on RpcObject. In
 * RPCC2URecharge, each *_async method passes an operation index and an optional Int payload to the
 * inherited __async. When a reply or error comes back, the handler that the constructor inserted
 * under that same index parses the bytes and forwards the result to the matching public delegate
 * field. RPCU2CRecharge and RPCU2CRechargeEx only receive: their constructors register per-index
 * handlers that parse an incoming buffer into a typed message and pass it, with its Context, to a
 * delegate. Callers should assign the delegate fields before traffic arrives, because an unset
 * field only produces a trace line.
 */
using rpc;
using idlrpc;
using msg;


namespace idlrpc
{
/// <summary>
/// Request stub whose thirteen operations are numbered 0 to 12. Each operation has one send method,
/// one response delegate field and one exception delegate field, which are wired together through
/// the constructor's insert calls.
/// </summary>
public class RPCC2URecharge : RpcObject
{
	/// <summary>
	/// Delegates come in pairs per operation: the response delegate gets the parsed message type
	/// for that call, and the exception delegate gets only an int error code.
	/// </summary>
	public delegate void getRecharge_responseHandler(RechargeInfo msg);
	public delegate void getRecharge_exceptionHandler(int error);
	public delegate void buyMember_responseHandler(RetCode msg);
	public delegate void buyMember_exceptionHandler(int error);
	public delegate void getVipInfo_responseHandler(VipInfo msg);
	public delegate void getVipInfo_exceptionHandler(int error);
	public delegate void getFirstRechare_responseHandler(FirstRechareInfo msg);
	public delegate void getFirstRechare_exceptionHandler(int error);
	public delegate void getFirstRechareReward_responseHandler(RetCode msg);
	public delegate void getFirstRechareReward_exceptionHandler(int error);
	public delegate void getContinueRecharge_responseHandler(ContinueRechargeInfo msg);
	public delegate void getContinueRecharge_exceptionHandler(int error);
	public delegate void getContinueRechargeReward_responseHandler(RetCode msg);
	public delegate void getContinueRechargeReward_exceptionHandler(int error);
	public delegate void getWuxianhaoli_responseHandler(Wuxianhaoli msg);
	public delegate void getWuxianhaoli_exceptionHandler(int error);
	public delegate void getHaoliFreeReward_responseHandler(RetCode msg);
	public delegate void getHaoliFreeReward_exceptionHandler(int error);
	public delegate void getHaoliCostReward_responseHandler(RetCode msg);
	public delegate void getHaoliCostReward_exceptionHandler(int error);
	public delegate void getVipGiftBagInfo_responseHandler(VipGiftBagInfo msg);
	public delegate void getVipGiftBagInfo_exceptionHandler(int error);
	public delegate void buyVipLevelGiftBag_responseHandler(RetCode msg);
	public delegate void buyVipLevelGiftBag_exceptionHandler(int error);
	public delegate void changeRedPoint_responseHandler(RetCode msg);
	public delegate void changeRedPoint_exceptionHandler(int error);

    public RPCC2URecharge()
    {
        // The identity comes from the __identity constant, so the text of this stub's identity is
        // set in one place.
        identity = __identity;

        // The netNumber is built from the pair (1, 23). Both push classes below use (23, 1), the
        // same two numbers in reverse order.
        netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

        // OperInfo takes the reply handler first and the exception handler third, and the middle
        // slot is null for every request operation. The index given here must equal the opIdx its
        // send method passes to __async; for example, getVipInfo_async passes 2, which is the
        // index registered for __getVipInfo_response.
        insert(0, new OperInfo(__getRecharge_response,null,__getRecharge_exception));
        insert(1, new OperInfo(__buyMember_response,null,__buyMember_exception));
        insert(2, new OperInfo(__getVipInfo_response,null,__getVipInfo_exception));
        insert(3, new OperInfo(__getFirstRechare_response,null,__getFirstRechare_exception));
        insert(4, new OperInfo(__getFirstRechareReward_response,null,__getFirstRechareReward_exception));
        insert(5, new OperInfo(__getContinueRecharge_response,null,__getContinueRecharge_exception));
        insert(6, new OperInfo(__getContinueRechargeReward_response,null,__getContinueRechargeReward_exception));
        insert(7, new OperInfo(__getWuxianhaoli_response,null,__getWuxianhaoli_exception));
        insert(8, new OperInfo(__getHaoliFreeReward_response,null,__getHaoliFreeReward_exception));
        insert(9, new OperInfo(__getHaoliCostReward_response,null,__getHaoliCostReward_exception));
        insert(10, new OperInfo(__getVipGiftBagInfo_response,null,__getVipGiftBagInfo_exception));
        insert(11, new OperInfo(__buyVipLevelGiftBag_response,null,__buyVipLevelGiftBag_exception));
        // Index 12 is the last one registered, so valid opIdx values for this stub run from 0 to
        // 12 with no gaps.
        insert(12, new OperInfo(__changeRedPoint_response,null,__changeRedPoint_exception));

    }

    /// <summary>
    /// A compile-time constant, so any code that reads it directly gets the literal copied in at
    /// build time.
    /// </summary>
    public const string __identity = "C2URecharge";

    /// <summary>
    /// A plain public delegate field: assigning with = replaces any earlier handler, and += chains
    /// several handlers, which are then all invoked in order.
    /// </summary>
    public getRecharge_responseHandler getRecharge_response = null;

    /// <summary>
    /// Sends operation 0 with a null payload. The time_out value, 10 unless given, is forwarded
    /// unchanged to __async, so its unit is whatever __async uses.
    /// </summary>
    public void getRecharge_async(int time_out = 10)
    {
        __async(/* opIdx */ 0, null, this, time_out);
    }

    public buyMember_responseHandler buyMember_response = null;

    /// <summary>
    /// Only operations 1, 4, 6 and 11 carry an Int payload. Every other send method passes null as
    /// the message.
    /// </summary>
    public void buyMember_async(Int msg, int time_out = 10)
    {
        __async(/* opIdx */ 1, msg, this, time_out);
    }

    public getVipInfo_responseHandler getVipInfo_response = null;

    public void getVipInfo_async(int time_out = 10)
    {
        __async(/* opIdx */ 2, null, this, time_out);
    }

    public getFirstRechare_responseHandler getFirstRechare_response = null;

    public void getFirstRechare_async(int time_out = 10)
    {
        __async(/* opIdx */ 3, null, this, time_out);
    }

    public getFirstRechareReward_responseHandler getFirstRechareReward_response = null;

    /// <summary>
    /// Sends operation 4 with the caller's Int; the reply comes back as a RetCode through
    /// __getFirstRechareReward_response.
    /// </summary>
    public void getFirstRechareReward_async(Int msg, int time_out = 10)
    {
        __async(/* opIdx */ 4, msg, this, time_out);
    }

    public getContinueRecharge_responseHandler getContinueRecharge_response = null;

    public void getContinueRecharge_async(int time_out = 10)
    {
        __async(/* opIdx */ 5, null, this, time_out);
    }

    public getContinueRechargeReward_responseHandler getContinueRechargeReward_response = null;

    public void getContinueRechargeReward_async(Int msg, int time_out = 10)
    {
        __async(/* opIdx */ 6, msg, this, time_out);
    }

    public getWuxianhaoli_responseHandler getWuxianhaoli_response = null;

    /// <summary>
    /// Sends operation 7 with no payload; the result arrives as a Wuxianhaoli message.
    /// </summary>
    public void getWuxianhaoli_async(int time_out = 10)
    {
        __async(/* opIdx */ 7, null, this, time_out);
    }

    public getHaoliFreeReward_responseHandler getHaoliFreeReward_response = null;

    public void getHaoliFreeReward_async(int time_out = 10)
    {
        __async(/* opIdx */ 8, null, this, time_out);
    }

    public getHaoliCostReward_responseHandler getHaoliCostReward_response = null;

    public void getHaoliCostReward_async(int time_out = 10)
    {
        __async(/* opIdx */ 9, null, this, time_out);
    }

    public getVipGiftBagInfo_responseHandler getVipGiftBagInfo_response = null;

    public void getVipGiftBagInfo_async(int time_out = 10)
    {
        __async(/* opIdx */ 10, null, this, time_out);
    }

    public buyVipLevelGiftBag_responseHandler buyVipLevelGiftBag_response = null;

    /// <summary>
    /// Sends operation 11 with an Int payload; the RetCode reply is dispatched from index 11 in the
    /// constructor table.
    /// </summary>
    public void buyVipLevelGiftBag_async(Int msg, int time_out = 10)
    {
        __async(/* opIdx */ 11, msg, this, time_out);
    }

    public changeRedPoint_responseHandler changeRedPoint_response = null;

    /// <summary>
    /// Operation 12 takes no payload, and its reply is a RetCode like the other action-style calls.
    /// </summary>
    public void changeRedPoint_async(int time_out = 10)
    {
        __async(/* opIdx */ 12, null, this, time_out);
    }


    /// <summary>
    /// Parses the reply by passing a type-name string that matches the cast target. If the parser
    /// returned an object of another type, the explicit cast would throw InvalidCastException; a
    /// null result passes through the cast as null.
    /// </summary>
    private void __getRecharge_response(ByteArray buf)
    {
        RechargeInfo msg = (RechargeInfo)Protocol.parseFromArray("RechargeInfo", buf);
        // ObjectMgr.response runs before the user delegate, so it sees every parsed reply,
        // including replies for which no delegate is set.
        ObjectMgr.response(msg);
        // The delegate field is read once for the test and again for the call. With no handler
        // assigned, the parsed message reaches only ObjectMgr.response and the trace.
        if (getRecharge_response != null) getRecharge_response(msg);
        else ObjectMgr.trace("function getRecharge must override!");
    }

    /// <summary>
    /// Set this to be told when operation 0 fails instead of replying. Its handler gets only the
    /// int error code.
    /// </summary>
    public getRecharge_exceptionHandler getRecharge_exception = null;

    /// <summary>
    /// Passes the error code through unchanged. The trace text is the same as on the response path,
    /// so a log line alone does not tell you which path ran.
    /// </summary>
    private void __getRecharge_exception(int err)
    {
        if (getRecharge_exception != null) getRecharge_exception(err);
        else ObjectMgr.trace("function getRecharge must override!");
    }


    /// <summary>
    /// Same pattern for operation 1: parse as RetCode, notify ObjectMgr, then hand the result to
    /// buyMember_response if it is set.
    /// </summary>
    private void __buyMember_response(ByteArray buf)
    {
        RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(msg);
        if (buyMember_response != null) buyMember_response(msg);
        else ObjectMgr.trace("function buyMember must override!");
    }

    public buyMember_exceptionHandler buyMember_exception = null;

    private void __buyMember_exception(int err)
    {
        if (buyMember_exception != null) buyMember_exception(err);
        else ObjectMgr.trace("function buyMember must override!");
    }


    /// <summary>
    /// VipInfo replies to getVipInfo_async come through here. The push classes can deliver the same
    /// message type unrequested through their updateVipInfo delegates.
    /// </summary>
    private void __getVipInfo_response(ByteArray buf)
    {
        VipInfo msg = (VipInfo)Protocol.parseFromArray("VipInfo", buf);
        ObjectMgr.response(msg);
        if (getVipInfo_response != null) getVipInfo_response(msg);
        else ObjectMgr.trace("function getVipInfo must override!");
    }

    public getVipInfo_exceptionHandler getVipInfo_exception = null;

    private void __getVipInfo_exception(int err)
    {
        if (getVipInfo_exception != null) getVipInfo_exception(err);
        else ObjectMgr.trace("function getVipInfo must override!");
    }


    /// <summary>
    /// Parses a FirstRechareInfo. The spelling of the type-name string must match the cast type
    /// exactly, because the string is what the parser is given.
    /// </summary>
    private void __getFirstRechare_response(ByteArray buf)
    {
        FirstRechareInfo msg = (FirstRechareInfo)Protocol.parseFromArray("FirstRechareInfo", buf);
        ObjectMgr.response(msg);
        if (getFirstRechare_response != null) getFirstRechare_response(msg);
        else ObjectMgr.trace("function getFirstRechare must override!");
    }

    public getFirstRechare_exceptionHandler getFirstRechare_exception = null;

    private void __getFirstRechare_exception(int err)
    {
        if (getFirstRechare_exception != null) getFirstRechare_exception(err);
        else ObjectMgr.trace("function getFirstRechare must override!");
    }


    /// <summary>
    /// Five reply handlers parse RetCode: operations 1, 4, 6, 8, 9, 11 and 12 all share that reply
    /// type, so only the delegate field tells them apart.
    /// </summary>
    private void __getFirstRechareReward_response(ByteArray buf)
    {
        RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(msg);
        if (getFirstRechareReward_response != null) getFirstRechareReward_response(msg);
        else ObjectMgr.trace("function getFirstRechareReward must override!");
    }

    public getFirstRechareReward_exceptionHandler getFirstRechareReward_exception = null;

    private void __getFirstRechareReward_exception(int err)
    {
        if (getFirstRechareReward_exception != null) getFirstRechareReward_exception(err);
        else ObjectMgr.trace("function getFirstRechareReward must override!");
    }


    private void __getContinueRecharge_response(ByteArray buf)
    {
        // ContinueRechargeInfo replies for operation 5 are parsed here and passed to
        // getContinueRecharge_response.
        ContinueRechargeInfo msg = (ContinueRechargeInfo)Protocol.parseFromArray("ContinueRechargeInfo", buf);
        ObjectMgr.response(msg);
        if (getContinueRecharge_response != null) getContinueRecharge_response(msg);
        else ObjectMgr.trace("function getContinueRecharge must override!");
    }

    public getContinueRecharge_exceptionHandler getContinueRecharge_exception = null;

    private void __getContinueRecharge_exception(int err)
    {
        if (getContinueRecharge_exception != null) getContinueRecharge_exception(err);
        else ObjectMgr.trace("function getContinueRecharge must override!");
    }


    private void __getContinueRechargeReward_response(ByteArray buf)
    {
        RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(msg);
        if (getContinueRechargeReward_response != null) getContinueRechargeReward_response(msg);
        else ObjectMgr.trace("function getContinueRechargeReward must override!");
    }

    public getContinueRechargeReward_exceptionHandler getContinueRechargeReward_exception = null;

    private void __getContinueRechargeReward_exception(int err)
    {
        if (getContinueRechargeReward_exception != null) getContinueRechargeReward_exception(err);
        else ObjectMgr.trace("function getContinueRechargeReward must override!");
    }


    /// <summary>
    /// Operation 7's reply is a Wuxianhaoli message, and RPCU2CRecharge can push the same type at
    /// its index 2.
    /// </summary>
    private void __getWuxianhaoli_response(ByteArray buf)
    {
        Wuxianhaoli msg = (Wuxianhaoli)Protocol.parseFromArray("Wuxianhaoli", buf);
        ObjectMgr.response(msg);
        if (getWuxianhaoli_response != null) getWuxianhaoli_response(msg);
        else ObjectMgr.trace("function getWuxianhaoli must override!");
    }

    public getWuxianhaoli_exceptionHandler getWuxianhaoli_exception = null;

    private void __getWuxianhaoli_exception(int err)
    {
        if (getWuxianhaoli_exception != null) getWuxianhaoli_exception(err);
        else ObjectMgr.trace("function getWuxianhaoli must override!");
    }


    /// <summary>
    /// Operations 8 and 9 send no payload but still return a RetCode, parsed here and in the
    /// handler below.
    /// </summary>
    private void __getHaoliFreeReward_response(ByteArray buf)
    {
        RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(msg);
        if (getHaoliFreeReward_response != null) getHaoliFreeReward_response(msg);
        else ObjectMgr.trace("function getHaoliFreeReward must override!");
    }

    public getHaoliFreeReward_exceptionHandler getHaoliFreeReward_exception = null;

    private void __getHaoliFreeReward_exception(int err)
    {
        if (getHaoliFreeReward_exception != null) getHaoliFreeReward_exception(err);
        else ObjectMgr.trace("function getHaoliFreeReward must override!");
    }


    private void __getHaoliCostReward_response(ByteArray buf)
    {
        RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(msg);
        if (getHaoliCostReward_response != null) getHaoliCostReward_response(msg);
        else ObjectMgr.trace("function getHaoliCostReward must override!");
    }

    public getHaoliCostReward_exceptionHandler getHaoliCostReward_exception = null;

    private void __getHaoliCostReward_exception(int err)
    {
        if (getHaoliCostReward_exception != null) getHaoliCostReward_exception(err);
        else ObjectMgr.trace("function getHaoliCostReward must override!");
    }


    private void __getVipGiftBagInfo_response(ByteArray buf)
    {
        // Operation 10 returns a VipGiftBagInfo, the only reply type in this stub that no push
        // class below also delivers.
        VipGiftBagInfo msg = (VipGiftBagInfo)Protocol.parseFromArray("VipGiftBagInfo", buf);
        ObjectMgr.response(msg);
        if (getVipGiftBagInfo_response != null) getVipGiftBagInfo_response(msg);
        else ObjectMgr.trace("function getVipGiftBagInfo must override!");
    }

    public getVipGiftBagInfo_exceptionHandler getVipGiftBagInfo_exception = null;

    private void __getVipGiftBagInfo_exception(int err)
    {
        if (getVipGiftBagInfo_exception != null) getVipGiftBagInfo_exception(err);
        else ObjectMgr.trace("function getVipGiftBagInfo must override!");
    }


    private void __buyVipLevelGiftBag_response(ByteArray buf)
    {
        // Reply for buyVipLevelGiftBag_async, registered at index 11 in the constructor.
        RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(msg);
        if (buyVipLevelGiftBag_response != null) buyVipLevelGiftBag_response(msg);
        else ObjectMgr.trace("function buyVipLevelGiftBag must override!");
    }

    public buyVipLevelGiftBag_exceptionHandler buyVipLevelGiftBag_exception = null;

    private void __buyVipLevelGiftBag_exception(int err)
    {
        if (buyVipLevelGiftBag_exception != null) buyVipLevelGiftBag_exception(err);
        else ObjectMgr.trace("function buyVipLevelGiftBag must override!");
    }


    private void __changeRedPoint_response(ByteArray buf)
    {
        // Reply for operation 12, the last entry in the request table.
        RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(msg);
        if (changeRedPoint_response != null) changeRedPoint_response(msg);
        else ObjectMgr.trace("function changeRedPoint must override!");
    }

    /// <summary>
    /// Exception delegate for operation 12; if it is left null, a failure only writes a trace line.
    /// </summary>
    public changeRedPoint_exceptionHandler changeRedPoint_exception = null;

    private void __changeRedPoint_exception(int err)
    {
        if (changeRedPoint_exception != null) changeRedPoint_exception(err);
        else ObjectMgr.trace("function changeRedPoint must override!");
    }


};

}

namespace idlrpc
{
/// <summary>
/// Receive-only stub: it has no send methods, and each registered operation turns an incoming
/// buffer into a typed message for a delegate.
/// </summary>
public class RPCU2CRecharge : RpcObject
{
    /// <summary>
    /// Unlike the request delegates, each push delegate also receives the Context that came with
    /// the incoming call.
    /// </summary>
    public delegate void updateFirstRechargeHandler(Context cont, FirstRechareInfo msg);
    public delegate void updateContinueRechargeHandler(Context cont, ContinueRechargeInfo msg);
    public delegate void updateWuxianhaoliHandler(Context cont, Wuxianhaoli msg);
    public delegate void updateVipInfoHandler(Context cont, VipInfo msg);
    public delegate void updateRechargeHandler(Context cont, RechargeInfo msg);

    public RPCU2CRecharge()
    {
        identity = __identity;

        // Uses the reverse of the request stub's (1, 23) pair.
        netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

        // Here only the middle OperInfo slot is filled, with a handler that takes a Context and a
        // ByteArray and returns int. The reply and exception slots are null because these
        // operations are received, not sent.
        insert(0, new OperInfo(null, __updateFirstRecharge,null));
        insert(1, new OperInfo(null, __updateContinueRecharge,null));
        insert(2, new OperInfo(null, __updateWuxianhaoli,null));
        insert(3, new OperInfo(null, __updateVipInfo,null));
        insert(4, new OperInfo(null, __updateRecharge,null));

    }

    /// <summary>
    /// Distinguishes this push interface from RPCU2CRechargeEx, which uses the same netNumber.
    /// </summary>
    public const string __identity = "U2CRecharge";

    public updateFirstRechargeHandler updateFirstRecharge = null;


    /// <summary>
    /// Parses the buffer and dispatches it. Unlike the request handlers, it does not call
    /// ObjectMgr.response first.
    /// </summary>
    private int __updateFirstRecharge(Context cont, ByteArray buf)
    {
        FirstRechareInfo msg = (FirstRechareInfo)Protocol.parseFromArray("FirstRechareInfo", buf);
        
        // With no delegate assigned, the pushed message is parsed and then dropped after the
        // trace.
        if (updateFirstRecharge != null)
            updateFirstRecharge(cont, msg);
        else
            ObjectMgr.trace("function updateFirstRecharge must override!");

        // Returns 0 whether or not a delegate handled the message, so the return value carries no
        // delivery result.
        return 0;
    }

    public updateContinueRechargeHandler updateContinueRecharge = null;


    private int __updateContinueRecharge(Context cont, ByteArray buf)
    {
        // Index 1 parses a ContinueRechargeInfo, the same type that getContinueRecharge_async
        // receives as a reply.
        ContinueRechargeInfo msg = (ContinueRechargeInfo)Protocol.parseFromArray("ContinueRechargeInfo", buf);
        
        if (updateContinueRecharge != null)
            updateContinueRecharge(cont, msg);
        else
            ObjectMgr.trace("function updateContinueRecharge must override!");

        return 0;
    }

    public updateWuxianhaoliHandler updateWuxianhaoli = null;


    private int __updateWuxianhaoli(Context cont, ByteArray buf)
    {
        // Index 2 delivers Wuxianhaoli pushes to updateWuxianhaoli.
        Wuxianhaoli msg = (Wuxianhaoli)Protocol.parseFromArray("Wuxianhaoli", buf);
        
        if (updateWuxianhaoli != null)
            updateWuxianhaoli(cont, msg);
        else
            ObjectMgr.trace("function updateWuxianhaoli must override!");

        return 0;
    }

    public updateVipInfoHandler updateVipInfo = null;


    /// <summary>
    /// Index 3 here corresponds to index 0 in RPCU2CRechargeEx, because the two classes number
    /// their shared operations differently.
    /// </summary>
    private int __updateVipInfo(Context cont, ByteArray buf)
    {
        VipInfo msg = (VipInfo)Protocol.parseFromArray("VipInfo", buf);
        
        if (updateVipInfo != null)
            updateVipInfo(cont, msg);
        else
            ObjectMgr.trace("function updateVipInfo must override!");

        return 0;
    }

    public updateRechargeHandler updateRecharge = null;


    private int __updateRecharge(Context cont, ByteArray buf)
    {
        // Index 4 parses a RechargeInfo, the same type as the reply to getRecharge_async.
        RechargeInfo msg = (RechargeInfo)Protocol.parseFromArray("RechargeInfo", buf);
        
        if (updateRecharge != null)
            updateRecharge(cont, msg);
        else
            ObjectMgr.trace("function updateRecharge must override!");

        return 0;
    }

};

}

namespace idlrpc
{
/// <summary>
/// A second receive-only stub that shares two operations with RPCU2CRecharge and adds four of its
/// own.
/// </summary>
public class RPCU2CRechargeEx : RpcObject
{
    /// <summary>
    /// These delegate types are nested, so RPCU2CRechargeEx.updateVipInfoHandler and
    /// RPCU2CRecharge.updateVipInfoHandler are distinct types. A method group converts to either
    /// one, but an instance of one cannot be assigned to the other's field directly.
    /// </summary>
    public delegate void updateVipInfoHandler(Context cont, VipInfo msg);
    public delegate void updateRechargeHandler(Context cont, RechargeInfo msg);
    public delegate void updateVipGiftBagBuyStateHandler(Context cont, VipGiftBagBuyState msg);
    public delegate void updateAccumulationRechargeHandler(Context cont, AccumulationInfo msg);
    public delegate void updateEveryDayFirstRechargeHandler(Context cont, EveryDayFirstChargeInfo msg);
    public delegate void updateEveryDayFRIndexStateHandler(Context cont, IndexState msg);

    public RPCU2CRechargeEx()
    {
        identity = __identity;

        // This is the same (23, 1) pair that RPCU2CRecharge uses, so within this file the two push
        // stubs are told apart only by identity.
        netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

        // updateVipInfo is index 0 and updateRecharge is index 1 here, while RPCU2CRecharge
        // registers them at 3 and 4. Indexes must be matched per identity, not by operation name.
        insert(0, new OperInfo(null, __updateVipInfo,null));
        insert(1, new OperInfo(null, __updateRecharge,null));
        insert(2, new OperInfo(null, __updateVipGiftBagBuyState,null));
        insert(3, new OperInfo(null, __updateAccumulationRecharge,null));
        insert(4, new OperInfo(null, __updateEveryDayFirstRecharge,null));
        insert(5, new OperInfo(null, __updateEveryDayFRIndexState,null));

    }

    public const string __identity = "U2CRechargeEx";

    public updateVipInfoHandler updateVipInfo = null;


    /// <summary>
    /// Same parse-then-dispatch pattern as RPCU2CRecharge.__updateVipInfo; it also returns 0
    /// unconditionally.
    /// </summary>
    private int __updateVipInfo(Context cont, ByteArray buf)
    {
        VipInfo msg = (VipInfo)Protocol.parseFromArray("VipInfo", buf);
        
        if (updateVipInfo != null)
            updateVipInfo(cont, msg);
        else
            ObjectMgr.trace("function updateVipInfo must override!");

        return 0;
    }

    public updateRechargeHandler updateRecharge = null;


    private int __updateRecharge(Context cont, ByteArray buf)
    {
        RechargeInfo msg = (RechargeInfo)Protocol.parseFromArray("RechargeInfo", buf);
        
        if (updateRecharge != null)
            updateRecharge(cont, msg);
        else
            ObjectMgr.trace("function updateRecharge must override!");

        return 0;
    }

    public updateVipGiftBagBuyStateHandler updateVipGiftBagBuyState = null;


    /// <summary>
    /// Index 2 parses a VipGiftBagBuyState, a type that appears nowhere else in this file.
    /// </summary>
    private int __updateVipGiftBagBuyState(Context cont, ByteArray buf)
    {
        VipGiftBagBuyState msg = (VipGiftBagBuyState)Protocol.parseFromArray("VipGiftBagBuyState", buf);
        
        if (updateVipGiftBagBuyState != null)
            updateVipGiftBagBuyState(cont, msg);
        else
            ObjectMgr.trace("function updateVipGiftBagBuyState must override!");

        return 0;
    }

    public updateAccumulationRechargeHandler updateAccumulationRecharge = null;


    /// <summary>
    /// Index 3 parses an AccumulationInfo for updateAccumulationRecharge.
    /// </summary>
    private int __updateAccumulationRecharge(Context cont, ByteArray buf)
    {
        AccumulationInfo msg = (AccumulationInfo)Protocol.parseFromArray("AccumulationInfo", buf);
        
        if (updateAccumulationRecharge != null)
            updateAccumulationRecharge(cont, msg);
        else
            ObjectMgr.trace("function updateAccumulationRecharge must override!");

        return 0;
    }

    public updateEveryDayFirstRechargeHandler updateEveryDayFirstRecharge = null;


    private int __updateEveryDayFirstRecharge(Context cont, ByteArray buf)
    {
        // The type-name string and cast use EveryDayFirstChargeInfo, while the delegate and method
        // are named EveryDayFirstRecharge; the string must follow the message type, not the method
        // name.
        EveryDayFirstChargeInfo msg = (EveryDayFirstChargeInfo)Protocol.parseFromArray("EveryDayFirstChargeInfo", buf);
        
        if (updateEveryDayFirstRecharge != null)
            updateEveryDayFirstRecharge(cont, msg);
        else
            ObjectMgr.trace("function updateEveryDayFirstRecharge must override!");

        return 0;
    }

    public updateEveryDayFRIndexStateHandler updateEveryDayFRIndexState = null;


    /// <summary>
    /// Index 5 parses an IndexState, the last operation this stub registers.
    /// </summary>
    private int __updateEveryDayFRIndexState(Context cont, ByteArray buf)
    {
        IndexState msg = (IndexState)Protocol.parseFromArray("IndexState", buf);
        
        if (updateEveryDayFRIndexState != null)
            updateEveryDayFRIndexState(cont, msg);
        else
            ObjectMgr.trace("function updateEveryDayFRIndexState must override!");

        // Returns 0 like every other push handler, regardless of whether the delegate was set.
        return 0;
    }

};

}
