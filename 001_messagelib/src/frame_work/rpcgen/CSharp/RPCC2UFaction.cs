/*
 * Builds a client-side stub for faction operations: each public *_async method sends one numbered
 * operation, with an optional message, through the inherited __async call. The constructor uses
 * insert to bind each operation index to a pair of private callbacks, one for replies and one for
 * errors. A reply callback parses its ByteArray into a typed message, passes it to
 * ObjectMgr.response, and then calls the matching public delegate if one is assigned. An error
 * callback forwards the int code to its delegate in the same way, and both fall back to
 * ObjectMgr.trace when the delegate is null. The index used in each *_async call must match the
 * slot filled for it in the constructor, so the two lists have to change together.
 */
using rpc;
using msg;

namespace idlrpc
{
/// <summary>
/// Typed proxy over RpcObject: callers assign the public *_response and *_exception delegates, then
/// call the *_async methods. Results come back through the private __*_response and __*_exception
/// methods registered in the constructor.
/// </summary>
public class RPCC2UFaction:RpcObject
{
	/// <summary>
	/// Name assigned to the inherited identity field in the constructor, so every instance of this
	/// class reports the same identity.
	/// </summary>
	public const string __identity = "C2UFaction";
	public RPCC2UFaction()
	{
		// Set before any insert call, so the object carries its identity and net number before its
		// operation table is built.
		identity	= __identity;
		// The two arguments are passed to NetInfo.NET_NUMBER_toStruct unchanged, and its result is
		// stored in the inherited netNumber.
		netNumber	= NetInfo.NET_NUMBER_toStruct(1,23);
		// Slot N holds the reply callback, an unused middle argument (null in every slot) and the
		// error callback for the *_async method that passes N to __async. For example,
		// getSelfFaction_async sends index 0, so slot 0 holds __getSelfFaction_response and
		// __getSelfFaction_exception.
		insert(0,new OperInfo(__getSelfFaction_response,null,__getSelfFaction_exception)); 		
		insert(1,new OperInfo(__getFactionList_response,null,__getFactionList_exception)); 		
		insert(2,new OperInfo(__getFactionInfo_response,null,__getFactionInfo_exception)); 		
		insert(3,new OperInfo(__getFactionInfoEx_response,null,__getFactionInfoEx_exception)); 		
		insert(4,new OperInfo(__createFaction_response,null,__createFaction_exception)); 		
		insert(5,new OperInfo(__requestFaction_response,null,__requestFaction_exception)); 		
		insert(6,new OperInfo(__requestAllFaction_response,null,__requestAllFaction_exception)); 		
		// Slots 7 through 10 hold no callbacks. They belong to acceptRequest_async,
		// refuseRequest_async, acceptRequestAll_async and refuseRequestAll_async, which also pass
		// null instead of this, so this class neither parses a reply nor forwards an error for
		// them.
		insert(7,new OperInfo(null,null,null)); 		
		insert(8,new OperInfo(null,null,null)); 		
		insert(9,new OperInfo(null,null,null)); 		
		insert(10,new OperInfo(null,null,null)); 		
		// Numbering continues at 11 without a gap, so each slot number still equals the index its
		// *_async method sends. Removing or reordering an entry here would shift that mapping.
		insert(11,new OperInfo(__getRequestList_response,null,__getRequestList_exception)); 		
		insert(12,new OperInfo(__exitFaction_response,null,__exitFaction_exception)); 		
		insert(13,new OperInfo(__changeLeader_response,null,__changeLeader_exception)); 		
		insert(14,new OperInfo(__deleteMember_response,null,__deleteMember_exception)); 		
		insert(15,new OperInfo(__setPosition_response,null,__setPosition_exception)); 		
		insert(16,new OperInfo(__setNotice_response,null,__setNotice_exception)); 		
		insert(17,new OperInfo(__upgradeFaction_response,null,__upgradeFaction_exception)); 		
		insert(18,new OperInfo(__getWages_response,null,__getWages_exception)); 		
		insert(19,new OperInfo(__setAutoAccept_response,null,__setAutoAccept_exception)); 		
		insert(20,new OperInfo(__getSkillList_response,null,__getSkillList_exception)); 		
		insert(21,new OperInfo(__upgradeSkill_response,null,__upgradeSkill_exception)); 		
		insert(22,new OperInfo(__getFactionBag_response,null,__getFactionBag_exception)); 		
		insert(23,new OperInfo(__donateEquip_response,null,__donateEquip_exception)); 		
		insert(24,new OperInfo(__tradeEquip_response,null,__tradeEquip_exception)); 		
		insert(25,new OperInfo(__deleteEquip_response,null,__deleteEquip_exception)); 		
		insert(26,new OperInfo(__getBagLog_response,null,__getBagLog_exception)); 		
		insert(27,new OperInfo(__getFactionAgainst_response,null,__getFactionAgainst_exception)); 		
		insert(28,new OperInfo(__getKingTempleInfo_response,null,__getKingTempleInfo_exception)); 		
		insert(29,new OperInfo(__getSalary_response,null,__getSalary_exception)); 		
		insert(30,new OperInfo(__assignWinStreakReward_response,null,__assignWinStreakReward_exception)); 		
		insert(31,new OperInfo(__inviteJoinFaction_response,null,__inviteJoinFaction_exception)); 		
		// Slot 32 is the last one filled here and matches confirmAddFaction_async. A new operation
		// would need slot 33 here and the same number in its *_async call.
		insert(32,new OperInfo(__confirmAddFaction_response,null,__confirmAddFaction_exception)); 		
	}

	/// <summary>
	/// Every operation with a reply uses this pattern: a delegate type for the parsed message, a
	/// public field of that type, and a second delegate type and field that take an int error code.
	/// </summary>
	public delegate void getSelfFaction_responseHandler(FactionMemberEx msg);
	/// <summary>
	/// Starts as null. Until a caller assigns it, __getSelfFaction_response still hands the parsed
	/// message to ObjectMgr.response but then only writes a trace line.
	/// </summary>
	public getSelfFaction_responseHandler			getSelfFaction_response			= null;
	public delegate void getSelfFaction_exceptionHandler(int error);
	public getSelfFaction_exceptionHandler			getSelfFaction_exception		= null;
	/// <summary>
	/// Sends index 0 with no payload and this as the callback target. time_out defaults to 10 and
	/// is passed to __async unchanged.
	/// </summary>
	public void getSelfFaction_async(int time_out = 10)
	{
		// The null second argument means this operation sends no request message.
		__async(0,null,this,time_out);
	}
	public delegate void getFactionList_responseHandler(FactionIntroduceList msg);
	public getFactionList_responseHandler			getFactionList_response			= null;
	public delegate void getFactionList_exceptionHandler(int error);
	public getFactionList_exceptionHandler			getFactionList_exception		= null;
	public void getFactionList_async(int time_out = 10)
	{
		__async(1,null,this,time_out);
	}
	public delegate void getFactionInfo_responseHandler(FactionInfo msg);
	public getFactionInfo_responseHandler			getFactionInfo_response			= null;
	public delegate void getFactionInfo_exceptionHandler(int error);
	public getFactionInfo_exceptionHandler			getFactionInfo_exception		= null;
	public void getFactionInfo_async(int time_out = 10)
	{
		__async(2,null,this,time_out);
	}
	public delegate void getFactionInfoEx_responseHandler(FactionInfo msg);
	public getFactionInfoEx_responseHandler			getFactionInfoEx_response			= null;
	public delegate void getFactionInfoEx_exceptionHandler(int error);
	public getFactionInfoEx_exceptionHandler			getFactionInfoEx_exception		= null;
	public void getFactionInfoEx_async(int time_out = 10)
	{
		__async(3,null,this,time_out);
	}
	public delegate void createFaction_responseHandler(RetCode msg);
	public createFaction_responseHandler			createFaction_response			= null;
	public delegate void createFaction_exceptionHandler(int error);
	public createFaction_exceptionHandler			createFaction_exception		= null;
	/// <summary>
	/// Index 4 takes a MyString payload. The reply is parsed as RetCode by
	/// __createFaction_response.
	/// </summary>
	public void createFaction_async(MyString msg,int time_out = 10)
	{
		__async(4,msg,this,time_out);
	}
	public delegate void requestFaction_responseHandler(RetCode msg);
	public requestFaction_responseHandler			requestFaction_response			= null;
	public delegate void requestFaction_exceptionHandler(int error);
	public requestFaction_exceptionHandler			requestFaction_exception		= null;
	public void requestFaction_async(MyString msg,int time_out = 10)
	{
		__async(5,msg,this,time_out);
	}
	public delegate void requestAllFaction_responseHandler(RetCode msg);
	public requestAllFaction_responseHandler			requestAllFaction_response			= null;
	public delegate void requestAllFaction_exceptionHandler(int error);
	public requestAllFaction_exceptionHandler			requestAllFaction_exception		= null;
	/// <summary>
	/// Index 6 sends no payload, unlike requestFaction_async at index 5, which sends a MyString.
	/// Both replies are parsed as RetCode.
	/// </summary>
	public void requestAllFaction_async(int time_out = 10)
	{
		__async(6,null,this,time_out);
	}
	/// <summary>
	/// Passes null as the callback target, matching the empty slot 7, so no delegate in this class
	/// is called for this operation.
	/// </summary>
	public void acceptRequest_async(ObjId msg,int time_out = 10)
	{
		// Only the ObjId payload and the time-out go out, and this object takes no part in the
		// reply.
		__async(7,msg,null,time_out);
	}
	public void refuseRequest_async(ObjId msg,int time_out = 10)
	{
		__async(8,msg,null,time_out);
	}
	/// <summary>
	/// Index 9 has neither a payload nor a callback target. Only the index and the time-out reach
	/// __async.
	/// </summary>
	public void acceptRequestAll_async(int time_out = 10)
	{
		__async(9,null,null,time_out);
	}
	public void refuseRequestAll_async(int time_out = 10)
	{
		// Same shape as acceptRequestAll_async, but it uses index 10, the last of the four empty
		// slots.
		__async(10,null,null,time_out);
	}
	public delegate void getRequestList_responseHandler(FactionRequestList msg);
	public getRequestList_responseHandler			getRequestList_response			= null;
	public delegate void getRequestList_exceptionHandler(int error);
	public getRequestList_exceptionHandler			getRequestList_exception		= null;
	/// <summary>
	/// Index 11 is the first slot filled again after the empty range. Its reply arrives as a
	/// FactionRequestList.
	/// </summary>
	public void getRequestList_async(int time_out = 10)
	{
		__async(11,null,this,time_out);
	}
	public delegate void exitFaction_responseHandler(RetCode msg);
	public exitFaction_responseHandler			exitFaction_response			= null;
	public delegate void exitFaction_exceptionHandler(int error);
	public exitFaction_exceptionHandler			exitFaction_exception		= null;
	public void exitFaction_async(int time_out = 10)
	{
		__async(12,null,this,time_out);
	}
	public delegate void changeLeader_responseHandler(RetCode msg);
	public changeLeader_responseHandler			changeLeader_response			= null;
	public delegate void changeLeader_exceptionHandler(int error);
	public changeLeader_exceptionHandler			changeLeader_exception		= null;
	/// <summary>
	/// Sends an ObjId with index 13. deleteMember_async at index 14 has the same payload type, so
	/// the index is the only thing that tells the two calls apart.
	/// </summary>
	public void changeLeader_async(ObjId msg,int time_out = 10)
	{
		__async(13,msg,this,time_out);
	}
	public delegate void deleteMember_responseHandler(RetCode msg);
	public deleteMember_responseHandler			deleteMember_response			= null;
	public delegate void deleteMember_exceptionHandler(int error);
	public deleteMember_exceptionHandler			deleteMember_exception		= null;
	public void deleteMember_async(ObjId msg,int time_out = 10)
	{
		__async(14,msg,this,time_out);
	}
	public delegate void setPosition_responseHandler(RetCode msg);
	public setPosition_responseHandler			setPosition_response			= null;
	public delegate void setPosition_exceptionHandler(int error);
	public setPosition_exceptionHandler			setPosition_exception		= null;
	/// <summary>
	/// The only operation that sends a FactionPosition. Its reply is a RetCode.
	/// </summary>
	public void setPosition_async(FactionPosition msg,int time_out = 10)
	{
		__async(15,msg,this,time_out);
	}
	public delegate void setNotice_responseHandler(RetCode msg);
	public setNotice_responseHandler			setNotice_response			= null;
	public delegate void setNotice_exceptionHandler(int error);
	public setNotice_exceptionHandler			setNotice_exception		= null;
	/// <summary>
	/// Sends a MyString with index 16. createFaction, requestFaction and donateEquip also send
	/// MyString, each with its own index.
	/// </summary>
	public void setNotice_async(MyString msg,int time_out = 10)
	{
		__async(16,msg,this,time_out);
	}
	public delegate void upgradeFaction_responseHandler(RetCode msg);
	public upgradeFaction_responseHandler			upgradeFaction_response			= null;
	public delegate void upgradeFaction_exceptionHandler(int error);
	public upgradeFaction_exceptionHandler			upgradeFaction_exception		= null;
	public void upgradeFaction_async(int time_out = 10)
	{
		__async(17,null,this,time_out);
	}
	public delegate void getWages_responseHandler(RetCode msg);
	public getWages_responseHandler			getWages_response			= null;
	public delegate void getWages_exceptionHandler(int error);
	public getWages_exceptionHandler			getWages_exception		= null;
	public void getWages_async(int time_out = 10)
	{
		__async(18,null,this,time_out);
	}
	public delegate void setAutoAccept_responseHandler(RetCode msg);
	public setAutoAccept_responseHandler			setAutoAccept_response			= null;
	public delegate void setAutoAccept_exceptionHandler(int error);
	public setAutoAccept_exceptionHandler			setAutoAccept_exception		= null;
	/// <summary>
	/// Sends an Int message object, not a raw int, because __async takes the message as its second
	/// argument.
	/// </summary>
	public void setAutoAccept_async(Int msg,int time_out = 10)
	{
		__async(19,msg,this,time_out);
	}
	public delegate void getSkillList_responseHandler(FactionSkillList msg);
	public getSkillList_responseHandler			getSkillList_response			= null;
	public delegate void getSkillList_exceptionHandler(int error);
	public getSkillList_exceptionHandler			getSkillList_exception		= null;
	public void getSkillList_async(int time_out = 10)
	{
		__async(20,null,this,time_out);
	}
	/// <summary>
	/// The reply type is FactionSkillList, the same as getSkillList, so the response handler
	/// receives a whole list even though the request carries one FactionSkill.
	/// </summary>
	public delegate void upgradeSkill_responseHandler(FactionSkillList msg);
	public upgradeSkill_responseHandler			upgradeSkill_response			= null;
	public delegate void upgradeSkill_exceptionHandler(int error);
	public upgradeSkill_exceptionHandler			upgradeSkill_exception		= null;
	public void upgradeSkill_async(FactionSkill msg,int time_out = 10)
	{
		__async(21,msg,this,time_out);
	}
	public delegate void getFactionBag_responseHandler(FactionBag msg);
	public getFactionBag_responseHandler			getFactionBag_response			= null;
	public delegate void getFactionBag_exceptionHandler(int error);
	public getFactionBag_exceptionHandler			getFactionBag_exception		= null;
	public void getFactionBag_async(int time_out = 10)
	{
		__async(22,null,this,time_out);
	}
	public delegate void donateEquip_responseHandler(RetCode msg);
	public donateEquip_responseHandler			donateEquip_response			= null;
	public delegate void donateEquip_exceptionHandler(int error);
	public donateEquip_exceptionHandler			donateEquip_exception		= null;
	public void donateEquip_async(MyString msg,int time_out = 10)
	{
		__async(23,msg,this,time_out);
	}
	public delegate void tradeEquip_responseHandler(RetCode msg);
	public tradeEquip_responseHandler			tradeEquip_response			= null;
	public delegate void tradeEquip_exceptionHandler(int error);
	public tradeEquip_exceptionHandler			tradeEquip_exception		= null;
	/// <summary>
	/// Sends a FactionItem with index 24. Only the payload type and the index differ from the other
	/// bag operations.
	/// </summary>
	public void tradeEquip_async(FactionItem msg,int time_out = 10)
	{
		__async(24,msg,this,time_out);
	}
	public delegate void deleteEquip_responseHandler(RetCode msg);
	public deleteEquip_responseHandler			deleteEquip_response			= null;
	public delegate void deleteEquip_exceptionHandler(int error);
	public deleteEquip_exceptionHandler			deleteEquip_exception		= null;
	/// <summary>
	/// Takes a MyStringList, so several strings travel in one request. This is the only operation
	/// with a list payload.
	/// </summary>
	public void deleteEquip_async(MyStringList msg,int time_out = 10)
	{
		__async(25,msg,this,time_out);
	}
	public delegate void getBagLog_responseHandler(FactionBagLogList msg);
	public getBagLog_responseHandler			getBagLog_response			= null;
	public delegate void getBagLog_exceptionHandler(int error);
	public getBagLog_exceptionHandler			getBagLog_exception		= null;
	public void getBagLog_async(int time_out = 10)
	{
		__async(26,null,this,time_out);
	}
	public delegate void getFactionAgainst_responseHandler(FactionAgainstPanel msg);
	public getFactionAgainst_responseHandler			getFactionAgainst_response			= null;
	public delegate void getFactionAgainst_exceptionHandler(int error);
	public getFactionAgainst_exceptionHandler			getFactionAgainst_exception		= null;
	/// <summary>
	/// Index 27 sends nothing. Its reply is parsed as FactionAgainstPanel by
	/// __getFactionAgainst_response.
	/// </summary>
	public void getFactionAgainst_async(int time_out = 10)
	{
		__async(27,null,this,time_out);
	}
	public delegate void getKingTempleInfo_responseHandler(KingTemplePanel msg);
	public getKingTempleInfo_responseHandler			getKingTempleInfo_response			= null;
	public delegate void getKingTempleInfo_exceptionHandler(int error);
	public getKingTempleInfo_exceptionHandler			getKingTempleInfo_exception		= null;
	public void getKingTempleInfo_async(int time_out = 10)
	{
		__async(28,null,this,time_out);
	}
	public delegate void getSalary_responseHandler(RetCode msg);
	public getSalary_responseHandler			getSalary_response			= null;
	public delegate void getSalary_exceptionHandler(int error);
	public getSalary_exceptionHandler			getSalary_exception		= null;
	public void getSalary_async(int time_out = 10)
	{
		__async(29,null,this,time_out);
	}
	public delegate void assignWinStreakReward_responseHandler(RetCode msg);
	public assignWinStreakReward_responseHandler			assignWinStreakReward_response			= null;
	public delegate void assignWinStreakReward_exceptionHandler(int error);
	public assignWinStreakReward_exceptionHandler			assignWinStreakReward_exception		= null;
	/// <summary>
	/// Sends an AssignReward message with index 30. The reply is a RetCode.
	/// </summary>
	public void assignWinStreakReward_async(AssignReward msg,int time_out = 10)
	{
		__async(30,msg,this,time_out);
	}
	public delegate void inviteJoinFaction_responseHandler(RetCode msg);
	public inviteJoinFaction_responseHandler			inviteJoinFaction_response			= null;
	public delegate void inviteJoinFaction_exceptionHandler(int error);
	public inviteJoinFaction_exceptionHandler			inviteJoinFaction_exception		= null;
	/// <summary>
	/// Sends a FactionInvite with index 31. The reply is a RetCode.
	/// </summary>
	public void inviteJoinFaction_async(FactionInvite msg,int time_out = 10)
	{
		__async(31,msg,this,time_out);
	}
	public delegate void confirmAddFaction_responseHandler(RetCode msg);
	public confirmAddFaction_responseHandler			confirmAddFaction_response			= null;
	public delegate void confirmAddFaction_exceptionHandler(int error);
	public confirmAddFaction_exceptionHandler			confirmAddFaction_exception		= null;
	/// <summary>
	/// Uses index 32, the highest slot inserted in the constructor. The payload is an Int message
	/// object.
	/// </summary>
	public void confirmAddFaction_async(Int msg,int time_out = 10)
	{
		__async(32,msg,this,time_out);
	}
	/// <summary>
	/// Bound to slot 0. It takes the raw reply bytes, turns them into a FactionMemberEx, records it
	/// with ObjectMgr.response, and then hands it to the caller's delegate if one is set.
	/// </summary>
	void __getSelfFaction_response(ByteArray buf)
	{
		// The type-name string and the cast must name the same type. If parseFromArray returns
		// another type, the cast throws InvalidCastException. If it returns null, the cast
		// succeeds and null goes on to ObjectMgr.response and the delegate.
		FactionMemberEx msg = (FactionMemberEx)Protocol.parseFromArray("FactionMemberEx",buf);
		// Runs before the delegate check, so ObjectMgr.response sees every parsed reply whether or
		// not a handler is assigned.
		ObjectMgr.response(msg);
		// The field is read twice, once to test and once to call. Without the null test, an
		// unassigned delegate would throw NullReferenceException.
		if(getSelfFaction_response != null)
			getSelfFaction_response(msg);
		else
			ObjectMgr.trace("function getSelfFaction must override!");
	}
	/// <summary>
	/// Bound to slot 0 as the error callback. The int code is passed through without any
	/// translation.
	/// </summary>
	void __getSelfFaction_exception(int err)
	{
		// With no handler assigned, the error is only traced. The trace text is the same as the
		// one in the response path, so the log line does not tell a reply from an error.
		if(getSelfFaction_exception != null)
			getSelfFaction_exception(err);
		else
			ObjectMgr.trace("function getSelfFaction must override!");
	}
	void __getFactionList_response(ByteArray buf)
	{
		// FactionIntroduceList is used only by this operation. The same string-and-cast pairing
		// applies.
		FactionIntroduceList msg = (FactionIntroduceList)Protocol.parseFromArray("FactionIntroduceList",buf);
		ObjectMgr.response(msg);
		if(getFactionList_response != null)
			getFactionList_response(msg);
		else
			ObjectMgr.trace("function getFactionList must override!");
	}
	void __getFactionList_exception(int err)
	{
		if(getFactionList_exception != null)
			getFactionList_exception(err);
		else
			ObjectMgr.trace("function getFactionList must override!");
	}
	void __getFactionInfo_response(ByteArray buf)
	{
		FactionInfo msg = (FactionInfo)Protocol.parseFromArray("FactionInfo",buf);
		ObjectMgr.response(msg);
		if(getFactionInfo_response != null)
			getFactionInfo_response(msg);
		else
			ObjectMgr.trace("function getFactionInfo must override!");
	}
	void __getFactionInfo_exception(int err)
	{
		if(getFactionInfo_exception != null)
			getFactionInfo_exception(err);
		else
			ObjectMgr.trace("function getFactionInfo must override!");
	}
	void __getFactionInfoEx_response(ByteArray buf)
	{
		// Parses the same FactionInfo type as __getFactionInfo_response. The two operations differ
		// only in slot (2 and 3) and in which delegate receives the message.
		FactionInfo msg = (FactionInfo)Protocol.parseFromArray("FactionInfo",buf);
		ObjectMgr.response(msg);
		if(getFactionInfoEx_response != null)
			getFactionInfoEx_response(msg);
		else
			ObjectMgr.trace("function getFactionInfoEx must override!");
	}
	void __getFactionInfoEx_exception(int err)
	{
		if(getFactionInfoEx_exception != null)
			getFactionInfoEx_exception(err);
		else
			ObjectMgr.trace("function getFactionInfoEx must override!");
	}
	void __createFaction_response(ByteArray buf)
	{
		// Most replies in this class are RetCode. This body and the other RetCode handlers differ
		// only in which delegate they call and the name in their trace text.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(createFaction_response != null)
			createFaction_response(msg);
		else
			ObjectMgr.trace("function createFaction must override!");
	}
	void __createFaction_exception(int err)
	{
		if(createFaction_exception != null)
			createFaction_exception(err);
		else
			ObjectMgr.trace("function createFaction must override!");
	}
	void __requestFaction_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(requestFaction_response != null)
			requestFaction_response(msg);
		else
			ObjectMgr.trace("function requestFaction must override!");
	}
	void __requestFaction_exception(int err)
	{
		if(requestFaction_exception != null)
			requestFaction_exception(err);
		else
			ObjectMgr.trace("function requestFaction must override!");
	}
	void __requestAllFaction_response(ByteArray buf)
	{
		// The reply for requestAllFaction is RetCode, even though the request carries no payload.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(requestAllFaction_response != null)
			requestAllFaction_response(msg);
		else
			ObjectMgr.trace("function requestAllFaction must override!");
	}
	void __requestAllFaction_exception(int err)
	{
		if(requestAllFaction_exception != null)
			requestAllFaction_exception(err);
		else
			ObjectMgr.trace("function requestAllFaction must override!");
	}
	void __getRequestList_response(ByteArray buf)
	{
		// FactionRequestList is the reply type for slot 11. No callback pair is bound to slots 7
		// to 10 before it.
		FactionRequestList msg = (FactionRequestList)Protocol.parseFromArray("FactionRequestList",buf);
		ObjectMgr.response(msg);
		if(getRequestList_response != null)
			getRequestList_response(msg);
		else
			ObjectMgr.trace("function getRequestList must override!");
	}
	void __getRequestList_exception(int err)
	{
		if(getRequestList_exception != null)
			getRequestList_exception(err);
		else
			ObjectMgr.trace("function getRequestList must override!");
	}
	void __exitFaction_response(ByteArray buf)
	{
		// exitFaction sends no payload but still gets a parsed RetCode here.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(exitFaction_response != null)
			exitFaction_response(msg);
		else
			ObjectMgr.trace("function exitFaction must override!");
	}
	void __exitFaction_exception(int err)
	{
		if(exitFaction_exception != null)
			exitFaction_exception(err);
		else
			ObjectMgr.trace("function exitFaction must override!");
	}
	void __changeLeader_response(ByteArray buf)
	{
		// changeLeader and deleteMember have the same payload and reply types. Each reply reaches
		// its own delegate only because it was inserted into a different slot.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(changeLeader_response != null)
			changeLeader_response(msg);
		else
			ObjectMgr.trace("function changeLeader must override!");
	}
	void __changeLeader_exception(int err)
	{
		if(changeLeader_exception != null)
			changeLeader_exception(err);
		else
			ObjectMgr.trace("function changeLeader must override!");
	}
	void __deleteMember_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(deleteMember_response != null)
			deleteMember_response(msg);
		else
			ObjectMgr.trace("function deleteMember must override!");
	}
	void __deleteMember_exception(int err)
	{
		if(deleteMember_exception != null)
			deleteMember_exception(err);
		else
			ObjectMgr.trace("function deleteMember must override!");
	}
	void __setPosition_response(ByteArray buf)
	{
		// setPosition's RetCode is recorded with ObjectMgr.response before setPosition_response is
		// checked.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(setPosition_response != null)
			setPosition_response(msg);
		else
			ObjectMgr.trace("function setPosition must override!");
	}
	void __setPosition_exception(int err)
	{
		if(setPosition_exception != null)
			setPosition_exception(err);
		else
			ObjectMgr.trace("function setPosition must override!");
	}
	void __setNotice_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(setNotice_response != null)
			setNotice_response(msg);
		else
			ObjectMgr.trace("function setNotice must override!");
	}
	void __setNotice_exception(int err)
	{
		if(setNotice_exception != null)
			setNotice_exception(err);
		else
			ObjectMgr.trace("function setNotice must override!");
	}
	void __upgradeFaction_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(upgradeFaction_response != null)
			upgradeFaction_response(msg);
		else
			ObjectMgr.trace("function upgradeFaction must override!");
	}
	void __upgradeFaction_exception(int err)
	{
		if(upgradeFaction_exception != null)
			upgradeFaction_exception(err);
		else
			ObjectMgr.trace("function upgradeFaction must override!");
	}
	void __getWages_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(getWages_response != null)
			getWages_response(msg);
		else
			ObjectMgr.trace("function getWages must override!");
	}
	void __getWages_exception(int err)
	{
		if(getWages_exception != null)
			getWages_exception(err);
		else
			ObjectMgr.trace("function getWages must override!");
	}
	void __setAutoAccept_response(ByteArray buf)
	{
		// setAutoAccept's RetCode follows the same parse, record and dispatch order as the other
		// RetCode handlers.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(setAutoAccept_response != null)
			setAutoAccept_response(msg);
		else
			ObjectMgr.trace("function setAutoAccept must override!");
	}
	void __setAutoAccept_exception(int err)
	{
		if(setAutoAccept_exception != null)
			setAutoAccept_exception(err);
		else
			ObjectMgr.trace("function setAutoAccept must override!");
	}
	void __getSkillList_response(ByteArray buf)
	{
		// getSkillList and upgradeSkill (next handler) both parse FactionSkillList, so one
		// list-handling routine could serve both delegates.
		FactionSkillList msg = (FactionSkillList)Protocol.parseFromArray("FactionSkillList",buf);
		ObjectMgr.response(msg);
		if(getSkillList_response != null)
			getSkillList_response(msg);
		else
			ObjectMgr.trace("function getSkillList must override!");
	}
	void __getSkillList_exception(int err)
	{
		if(getSkillList_exception != null)
			getSkillList_exception(err);
		else
			ObjectMgr.trace("function getSkillList must override!");
	}
	void __upgradeSkill_response(ByteArray buf)
	{
		// Parses the same type as __getSkillList_response but calls upgradeSkill_response, bound
		// through slot 21.
		FactionSkillList msg = (FactionSkillList)Protocol.parseFromArray("FactionSkillList",buf);
		ObjectMgr.response(msg);
		if(upgradeSkill_response != null)
			upgradeSkill_response(msg);
		else
			ObjectMgr.trace("function upgradeSkill must override!");
	}
	void __upgradeSkill_exception(int err)
	{
		if(upgradeSkill_exception != null)
			upgradeSkill_exception(err);
		else
			ObjectMgr.trace("function upgradeSkill must override!");
	}
	void __getFactionBag_response(ByteArray buf)
	{
		// FactionBag is used only here. donateEquip, tradeEquip and deleteEquip reply with
		// RetCode, not with an updated bag.
		FactionBag msg = (FactionBag)Protocol.parseFromArray("FactionBag",buf);
		ObjectMgr.response(msg);
		if(getFactionBag_response != null)
			getFactionBag_response(msg);
		else
			ObjectMgr.trace("function getFactionBag must override!");
	}
	void __getFactionBag_exception(int err)
	{
		if(getFactionBag_exception != null)
			getFactionBag_exception(err);
		else
			ObjectMgr.trace("function getFactionBag must override!");
	}
	void __donateEquip_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(donateEquip_response != null)
			donateEquip_response(msg);
		else
			ObjectMgr.trace("function donateEquip must override!");
	}
	void __donateEquip_exception(int err)
	{
		if(donateEquip_exception != null)
			donateEquip_exception(err);
		else
			ObjectMgr.trace("function donateEquip must override!");
	}
	void __tradeEquip_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(tradeEquip_response != null)
			tradeEquip_response(msg);
		else
			ObjectMgr.trace("function tradeEquip must override!");
	}
	void __tradeEquip_exception(int err)
	{
		if(tradeEquip_exception != null)
			tradeEquip_exception(err);
		else
			ObjectMgr.trace("function tradeEquip must override!");
	}
	void __deleteEquip_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(deleteEquip_response != null)
			deleteEquip_response(msg);
		else
			ObjectMgr.trace("function deleteEquip must override!");
	}
	void __deleteEquip_exception(int err)
	{
		if(deleteEquip_exception != null)
			deleteEquip_exception(err);
		else
			ObjectMgr.trace("function deleteEquip must override!");
	}
	void __getBagLog_response(ByteArray buf)
	{
		// The bag log comes back as FactionBagLogList, which is parsed and recorded before
		// getBagLog_response is checked.
		FactionBagLogList msg = (FactionBagLogList)Protocol.parseFromArray("FactionBagLogList",buf);
		ObjectMgr.response(msg);
		if(getBagLog_response != null)
			getBagLog_response(msg);
		else
			ObjectMgr.trace("function getBagLog must override!");
	}
	void __getBagLog_exception(int err)
	{
		if(getBagLog_exception != null)
			getBagLog_exception(err);
		else
			ObjectMgr.trace("function getBagLog must override!");
	}
	void __getFactionAgainst_response(ByteArray buf)
	{
		// FactionAgainstPanel is parsed for slot 27 and used by no other handler.
		FactionAgainstPanel msg = (FactionAgainstPanel)Protocol.parseFromArray("FactionAgainstPanel",buf);
		ObjectMgr.response(msg);
		if(getFactionAgainst_response != null)
			getFactionAgainst_response(msg);
		else
			ObjectMgr.trace("function getFactionAgainst must override!");
	}
	void __getFactionAgainst_exception(int err)
	{
		if(getFactionAgainst_exception != null)
			getFactionAgainst_exception(err);
		else
			ObjectMgr.trace("function getFactionAgainst must override!");
	}
	void __getKingTempleInfo_response(ByteArray buf)
	{
		// KingTemplePanel is parsed for slot 28 and used by no other handler.
		KingTemplePanel msg = (KingTemplePanel)Protocol.parseFromArray("KingTemplePanel",buf);
		ObjectMgr.response(msg);
		if(getKingTempleInfo_response != null)
			getKingTempleInfo_response(msg);
		else
			ObjectMgr.trace("function getKingTempleInfo must override!");
	}
	void __getKingTempleInfo_exception(int err)
	{
		if(getKingTempleInfo_exception != null)
			getKingTempleInfo_exception(err);
		else
			ObjectMgr.trace("function getKingTempleInfo must override!");
	}
	void __getSalary_response(ByteArray buf)
	{
		// getSalary and getWages (slots 29 and 18) both reply with RetCode and send no payload.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(getSalary_response != null)
			getSalary_response(msg);
		else
			ObjectMgr.trace("function getSalary must override!");
	}
	void __getSalary_exception(int err)
	{
		if(getSalary_exception != null)
			getSalary_exception(err);
		else
			ObjectMgr.trace("function getSalary must override!");
	}
	void __assignWinStreakReward_response(ByteArray buf)
	{
		// assignWinStreakReward's RetCode goes through ObjectMgr.response first, then to its
		// delegate or to a trace.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(assignWinStreakReward_response != null)
			assignWinStreakReward_response(msg);
		else
			ObjectMgr.trace("function assignWinStreakReward must override!");
	}
	void __assignWinStreakReward_exception(int err)
	{
		if(assignWinStreakReward_exception != null)
			assignWinStreakReward_exception(err);
		else
			ObjectMgr.trace("function assignWinStreakReward must override!");
	}
	void __inviteJoinFaction_response(ByteArray buf)
	{
		// inviteJoinFaction's reply is recorded and dispatched like the other RetCode replies.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(inviteJoinFaction_response != null)
			inviteJoinFaction_response(msg);
		else
			ObjectMgr.trace("function inviteJoinFaction must override!");
	}
	void __inviteJoinFaction_exception(int err)
	{
		if(inviteJoinFaction_exception != null)
			inviteJoinFaction_exception(err);
		else
			ObjectMgr.trace("function inviteJoinFaction must override!");
	}
	/// <summary>
	/// Handler for slot 32, the last one. Like every reply handler here, it calls
	/// ObjectMgr.response before its own delegate.
	/// </summary>
	void __confirmAddFaction_response(ByteArray buf)
	{
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode",buf);
		ObjectMgr.response(msg);
		if(confirmAddFaction_response != null)
			confirmAddFaction_response(msg);
		else
			ObjectMgr.trace("function confirmAddFaction must override!");
	}
	/// <summary>
	/// Error callback for slot 32. An unassigned confirmAddFaction_exception means the code is only
	/// traced and is not reported anywhere else by this class.
	/// </summary>
	void __confirmAddFaction_exception(int err)
	{
		if(confirmAddFaction_exception != null)
			confirmAddFaction_exception(err);
		else
			ObjectMgr.trace("function confirmAddFaction must override!");
	}
}
}
