/*
 * Client-side stub for a remote interface named "C2UTask" with 21 operations, numbered 0 to 20.
 * Callers assign the public _response and _exception delegate fields, then call an _async method.
 * That method hands its operation number, its request message (or null) and a time-out to the
 * inherited __async. The constructor registers, under the same numbers, one pair of private
 * wrappers per operation. The response wrapper parses the reply bytes into the operation's message
 * type, passes the result to ObjectMgr.response and then to the public delegate. The exception
 * wrapper forwards the integer error code, and either wrapper writes a trace line when its
 * delegate is unset.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCC2UTask : RpcObject
{
    /// <summary>
    /// Interface name that the constructor copies into the inherited identity field.
    /// </summary>
    public const string __identity = "C2UTask";
    /// <summary>
    /// Each operation has its own delegate type and a public field of that type. The field is a
    /// plain delegate, not an event, so assigning with = replaces any handler already set, while +=
    /// chains handlers. Every chained handler then receives the same parsed message object.
    /// </summary>
    public delegate void getTaskList_responseHandler( TaskList msg);
    public getTaskList_responseHandler getTaskList_response;
    /// <summary>
    /// Eleven of the 21 operations answer with a RetCode: accept, commit, abandonFaction, pickNpc,
    /// the three complete operations, changeTaskRedPoint, getLimitTaskAward, reqWearBaize and
    /// upgradeYinZhao. One method taking a RetCode can therefore be assigned to any of these
    /// fields, because a method group converts to each compatible delegate type.
    /// </summary>
    public delegate void acceptTask_responseHandler( RetCode msg);
    public acceptTask_responseHandler acceptTask_response;
    public delegate void commitTask_responseHandler( RetCode msg);
    public commitTask_responseHandler commitTask_response;
    public delegate void abandonFaction_responseHandler( RetCode msg);
    public abandonFaction_responseHandler abandonFaction_response;
    public delegate void pickNpc_responseHandler( RetCode msg);
    public pickNpc_responseHandler pickNpc_response;
    public delegate void getActionListNew_responseHandler( ActionList msg);
    public getActionListNew_responseHandler getActionListNew_response;
    /// <summary>
    /// updateBountyStep and lottery both reply with TaskBountyInfo, so one handler method can serve
    /// both fields. The same holds for factionLottery and getFactionStep (TaskFactionInfo) and for
    /// coupleLottery and getCoupleStep (TaskCoupleInfo).
    /// </summary>
    public delegate void updateBountyStep_responseHandler( TaskBountyInfo msg);
    public updateBountyStep_responseHandler updateBountyStep_response;
    public delegate void lottery_responseHandler( TaskBountyInfo msg);
    public lottery_responseHandler lottery_response;
    public delegate void factionLottery_responseHandler( TaskFactionInfo msg);
    public factionLottery_responseHandler factionLottery_response;
    public delegate void coupleLottery_responseHandler( TaskCoupleInfo msg);
    public coupleLottery_responseHandler coupleLottery_response;
    public delegate void completeBounty_responseHandler( RetCode msg);
    public completeBounty_responseHandler completeBounty_response;
    public delegate void completeFaction_responseHandler( RetCode msg);
    public completeFaction_responseHandler completeFaction_response;
    public delegate void completeCouple_responseHandler( RetCode msg);
    public completeCouple_responseHandler completeCouple_response;
    public delegate void getHookPoint_responseHandler( SceneInfo msg);
    public getHookPoint_responseHandler getHookPoint_response;
    public delegate void getFactionStep_responseHandler( TaskFactionInfo msg);
    public getFactionStep_responseHandler getFactionStep_response;
    public delegate void getCoupleStep_responseHandler( TaskCoupleInfo msg);
    public getCoupleStep_responseHandler getCoupleStep_response;
    public delegate void changeTaskRedPoint_responseHandler( RetCode msg);
    public changeTaskRedPoint_responseHandler changeTaskRedPoint_response;
    public delegate void getLimitTaskAward_responseHandler( RetCode msg);
    public getLimitTaskAward_responseHandler getLimitTaskAward_response;
    public delegate void getJingjieList_responseHandler( JingjieList msg);
    public getJingjieList_responseHandler getJingjieList_response;
    public delegate void reqWearBaize_responseHandler( RetCode msg);
    public reqWearBaize_responseHandler reqWearBaize_response;
    public delegate void upgradeYinZhao_responseHandler( RetCode msg);
    public upgradeYinZhao_responseHandler upgradeYinZhao_response;
    /// <summary>
    /// Exception delegates take only the integer error code. A handler assigned to several of these
    /// fields cannot tell from its argument which operation failed.
    /// </summary>
    public delegate void getTaskList_exceptionHandler( int error);
    public getTaskList_exceptionHandler getTaskList_exception;
    public delegate void acceptTask_exceptionHandler( int error);
    public acceptTask_exceptionHandler acceptTask_exception;
    public delegate void commitTask_exceptionHandler( int error);
    public commitTask_exceptionHandler commitTask_exception;
    public delegate void abandonFaction_exceptionHandler( int error);
    public abandonFaction_exceptionHandler abandonFaction_exception;
    public delegate void pickNpc_exceptionHandler( int error);
    public pickNpc_exceptionHandler pickNpc_exception;
    public delegate void getActionListNew_exceptionHandler( int error);
    public getActionListNew_exceptionHandler getActionListNew_exception;
    public delegate void updateBountyStep_exceptionHandler( int error);
    public updateBountyStep_exceptionHandler updateBountyStep_exception;
    public delegate void lottery_exceptionHandler( int error);
    public lottery_exceptionHandler lottery_exception;
    public delegate void factionLottery_exceptionHandler( int error);
    public factionLottery_exceptionHandler factionLottery_exception;
    public delegate void coupleLottery_exceptionHandler( int error);
    public coupleLottery_exceptionHandler coupleLottery_exception;
    public delegate void completeBounty_exceptionHandler( int error);
    public completeBounty_exceptionHandler completeBounty_exception;
    public delegate void completeFaction_exceptionHandler( int error);
    public completeFaction_exceptionHandler completeFaction_exception;
    public delegate void completeCouple_exceptionHandler( int error);
    public completeCouple_exceptionHandler completeCouple_exception;
    public delegate void getHookPoint_exceptionHandler( int error);
    public getHookPoint_exceptionHandler getHookPoint_exception;
    public delegate void getFactionStep_exceptionHandler( int error);
    public getFactionStep_exceptionHandler getFactionStep_exception;
    public delegate void getCoupleStep_exceptionHandler( int error);
    public getCoupleStep_exceptionHandler getCoupleStep_exception;
    public delegate void changeTaskRedPoint_exceptionHandler( int error);
    public changeTaskRedPoint_exceptionHandler changeTaskRedPoint_exception;
    public delegate void getLimitTaskAward_exceptionHandler( int error);
    public getLimitTaskAward_exceptionHandler getLimitTaskAward_exception;
    public delegate void getJingjieList_exceptionHandler( int error);
    public getJingjieList_exceptionHandler getJingjieList_exception;
    public delegate void reqWearBaize_exceptionHandler( int error);
    public reqWearBaize_exceptionHandler reqWearBaize_exception;
    public delegate void upgradeYinZhao_exceptionHandler( int error);
    public upgradeYinZhao_exceptionHandler upgradeYinZhao_exception;

    /// <summary>
    /// identity and netNumber are set here, so both are in place before any _async method on this
    /// instance can run.
    /// </summary>
    public RPCC2UTask() {
        identity    = __identity;
        // The network number is built from the pair 1, 23 by NetInfo.NET_NUMBER_toStruct, and both
        // numbers are passed as they are.
        netNumber   = NetInfo.NET_NUMBER_toStruct(1,23);
        // Each OperInfo holds the response wrapper, a null second argument and the exception
        // wrapper. The index given to insert is the same number the matching _async method passes
        // to __async: getTaskList uses 0 and upgradeYinZhao uses 20. Adding, removing or
        // reordering an operation therefore means changing both lists together.
        insert(0,    new OperInfo(new ResponseHandler(__getTaskList_response), null, new ExceptionHandler(__getTaskList_exception)));
        insert(1,    new OperInfo(new ResponseHandler(__acceptTask_response), null, new ExceptionHandler(__acceptTask_exception)));
        insert(2,    new OperInfo(new ResponseHandler(__commitTask_response), null, new ExceptionHandler(__commitTask_exception)));
        insert(3,    new OperInfo(new ResponseHandler(__abandonFaction_response), null, new ExceptionHandler(__abandonFaction_exception)));
        insert(4,    new OperInfo(new ResponseHandler(__pickNpc_response), null, new ExceptionHandler(__pickNpc_exception)));
        insert(5,    new OperInfo(new ResponseHandler(__getActionListNew_response), null, new ExceptionHandler(__getActionListNew_exception)));
        insert(6,    new OperInfo(new ResponseHandler(__updateBountyStep_response), null, new ExceptionHandler(__updateBountyStep_exception)));
        insert(7,    new OperInfo(new ResponseHandler(__lottery_response), null, new ExceptionHandler(__lottery_exception)));
        insert(8,    new OperInfo(new ResponseHandler(__factionLottery_response), null, new ExceptionHandler(__factionLottery_exception)));
        insert(9,    new OperInfo(new ResponseHandler(__coupleLottery_response), null, new ExceptionHandler(__coupleLottery_exception)));
        // From here the numbers keep following the order of the delegate fields. For example,
        // completeBounty is registered at 10 and completeBounty_async sends 10.
        insert(10,    new OperInfo(new ResponseHandler(__completeBounty_response), null, new ExceptionHandler(__completeBounty_exception)));
        insert(11,    new OperInfo(new ResponseHandler(__completeFaction_response), null, new ExceptionHandler(__completeFaction_exception)));
        insert(12,    new OperInfo(new ResponseHandler(__completeCouple_response), null, new ExceptionHandler(__completeCouple_exception)));
        insert(13,    new OperInfo(new ResponseHandler(__getHookPoint_response), null, new ExceptionHandler(__getHookPoint_exception)));
        insert(14,    new OperInfo(new ResponseHandler(__getFactionStep_response), null, new ExceptionHandler(__getFactionStep_exception)));
        insert(15,    new OperInfo(new ResponseHandler(__getCoupleStep_response), null, new ExceptionHandler(__getCoupleStep_exception)));
        insert(16,    new OperInfo(new ResponseHandler(__changeTaskRedPoint_response), null, new ExceptionHandler(__changeTaskRedPoint_exception)));
        insert(17,    new OperInfo(new ResponseHandler(__getLimitTaskAward_response), null, new ExceptionHandler(__getLimitTaskAward_exception)));
        insert(18,    new OperInfo(new ResponseHandler(__getJingjieList_response), null, new ExceptionHandler(__getJingjieList_exception)));
        insert(19,    new OperInfo(new ResponseHandler(__reqWearBaize_response), null, new ExceptionHandler(__reqWearBaize_exception)));
        insert(20,    new OperInfo(new ResponseHandler(__upgradeYinZhao_response), null, new ExceptionHandler(__upgradeYinZhao_exception)));
    }
    /// <summary>
    /// Operations with no request data pass null as the message. The time-out defaults to 10 and
    /// goes to __async with no conversion here.
    /// </summary>
    public void getTaskList_async(int time_out = 10) {
        __async(0, null, this, time_out);
    }
    /// <summary>
    /// Operations 1, 2, 3, 10, 11 and 12 all take a TaskID. The same message type goes out whether
    /// accepting, committing, abandoning or completing, and only the operation number tells them
    /// apart.
    /// </summary>
    public void acceptTask_async(TaskID msg, int time_out = 10) {
        __async(1, msg, this, time_out);
    }
    public void commitTask_async(TaskID msg, int time_out = 10) {
        __async(2, msg, this, time_out);
    }
    public void abandonFaction_async(TaskID msg, int time_out = 10) {
        __async(3, msg, this, time_out);
    }
    /// <summary>
    /// pickNpc is the only operation whose request is an Int.
    /// </summary>
    public void pickNpc_async(Int msg, int time_out = 10) {
        __async(4, msg, this, time_out);
    }
    public void getActionListNew_async(int time_out = 10) {
        __async(5, null, this, time_out);
    }
    public void updateBountyStep_async(int time_out = 10) {
        __async(6, null, this, time_out);
    }
    public void lottery_async(int time_out = 10) {
        __async(7, null, this, time_out);
    }
    public void factionLottery_async(int time_out = 10) {
        __async(8, null, this, time_out);
    }
    public void coupleLottery_async(int time_out = 10) {
        __async(9, null, this, time_out);
    }
    public void completeBounty_async(TaskID msg, int time_out = 10) {
        __async(10, msg, this, time_out);
    }
    public void completeFaction_async(TaskID msg, int time_out = 10) {
        __async(11, msg, this, time_out);
    }
    public void completeCouple_async(TaskID msg, int time_out = 10) {
        __async(12, msg, this, time_out);
    }
    public void getHookPoint_async(int time_out = 10) {
        __async(13, null, this, time_out);
    }
    public void getFactionStep_async(int time_out = 10) {
        __async(14, null, this, time_out);
    }
    public void getCoupleStep_async(int time_out = 10) {
        __async(15, null, this, time_out);
    }
    public void changeTaskRedPoint_async(int time_out = 10) {
        __async(16, null, this, time_out);
    }
    /// <summary>
    /// getLimitTaskAward is the only operation sending a MyString. It is answered with a RetCode.
    /// </summary>
    public void getLimitTaskAward_async(MyString msg, int time_out = 10) {
        __async(17, msg, this, time_out);
    }
    public void getJingjieList_async(int time_out = 10) {
        __async(18, null, this, time_out);
    }
    /// <summary>
    /// reqWearBaize sends a BaizeWear message and its reply is a RetCode.
    /// </summary>
    public void reqWearBaize_async(BaizeWear msg, int time_out = 10) {
        __async(19, msg, this, time_out);
    }
    public void upgradeYinZhao_async(int time_out = 10) {
        __async(20, null, this, time_out);
    }
    /// <summary>
    /// Response wrapper registered at index 0. Every response wrapper follows the same order:
    /// parse, report to ObjectMgr.response, then deliver to the public delegate.
    /// </summary>
    private void __getTaskList_response( ByteArray buf ) {
		// The type-name string and the cast must both match the type this operation replies with.
		// A cast to a different runtime type throws InvalidCastException. A null result passes the
		// cast as null and reaches ObjectMgr.response and the delegate as null.
		TaskList msg = (TaskList)Protocol.parseFromArray("TaskList", buf);
		// Called before the public delegate and whether or not one is set, so ObjectMgr also sees
		// replies that no handler is subscribed to.
		ObjectMgr.response(msg);
		// The early return keeps the trace line below for the unset case only.
		if (getTaskList_response != null){
        	getTaskList_response(msg);
        	return;
		}
        // Reached only when no response delegate is set. The parsed reply is not stored in this
        // class, so a handler assigned later never receives it.
        ObjectMgr.trace("function getTaskList must override!");
    }
    /// <summary>
    /// Exception wrappers skip ObjectMgr.response, so the error code goes only to the public
    /// delegate.
    /// </summary>
    private void __getTaskList_exception( int err ) {
		if (getTaskList_exception != null){
        	getTaskList_exception(err);
        	return;
		}
        // This is the same trace text as in the response wrapper, so the log line alone does not
        // show whether a reply or an error went unhandled.
        ObjectMgr.trace("function getTaskList must override!");
    }
    /// <summary>
    /// The RetCode operations (acceptTask here and ten more below) have wrappers that are identical
    /// except for the field they call.
    /// </summary>
    private void __acceptTask_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (acceptTask_response != null){
        	acceptTask_response(msg);
        	return;
		}
        ObjectMgr.trace("function acceptTask must override!");
    }
    private void __acceptTask_exception( int err ) {
		if (acceptTask_exception != null){
        	acceptTask_exception(err);
        	return;
		}
        ObjectMgr.trace("function acceptTask must override!");
    }
    private void __commitTask_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (commitTask_response != null){
        	commitTask_response(msg);
        	return;
		}
        ObjectMgr.trace("function commitTask must override!");
    }
    private void __commitTask_exception( int err ) {
		if (commitTask_exception != null){
        	commitTask_exception(err);
        	return;
		}
        ObjectMgr.trace("function commitTask must override!");
    }
    private void __abandonFaction_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (abandonFaction_response != null){
        	abandonFaction_response(msg);
        	return;
		}
        ObjectMgr.trace("function abandonFaction must override!");
    }
    private void __abandonFaction_exception( int err ) {
		if (abandonFaction_exception != null){
        	abandonFaction_exception(err);
        	return;
		}
        ObjectMgr.trace("function abandonFaction must override!");
    }
    /// <summary>
    /// pickNpc replies with a RetCode even though its request is an Int.
    /// </summary>
    private void __pickNpc_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (pickNpc_response != null){
        	pickNpc_response(msg);
        	return;
		}
        ObjectMgr.trace("function pickNpc must override!");
    }
    private void __pickNpc_exception( int err ) {
		if (pickNpc_exception != null){
        	pickNpc_exception(err);
        	return;
		}
        ObjectMgr.trace("function pickNpc must override!");
    }
    /// <summary>
    /// Index 5: the reply is parsed as ActionList, and no other operation uses that type.
    /// </summary>
    private void __getActionListNew_response( ByteArray buf ) {
		ActionList msg = (ActionList)Protocol.parseFromArray("ActionList", buf);
		ObjectMgr.response(msg);
		if (getActionListNew_response != null){
        	getActionListNew_response(msg);
        	return;
		}
        ObjectMgr.trace("function getActionListNew must override!");
    }
    private void __getActionListNew_exception( int err ) {
		if (getActionListNew_exception != null){
        	getActionListNew_exception(err);
        	return;
		}
        ObjectMgr.trace("function getActionListNew must override!");
    }
    /// <summary>
    /// Index 6 takes no request message and replies with TaskBountyInfo, the same type that lottery
    /// at index 7 returns.
    /// </summary>
    private void __updateBountyStep_response( ByteArray buf ) {
		TaskBountyInfo msg = (TaskBountyInfo)Protocol.parseFromArray("TaskBountyInfo", buf);
		ObjectMgr.response(msg);
		if (updateBountyStep_response != null){
        	updateBountyStep_response(msg);
        	return;
		}
        ObjectMgr.trace("function updateBountyStep must override!");
    }
    private void __updateBountyStep_exception( int err ) {
		if (updateBountyStep_exception != null){
        	updateBountyStep_exception(err);
        	return;
		}
        ObjectMgr.trace("function updateBountyStep must override!");
    }
    /// <summary>
    /// Parses the same TaskBountyInfo type as index 6. The two wrappers differ only in which
    /// delegate receives the message.
    /// </summary>
    private void __lottery_response( ByteArray buf ) {
		TaskBountyInfo msg = (TaskBountyInfo)Protocol.parseFromArray("TaskBountyInfo", buf);
		ObjectMgr.response(msg);
		if (lottery_response != null){
        	lottery_response(msg);
        	return;
		}
        ObjectMgr.trace("function lottery must override!");
    }
    private void __lottery_exception( int err ) {
		if (lottery_exception != null){
        	lottery_exception(err);
        	return;
		}
        ObjectMgr.trace("function lottery must override!");
    }
    /// <summary>
    /// factionLottery (8) and getFactionStep (14) both parse a TaskFactionInfo.
    /// </summary>
    private void __factionLottery_response( ByteArray buf ) {
		TaskFactionInfo msg = (TaskFactionInfo)Protocol.parseFromArray("TaskFactionInfo", buf);
		ObjectMgr.response(msg);
		if (factionLottery_response != null){
        	factionLottery_response(msg);
        	return;
		}
        ObjectMgr.trace("function factionLottery must override!");
    }
    private void __factionLottery_exception( int err ) {
		if (factionLottery_exception != null){
        	factionLottery_exception(err);
        	return;
		}
        ObjectMgr.trace("function factionLottery must override!");
    }
    /// <summary>
    /// coupleLottery (9) and getCoupleStep (15) both parse a TaskCoupleInfo.
    /// </summary>
    private void __coupleLottery_response( ByteArray buf ) {
		TaskCoupleInfo msg = (TaskCoupleInfo)Protocol.parseFromArray("TaskCoupleInfo", buf);
		ObjectMgr.response(msg);
		if (coupleLottery_response != null){
        	coupleLottery_response(msg);
        	return;
		}
        ObjectMgr.trace("function coupleLottery must override!");
    }
    private void __coupleLottery_exception( int err ) {
		if (coupleLottery_exception != null){
        	coupleLottery_exception(err);
        	return;
		}
        ObjectMgr.trace("function coupleLottery must override!");
    }
    /// <summary>
    /// The three complete operations (10, 11 and 12) each send a TaskID and get back a RetCode.
    /// </summary>
    private void __completeBounty_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (completeBounty_response != null){
        	completeBounty_response(msg);
        	return;
		}
        ObjectMgr.trace("function completeBounty must override!");
    }
    private void __completeBounty_exception( int err ) {
		if (completeBounty_exception != null){
        	completeBounty_exception(err);
        	return;
		}
        ObjectMgr.trace("function completeBounty must override!");
    }
    private void __completeFaction_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (completeFaction_response != null){
        	completeFaction_response(msg);
        	return;
		}
        ObjectMgr.trace("function completeFaction must override!");
    }
    private void __completeFaction_exception( int err ) {
		if (completeFaction_exception != null){
        	completeFaction_exception(err);
        	return;
		}
        ObjectMgr.trace("function completeFaction must override!");
    }
    private void __completeCouple_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (completeCouple_response != null){
        	completeCouple_response(msg);
        	return;
		}
        ObjectMgr.trace("function completeCouple must override!");
    }
    private void __completeCouple_exception( int err ) {
		if (completeCouple_exception != null){
        	completeCouple_exception(err);
        	return;
		}
        ObjectMgr.trace("function completeCouple must override!");
    }
    /// <summary>
    /// Index 13 is the only operation answered with SceneInfo.
    /// </summary>
    private void __getHookPoint_response( ByteArray buf ) {
		SceneInfo msg = (SceneInfo)Protocol.parseFromArray("SceneInfo", buf);
		ObjectMgr.response(msg);
		if (getHookPoint_response != null){
        	getHookPoint_response(msg);
        	return;
		}
        ObjectMgr.trace("function getHookPoint must override!");
    }
    private void __getHookPoint_exception( int err ) {
		if (getHookPoint_exception != null){
        	getHookPoint_exception(err);
        	return;
		}
        ObjectMgr.trace("function getHookPoint must override!");
    }
    private void __getFactionStep_response( ByteArray buf ) {
		TaskFactionInfo msg = (TaskFactionInfo)Protocol.parseFromArray("TaskFactionInfo", buf);
		ObjectMgr.response(msg);
		if (getFactionStep_response != null){
        	getFactionStep_response(msg);
        	return;
		}
        ObjectMgr.trace("function getFactionStep must override!");
    }
    private void __getFactionStep_exception( int err ) {
		if (getFactionStep_exception != null){
        	getFactionStep_exception(err);
        	return;
		}
        ObjectMgr.trace("function getFactionStep must override!");
    }
    private void __getCoupleStep_response( ByteArray buf ) {
		TaskCoupleInfo msg = (TaskCoupleInfo)Protocol.parseFromArray("TaskCoupleInfo", buf);
		ObjectMgr.response(msg);
		if (getCoupleStep_response != null){
        	getCoupleStep_response(msg);
        	return;
		}
        ObjectMgr.trace("function getCoupleStep must override!");
    }
    private void __getCoupleStep_exception( int err ) {
		if (getCoupleStep_exception != null){
        	getCoupleStep_exception(err);
        	return;
		}
        ObjectMgr.trace("function getCoupleStep must override!");
    }
    /// <summary>
    /// Index 16 sends no message and replies with a RetCode.
    /// </summary>
    private void __changeTaskRedPoint_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (changeTaskRedPoint_response != null){
        	changeTaskRedPoint_response(msg);
        	return;
		}
        ObjectMgr.trace("function changeTaskRedPoint must override!");
    }
    private void __changeTaskRedPoint_exception( int err ) {
		if (changeTaskRedPoint_exception != null){
        	changeTaskRedPoint_exception(err);
        	return;
		}
        ObjectMgr.trace("function changeTaskRedPoint must override!");
    }
    /// <summary>
    /// Index 17: the request was a MyString and the reply is a RetCode.
    /// </summary>
    private void __getLimitTaskAward_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getLimitTaskAward_response != null){
        	getLimitTaskAward_response(msg);
        	return;
		}
        ObjectMgr.trace("function getLimitTaskAward must override!");
    }
    private void __getLimitTaskAward_exception( int err ) {
		if (getLimitTaskAward_exception != null){
        	getLimitTaskAward_exception(err);
        	return;
		}
        ObjectMgr.trace("function getLimitTaskAward must override!");
    }
    /// <summary>
    /// Index 18 is the only operation answered with JingjieList.
    /// </summary>
    private void __getJingjieList_response( ByteArray buf ) {
		JingjieList msg = (JingjieList)Protocol.parseFromArray("JingjieList", buf);
		ObjectMgr.response(msg);
		if (getJingjieList_response != null){
        	getJingjieList_response(msg);
        	return;
		}
        ObjectMgr.trace("function getJingjieList must override!");
    }
    private void __getJingjieList_exception( int err ) {
		if (getJingjieList_exception != null){
        	getJingjieList_exception(err);
        	return;
		}
        ObjectMgr.trace("function getJingjieList must override!");
    }
    private void __reqWearBaize_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (reqWearBaize_response != null){
        	reqWearBaize_response(msg);
        	return;
		}
        ObjectMgr.trace("function reqWearBaize must override!");
    }
    private void __reqWearBaize_exception( int err ) {
		if (reqWearBaize_exception != null){
        	reqWearBaize_exception(err);
        	return;
		}
        ObjectMgr.trace("function reqWearBaize must override!");
    }
    /// <summary>
    /// Index 20 is the last registered operation. A new operation would take 21, both in the
    /// constructor table and in its _async method.
    /// </summary>
    private void __upgradeYinZhao_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (upgradeYinZhao_response != null){
        	upgradeYinZhao_response(msg);
        	return;
		}
        ObjectMgr.trace("function upgradeYinZhao must override!");
    }
    /// <summary>
    /// As in every exception wrapper, the error code goes straight to the delegate, with no parsing
    /// and no ObjectMgr call.
    /// </summary>
    private void __upgradeYinZhao_exception( int err ) {
		if (upgradeYinZhao_exception != null){
        	upgradeYinZhao_exception(err);
        	return;
		}
        ObjectMgr.trace("function upgradeYinZhao must override!");
    }
};
}//namespace idlrpc
