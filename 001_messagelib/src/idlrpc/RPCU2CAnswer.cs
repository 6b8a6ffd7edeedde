/*
 * Holds client-side bindings for several remote services, each a subclass of RpcObject that stores
 * an identity string, sets a network number and fills an indexed operation table in its
 * constructor. The classes named U2C register incoming-call handlers: each one takes a Context and
 * a byte buffer, parses the buffer into a typed message through Protocol.parseFromArray and passes
 * it to a public delegate field. The classes named C2U expose *_async methods that send a request
 * by operation index through __async, and register response and exception callbacks under the same
 * index. A reply is parsed, handed to ObjectMgr.response and then to the matching delegate, while
 * an error code goes only to the exception delegate. A delegate that is still null when a call or
 * reply arrives only produces an ObjectMgr.trace line, so handlers should be assigned before
 * requests are sent or pushes can arrive.
 */
using rpc;
using msg;
namespace idlrpc
{
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCU2CAnswer : RpcObject
{
	/// <summary>
	/// The constructor copies this into the inherited identity field; being a public constant, it
	/// can be read without creating an instance.
	/// </summary>
	public const string __identity = "U2CAnswer";
	/// <summary>
	/// Handler type for the pushed time message; it receives the dispatcher's Context together with
	/// the parsed msg.Int.
	/// </summary>
	public delegate void pushAnswerTimeInfoHandler(Context cont, msg.Int msg);
	/// <summary>
	/// Public delegate field, so callers may assign it or combine handlers with +=. While it is
	/// null, an incoming pushAnswerTimeInfo is still parsed but only traced.
	/// </summary>
	public pushAnswerTimeInfoHandler pushAnswerTimeInfo;
	public delegate void pushAnswerBoardHandler(Context cont, msg.AnswerBoardList msg);
	public pushAnswerBoardHandler pushAnswerBoard;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCU2CAnswer()
	{
		identity = __identity;
		// Built from the pair (23, 1); every C2U class in this document passes the same two
		// numbers in the reverse order, (1, 23).
		netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		// Only the middle OperInfo argument is filled, with the incoming-call handler wrapped in a
		// RemoteHandler; the response and exception positions are null. Index 0 is what routes an
		// incoming call to __pushAnswerTimeInfo.
		insert(0, new OperInfo(null, new RemoteHandler(__pushAnswerTimeInfo), null));
		// Index 1 routes to __pushAnswerBoard. Swapping the indexes here would hand each payload
		// to the other type's parser.
		insert(1, new OperInfo(null, new RemoteHandler(__pushAnswerBoard), null));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __pushAnswerTimeInfo(Context cont, ByteArray buf)
	{
		// The type-name string tells Protocol.parseFromArray what to build; it has to name the
		// same type as the cast, or the cast to msg.Int throws.
		msg.Int msg = (msg.Int)Protocol.parseFromArray("Int", buf);
		// Parsing has already happened before this null check, so the payload is decoded even when
		// no handler is assigned.
		if (pushAnswerTimeInfo != null) {
			pushAnswerTimeInfo(cont, msg);
		} else {
			ObjectMgr.trace("function pushAnswerTimeInfo must override!");
		}
		// Returns 0 on both branches, so the caller gets no signal of whether a handler actually
		// ran.
		return 0;
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __pushAnswerBoard(Context cont, ByteArray buf)
	{
		// The parsed type is AnswerBoardList, which must agree with both the string and the cast.
		msg.AnswerBoardList msg = (msg.AnswerBoardList)Protocol.parseFromArray("AnswerBoardList", buf);
		if (pushAnswerBoard != null) {
			pushAnswerBoard(cont, msg);
		} else {
			ObjectMgr.trace("function pushAnswerBoard must override!");
		}
		return 0;
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCC2UGoldPoint : RpcObject
{
	public const string __identity = "C2UGoldPoint";
	/// <summary>
	/// Response delegates receive only the parsed reply and no Context, unlike the incoming-call
	/// handlers of the U2C classes.
	/// </summary>
	public delegate void goldPoint_responseHandler(msg.GoldPointResult msg);
	public goldPoint_responseHandler goldPoint_response;
	public delegate void getEquipList_responseHandler(msg.GoldPointEquipList msg);
	public getEquipList_responseHandler getEquipList_response;
	public delegate void getEquip_responseHandler(msg.GoldPointSingleItem msg);
	public getEquip_responseHandler getEquip_response;
	/// <summary>
	/// Exception delegates receive the integer passed to the matching __*_exception callback; what
	/// each code means is not decided in this class.
	/// </summary>
	public delegate void goldPoint_exceptionHandler(int error);
	public goldPoint_exceptionHandler goldPoint_exception;
	public delegate void getEquipList_exceptionHandler(int error);
	public getEquipList_exceptionHandler getEquipList_exception;
	public delegate void getEquip_exceptionHandler(int error);
	public getEquip_exceptionHandler getEquip_exception;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCC2UGoldPoint()
	{
		identity = __identity;
		// The pair (1, 23) mirrors the (23, 1) used by the U2C classes.
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Each OperInfo pairs a response callback (first argument) with an exception callback
		// (third argument) for one operation index. The middle position, which the U2C classes use
		// for incoming calls, is null here.
		insert(0, new OperInfo(__goldPoint_response, null, __goldPoint_exception));
		insert(1, new OperInfo(__getEquipList_response, null, __getEquipList_exception));
		insert(2, new OperInfo(__getEquip_response, null, __getEquip_exception));
		// Slot 3 registers no callbacks at all; it is the index that reqBroadcast_async sends on.
		insert(3, new OperInfo(null, null, null));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void goldPoint_async(msg.GoldPointStrcut msg, int time_out = 10)
	{
		// Sends msg as operation 0 and passes this as the object whose slot 0 callbacks handle the
		// reply or error. time_out is forwarded unchanged and defaults to 10.
		__async(0, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void getEquipList_async(int time_out = 10)
	{
		// Operation 1 has no request body, so null is sent as the message; the reply is parsed as
		// GoldPointEquipList.
		__async(1, null, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void getEquip_async(msg.MyString msg, int time_out = 10)
	{
		// Operation 2 sends a msg.MyString, and its reply comes back through __getEquip_response
		// as a GoldPointSingleItem.
		__async(2, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void reqBroadcast_async(int time_out = 10)
	{
		// Unlike the other calls, the third argument is null rather than this, which matches slot
		// 3 having no callbacks; this class defines no delegate for the call's outcome.
		__async(3, null, null, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __goldPoint_response(ByteArray buf)
	{
		// The reply is parsed as GoldPointResult, and the string and the cast have to name the
		// same type.
		msg.GoldPointResult msg = (msg.GoldPointResult)Protocol.parseFromArray("GoldPointResult", buf);
		// ObjectMgr.response receives the reply first, and it runs even when goldPoint_response is
		// null.
		ObjectMgr.response(msg);
		if (goldPoint_response != null) {
			goldPoint_response(msg);
		} else {
			// The trace text leaves out the _response suffix, so it is the same text that
			// __goldPoint_exception logs.
			ObjectMgr.trace("function goldPoint must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __goldPoint_exception(int err)
	{
		// Errors are never passed to ObjectMgr.response; only this delegate sees them, or the
		// trace when the delegate is null.
		if (goldPoint_exception != null) {
			goldPoint_exception(err);
		} else {
			ObjectMgr.trace("function goldPoint must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getEquipList_response(ByteArray buf)
	{
		msg.GoldPointEquipList msg = (msg.GoldPointEquipList)Protocol.parseFromArray("GoldPointEquipList", buf);
		// As in every response handler here, ObjectMgr.response runs before and independently of
		// the delegate.
		ObjectMgr.response(msg);
		if (getEquipList_response != null) {
			getEquipList_response(msg);
		} else {
			ObjectMgr.trace("function getEquipList must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getEquipList_exception(int err)
	{
		// The error code is forwarded untouched to the delegate for operation 1.
		if (getEquipList_exception != null) {
			getEquipList_exception(err);
		} else {
			ObjectMgr.trace("function getEquipList must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getEquip_response(ByteArray buf)
	{
		msg.GoldPointSingleItem msg = (msg.GoldPointSingleItem)Protocol.parseFromArray("GoldPointSingleItem", buf);
		// The reply is reported to ObjectMgr.response even if no getEquip_response handler is set.
		ObjectMgr.response(msg);
		if (getEquip_response != null) {
			getEquip_response(msg);
		} else {
			ObjectMgr.trace("function getEquip must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getEquip_exception(int err)
	{
		// Receives errors for operation 2 only; each exception callback is bound to its own index
		// in the constructor.
		if (getEquip_exception != null) {
			getEquip_exception(err);
		} else {
			ObjectMgr.trace("function getEquip must override!");
		}
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCC2UFestival : RpcObject
{
	/// <summary>
	/// The constructor stores this as the identity. Its U2C counterpart, RPCU2CFestival, uses a
	/// separate identity.
	/// </summary>
	public const string __identity = "C2UFestival";
	public delegate void reqFestivalInfo_responseHandler(msg.FestivalInfo msg);
	public reqFestivalInfo_responseHandler reqFestivalInfo_response;
	public delegate void festivalExchange_responseHandler(msg.RetCode msg);
	public festivalExchange_responseHandler festivalExchange_response;
	public delegate void reqFestivalInfo_exceptionHandler(int error);
	public reqFestivalInfo_exceptionHandler reqFestivalInfo_exception;
	public delegate void festivalExchange_exceptionHandler(int error);
	public festivalExchange_exceptionHandler festivalExchange_exception;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCC2UFestival()
	{
		identity = __identity;
		// The same (1, 23) pair that every C2U class in this document uses.
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Index 0 pairs the festival-info reply parser with its error callback.
		insert(0, new OperInfo(__reqFestivalInfo_response, null, __reqFestivalInfo_exception));
		// Index 1 serves festivalExchange_async; the async method's index and this slot must
		// match.
		insert(1, new OperInfo(__festivalExchange_response, null, __festivalExchange_exception));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void reqFestivalInfo_async(int time_out = 10)
	{
		// No request body is sent; the reply arrives as msg.FestivalInfo at slot 0.
		__async(0, null, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void festivalExchange_async(msg.ExchangeItem msg, int time_out = 10)
	{
		// Sends the msg.ExchangeItem as operation 1; the outcome comes back as a RetCode.
		__async(1, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqFestivalInfo_response(ByteArray buf)
	{
		// The string passed to parseFromArray and the cast both name FestivalInfo.
		msg.FestivalInfo msg = (msg.FestivalInfo)Protocol.parseFromArray("FestivalInfo", buf);
		ObjectMgr.response(msg);
		if (reqFestivalInfo_response != null) {
			reqFestivalInfo_response(msg);
		} else {
			ObjectMgr.trace("function reqFestivalInfo must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqFestivalInfo_exception(int err)
	{
		if (reqFestivalInfo_exception != null) {
			reqFestivalInfo_exception(err);
		} else {
			ObjectMgr.trace("function reqFestivalInfo must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __festivalExchange_response(ByteArray buf)
	{
		// RetCode is the reply type for several operations in this document, so the slot index,
		// not the payload type, decides which delegate receives it.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (festivalExchange_response != null) {
			festivalExchange_response(msg);
		} else {
			ObjectMgr.trace("function festivalExchange must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __festivalExchange_exception(int err)
	{
		// A null delegate only leads to a trace; the error code itself is not kept anywhere.
		if (festivalExchange_exception != null) {
			festivalExchange_exception(err);
		} else {
			ObjectMgr.trace("function festivalExchange must override!");
		}
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCU2CFestival : RpcObject
{
	/// <summary>
	/// Identity for incoming festival calls, set into the inherited field by the constructor.
	/// </summary>
	public const string __identity = "U2CFestival";
	public delegate void openFestivalActivityHandler(Context cont, msg.FestivalActivity msg);
	public openFestivalActivityHandler openFestivalActivity;
	public delegate void closeFestivalActivityHandler(Context cont, msg.FestivalCloseInfo msg);
	public closeFestivalActivityHandler closeFestivalActivity;
	public delegate void updateFestivalDropHandler(Context cont, msg.FestivalDropInfo msg);
	public updateFestivalDropHandler updateFestivalDrop;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCU2CFestival()
	{
		identity = __identity;
		// Uses the incoming direction's (23, 1) pair.
		netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		// Three push handlers take indexes 0 to 2, each wrapped in a RemoteHandler in the middle
		// OperInfo position.
		insert(0, new OperInfo(null, new RemoteHandler(__openFestivalActivity), null));
		insert(1, new OperInfo(null, new RemoteHandler(__closeFestivalActivity), null));
		insert(2, new OperInfo(null, new RemoteHandler(__updateFestivalDrop), null));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __openFestivalActivity(Context cont, ByteArray buf)
	{
		// The payload is decoded as FestivalActivity before the handler check.
		msg.FestivalActivity msg = (msg.FestivalActivity)Protocol.parseFromArray("FestivalActivity", buf);
		if (openFestivalActivity != null) {
			openFestivalActivity(cont, msg);
		} else {
			ObjectMgr.trace("function openFestivalActivity must override!");
		}
		// The result is 0 whether or not openFestivalActivity was assigned.
		return 0;
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __closeFestivalActivity(Context cont, ByteArray buf)
	{
		// Parsed as FestivalCloseInfo; a mismatch between the string and the cast would make the
		// cast throw.
		msg.FestivalCloseInfo msg = (msg.FestivalCloseInfo)Protocol.parseFromArray("FestivalCloseInfo", buf);
		if (closeFestivalActivity != null) {
			closeFestivalActivity(cont, msg);
		} else {
			ObjectMgr.trace("function closeFestivalActivity must override!");
		}
		return 0;
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __updateFestivalDrop(Context cont, ByteArray buf)
	{
		// Index 2 delivers FestivalDropInfo to updateFestivalDrop.
		msg.FestivalDropInfo msg = (msg.FestivalDropInfo)Protocol.parseFromArray("FestivalDropInfo", buf);
		if (updateFestivalDrop != null) {
			updateFestivalDrop(cont, msg);
		} else {
			ObjectMgr.trace("function updateFestivalDrop must override!");
		}
		// Like the other incoming handlers, this returns 0 on both branches.
		return 0;
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCC2UParty : RpcObject
{
	/// <summary>
	/// Request-side party service; the matching incoming service is RPCU2CParty.
	/// </summary>
	public const string __identity = "C2UParty";
	public delegate void reqPartyRewardInfo_responseHandler(msg.PartyRewardInfo msg);
	public reqPartyRewardInfo_responseHandler reqPartyRewardInfo_response;
	public delegate void pickUpPeach_responseHandler(msg.RetCode msg);
	public pickUpPeach_responseHandler pickUpPeach_response;
	public delegate void reqPartyRewardInfo_exceptionHandler(int error);
	public reqPartyRewardInfo_exceptionHandler reqPartyRewardInfo_exception;
	public delegate void pickUpPeach_exceptionHandler(int error);
	public pickUpPeach_exceptionHandler pickUpPeach_exception;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCC2UParty()
	{
		identity = __identity;
		// The outgoing (1, 23) pair, shared with the other C2U classes.
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Slot 0 is the reward-info query and slot 1 is pickUpPeach; each has its own response and
		// exception callbacks.
		insert(0, new OperInfo(__reqPartyRewardInfo_response, null, __reqPartyRewardInfo_exception));
		insert(1, new OperInfo(__pickUpPeach_response, null, __pickUpPeach_exception));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void reqPartyRewardInfo_async(int time_out = 10)
	{
		// Sends no body; the reply is PartyRewardInfo, the same type that
		// RPCU2CParty.pushPartyRewardInfo receives through a push.
		__async(0, null, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void pickUpPeach_async(int time_out = 10)
	{
		// Also sends no body; the outcome is a RetCode delivered through slot 1.
		__async(1, null, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqPartyRewardInfo_response(ByteArray buf)
	{
		// Parsed as PartyRewardInfo for the reply path.
		msg.PartyRewardInfo msg = (msg.PartyRewardInfo)Protocol.parseFromArray("PartyRewardInfo", buf);
		// Reported to ObjectMgr.response before any delegate runs.
		ObjectMgr.response(msg);
		if (reqPartyRewardInfo_response != null) {
			reqPartyRewardInfo_response(msg);
		} else {
			ObjectMgr.trace("function reqPartyRewardInfo must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqPartyRewardInfo_exception(int err)
	{
		// Forwards only the integer code; there is no message to parse on the error path.
		if (reqPartyRewardInfo_exception != null) {
			reqPartyRewardInfo_exception(err);
		} else {
			ObjectMgr.trace("function reqPartyRewardInfo must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __pickUpPeach_response(ByteArray buf)
	{
		// The RetCode is handed to ObjectMgr.response even if pickUpPeach_response is null.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (pickUpPeach_response != null) {
			pickUpPeach_response(msg);
		} else {
			ObjectMgr.trace("function pickUpPeach must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __pickUpPeach_exception(int err)
	{
		// A null delegate only leads to a trace that names pickUpPeach.
		if (pickUpPeach_exception != null) {
			pickUpPeach_exception(err);
		} else {
			ObjectMgr.trace("function pickUpPeach must override!");
		}
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCU2CParty : RpcObject
{
	/// <summary>
	/// Identity for incoming party calls.
	/// </summary>
	public const string __identity = "U2CParty";
	public delegate void pushPartyOpenInfoHandler(Context cont, msg.Int msg);
	public pushPartyOpenInfoHandler pushPartyOpenInfo;
	public delegate void pushPartyRewardInfoHandler(Context cont, msg.PartyRewardInfo msg);
	public pushPartyRewardInfoHandler pushPartyRewardInfo;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCU2CParty()
	{
		identity = __identity;
		// The incoming (23, 1) pair, the reverse of RPCC2UParty.
		netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		// Index 0 carries a bare integer, index 1 a PartyRewardInfo.
		insert(0, new OperInfo(null, new RemoteHandler(__pushPartyOpenInfo), null));
		insert(1, new OperInfo(null, new RemoteHandler(__pushPartyRewardInfo), null));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __pushPartyOpenInfo(Context cont, ByteArray buf)
	{
		// The payload is a msg.Int, the same wrapper type that pushAnswerTimeInfo and
		// updateRedPoint use, so only the registered slot separates them.
		msg.Int msg = (msg.Int)Protocol.parseFromArray("Int", buf);
		if (pushPartyOpenInfo != null) {
			pushPartyOpenInfo(cont, msg);
		} else {
			ObjectMgr.trace("function pushPartyOpenInfo must override!");
		}
		// Returns 0 regardless of the handler.
		return 0;
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __pushPartyRewardInfo(Context cont, ByteArray buf)
	{
		// Parsed with the same type name that __reqPartyRewardInfo_response uses, so both paths
		// produce PartyRewardInfo objects.
		msg.PartyRewardInfo msg = (msg.PartyRewardInfo)Protocol.parseFromArray("PartyRewardInfo", buf);
		if (pushPartyRewardInfo != null) {
			pushPartyRewardInfo(cont, msg);
		} else {
			ObjectMgr.trace("function pushPartyRewardInfo must override!");
		}
		// The return value is 0 on both branches.
		return 0;
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCC2USynthetic : RpcObject
{
	/// <summary>
	/// Request-side service with two request operations that both answer with a RetCode.
	/// </summary>
	public const string __identity = "C2USynthetic";
	public delegate void reqEquipSynthetic_responseHandler(msg.RetCode msg);
	public reqEquipSynthetic_responseHandler reqEquipSynthetic_response;
	/// <summary>
	/// Separate delegate for the YH variant; the two reply paths share the RetCode type but not
	/// their handlers.
	/// </summary>
	public delegate void reqYHEquipSynthetic_responseHandler(msg.RetCode msg);
	public reqYHEquipSynthetic_responseHandler reqYHEquipSynthetic_response;
	public delegate void reqEquipSynthetic_exceptionHandler(int error);
	public reqEquipSynthetic_exceptionHandler reqEquipSynthetic_exception;
	public delegate void reqYHEquipSynthetic_exceptionHandler(int error);
	public reqYHEquipSynthetic_exceptionHandler reqYHEquipSynthetic_exception;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCC2USynthetic()
	{
		identity = __identity;
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Index 0 is reqEquipSynthetic; its callbacks must stay at the index that
		// reqEquipSynthetic_async sends on.
		insert(0, new OperInfo(__reqEquipSynthetic_response, null, __reqEquipSynthetic_exception));
		// Index 1 serves reqYHEquipSynthetic_async.
		insert(1, new OperInfo(__reqYHEquipSynthetic_response, null, __reqYHEquipSynthetic_exception));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void reqEquipSynthetic_async(msg.EquipSynthetic msg, int time_out = 10)
	{
		// Sends the msg.EquipSynthetic as operation 0, with time_out defaulting to 10.
		__async(0, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void reqYHEquipSynthetic_async(msg.YHEquipSynthetic msg, int time_out = 10)
	{
		// Sends the msg.YHEquipSynthetic as operation 1.
		__async(1, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqEquipSynthetic_response(ByteArray buf)
	{
		// The RetCode reply is reported to ObjectMgr.response, then passed to
		// reqEquipSynthetic_response when it is set.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (reqEquipSynthetic_response != null) {
			reqEquipSynthetic_response(msg);
		} else {
			ObjectMgr.trace("function reqEquipSynthetic must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqEquipSynthetic_exception(int err)
	{
		if (reqEquipSynthetic_exception != null) {
			reqEquipSynthetic_exception(err);
		} else {
			ObjectMgr.trace("function reqEquipSynthetic must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqYHEquipSynthetic_response(ByteArray buf)
	{
		// Same steps as __reqEquipSynthetic_response, but it is reached only through slot 1.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (reqYHEquipSynthetic_response != null) {
			reqYHEquipSynthetic_response(msg);
		} else {
			ObjectMgr.trace("function reqYHEquipSynthetic must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqYHEquipSynthetic_exception(int err)
	{
		// Error path for operation 1; only the delegate or a trace sees the code.
		if (reqYHEquipSynthetic_exception != null) {
			reqYHEquipSynthetic_exception(err);
		} else {
			ObjectMgr.trace("function reqYHEquipSynthetic must override!");
		}
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCC2URedPacket : RpcObject
{
	/// <summary>
	/// Request-side service with four operations, indexes 0 to 3.
	/// </summary>
	public const string __identity = "C2URedPacket";
	public delegate void reqRedPacketInfo_responseHandler(msg.RedPacketInfo msg);
	public reqRedPacketInfo_responseHandler reqRedPacketInfo_response;
	public delegate void giveRedPacket_responseHandler(msg.RetCode msg);
	public giveRedPacket_responseHandler giveRedPacket_response;
	public delegate void openRedPacket_responseHandler(msg.RetCode msg);
	public openRedPacket_responseHandler openRedPacket_response;
	public delegate void reqOpenInfo_responseHandler(msg.OpenInfoDetail msg);
	public reqOpenInfo_responseHandler reqOpenInfo_response;
	public delegate void reqRedPacketInfo_exceptionHandler(int error);
	public reqRedPacketInfo_exceptionHandler reqRedPacketInfo_exception;
	public delegate void giveRedPacket_exceptionHandler(int error);
	public giveRedPacket_exceptionHandler giveRedPacket_exception;
	public delegate void openRedPacket_exceptionHandler(int error);
	public openRedPacket_exceptionHandler openRedPacket_exception;
	public delegate void reqOpenInfo_exceptionHandler(int error);
	public reqOpenInfo_exceptionHandler reqOpenInfo_exception;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCC2URedPacket()
	{
		identity = __identity;
		// The outgoing (1, 23) pair.
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Each of the four slots binds one reply parser and one error callback; the index order
		// must match the *_async methods below.
		insert(0, new OperInfo(__reqRedPacketInfo_response, null, __reqRedPacketInfo_exception));
		insert(1, new OperInfo(__giveRedPacket_response, null, __giveRedPacket_exception));
		insert(2, new OperInfo(__openRedPacket_response, null, __openRedPacket_exception));
		insert(3, new OperInfo(__reqOpenInfo_response, null, __reqOpenInfo_exception));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void reqRedPacketInfo_async(int time_out = 10)
	{
		// Operation 0 sends no body and gets back a RedPacketInfo.
		__async(0, null, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void giveRedPacket_async(msg.RedPacketGiveInfo msg, int time_out = 10)
	{
		// Sends the msg.RedPacketGiveInfo as operation 1; the result comes back as a RetCode.
		__async(1, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void openRedPacket_async(msg.MyString msg, int time_out = 10)
	{
		// openRedPacket and reqOpenInfo both send a msg.MyString; only the index, 2 or 3, tells
		// the two requests apart.
		__async(2, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void reqOpenInfo_async(msg.MyString msg, int time_out = 10)
	{
		// Operation 3's reply is parsed as OpenInfoDetail rather than RetCode.
		__async(3, msg, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqRedPacketInfo_response(ByteArray buf)
	{
		// The string and the cast both name RedPacketInfo.
		msg.RedPacketInfo msg = (msg.RedPacketInfo)Protocol.parseFromArray("RedPacketInfo", buf);
		ObjectMgr.response(msg);
		if (reqRedPacketInfo_response != null) {
			reqRedPacketInfo_response(msg);
		} else {
			ObjectMgr.trace("function reqRedPacketInfo must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqRedPacketInfo_exception(int err)
	{
		if (reqRedPacketInfo_exception != null) {
			reqRedPacketInfo_exception(err);
		} else {
			ObjectMgr.trace("function reqRedPacketInfo must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __giveRedPacket_response(ByteArray buf)
	{
		// A RetCode at slot 1 goes to giveRedPacket_response, while the same type at slot 2 goes
		// to openRedPacket_response.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (giveRedPacket_response != null) {
			giveRedPacket_response(msg);
		} else {
			ObjectMgr.trace("function giveRedPacket must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __giveRedPacket_exception(int err)
	{
		if (giveRedPacket_exception != null) {
			giveRedPacket_exception(err);
		} else {
			ObjectMgr.trace("function giveRedPacket must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __openRedPacket_response(ByteArray buf)
	{
		// Reported to ObjectMgr.response before and independently of openRedPacket_response.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (openRedPacket_response != null) {
			openRedPacket_response(msg);
		} else {
			ObjectMgr.trace("function openRedPacket must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __openRedPacket_exception(int err)
	{
		if (openRedPacket_exception != null) {
			openRedPacket_exception(err);
		} else {
			ObjectMgr.trace("function openRedPacket must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqOpenInfo_response(ByteArray buf)
	{
		// Parsed as OpenInfoDetail, the only reply type in this class that is not shared with
		// another operation.
		msg.OpenInfoDetail msg = (msg.OpenInfoDetail)Protocol.parseFromArray("OpenInfoDetail", buf);
		ObjectMgr.response(msg);
		if (reqOpenInfo_response != null) {
			reqOpenInfo_response(msg);
		} else {
			ObjectMgr.trace("function reqOpenInfo must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __reqOpenInfo_exception(int err)
	{
		// Error path for operation 3, which forwards the integer unchanged.
		if (reqOpenInfo_exception != null) {
			reqOpenInfo_exception(err);
		} else {
			ObjectMgr.trace("function reqOpenInfo must override!");
		}
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCU2CRedPacket : RpcObject
{
	/// <summary>
	/// Identity for incoming red-packet calls, with four push handlers.
	/// </summary>
	public const string __identity = "U2CRedPacket";
	public delegate void updateBasicInfoHandler(Context cont, msg.RedPacketPanelBasic msg);
	public updateBasicInfoHandler updateBasicInfo;
	public delegate void updateRedPacketInfoHandler(Context cont, msg.RedPacketOpt msg);
	public updateRedPacketInfoHandler updateRedPacketInfo;
	public delegate void pushRedPacketBoardHandler(Context cont, msg.RedPacketBoard msg);
	public pushRedPacketBoardHandler pushRedPacketBoard;
	/// <summary>
	/// The handler takes a plain msg.Int.
	/// </summary>
	public delegate void updateRedPointHandler(Context cont, msg.Int msg);
	public updateRedPointHandler updateRedPoint;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCU2CRedPacket()
	{
		identity = __identity;
		// The incoming (23, 1) pair.
		netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		// Indexes 0 to 3 map in order to the four parse-and-dispatch methods below.
		insert(0, new OperInfo(null, new RemoteHandler(__updateBasicInfo), null));
		insert(1, new OperInfo(null, new RemoteHandler(__updateRedPacketInfo), null));
		insert(2, new OperInfo(null, new RemoteHandler(__pushRedPacketBoard), null));
		insert(3, new OperInfo(null, new RemoteHandler(__updateRedPoint), null));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __updateBasicInfo(Context cont, ByteArray buf)
	{
		// Decoded as RedPacketPanelBasic before the handler check.
		msg.RedPacketPanelBasic msg = (msg.RedPacketPanelBasic)Protocol.parseFromArray("RedPacketPanelBasic", buf);
		if (updateBasicInfo != null) {
			updateBasicInfo(cont, msg);
		} else {
			ObjectMgr.trace("function updateBasicInfo must override!");
		}
		return 0;
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __updateRedPacketInfo(Context cont, ByteArray buf)
	{
		// Parsed as RedPacketOpt for updateRedPacketInfo.
		msg.RedPacketOpt msg = (msg.RedPacketOpt)Protocol.parseFromArray("RedPacketOpt", buf);
		if (updateRedPacketInfo != null) {
			updateRedPacketInfo(cont, msg);
		} else {
			ObjectMgr.trace("function updateRedPacketInfo must override!");
		}
		return 0;
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __pushRedPacketBoard(Context cont, ByteArray buf)
	{
		// Index 2 delivers a RedPacketBoard.
		msg.RedPacketBoard msg = (msg.RedPacketBoard)Protocol.parseFromArray("RedPacketBoard", buf);
		if (pushRedPacketBoard != null) {
			pushRedPacketBoard(cont, msg);
		} else {
			ObjectMgr.trace("function pushRedPacketBoard must override!");
		}
		return 0;
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private int __updateRedPoint(Context cont, ByteArray buf)
	{
		// The same msg.Int parse as the other integer pushes; index 3 is what routes it here.
		msg.Int msg = (msg.Int)Protocol.parseFromArray("Int", buf);
		if (updateRedPoint != null) {
			updateRedPoint(cont, msg);
		} else {
			ObjectMgr.trace("function updateRedPoint must override!");
		}
		// Returns 0 on both branches, like every incoming handler in this document.
		return 0;
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
public class RPCC2UTreasure : RpcObject
{
	/// <summary>
	/// Request-side treasure service; neither request sends a body.
	/// </summary>
	public const string __identity = "C2UTreasure";
	public delegate void getTreasureMap_responseHandler(msg.TreasureMap msg);
	public getTreasureMap_responseHandler getTreasureMap_response;
	public delegate void getTreasureAward_responseHandler(msg.TreasureInfo msg);
	public getTreasureAward_responseHandler getTreasureAward_response;
	public delegate void getTreasureMap_exceptionHandler(int error);
	public getTreasureMap_exceptionHandler getTreasureMap_exception;
	public delegate void getTreasureAward_exceptionHandler(int error);
	public getTreasureAward_exceptionHandler getTreasureAward_exception;

	////////////////////////////////////////////////////////////////////////////////////////////////////
	public RPCC2UTreasure()
	{
		identity = __identity;
		// The outgoing (1, 23) pair.
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Index 0 pairs the map reply with its error callback, and index 1 does the same for the
		// award.
		insert(0, new OperInfo(__getTreasureMap_response, null, __getTreasureMap_exception));
		insert(1, new OperInfo(__getTreasureAward_response, null, __getTreasureAward_exception));
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void getTreasureMap_async(int time_out = 10)
	{
		// Sends null as the body on operation 0; the reply is a TreasureMap.
		__async(0, null, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	public void getTreasureAward_async(int time_out = 10)
	{
		// Sends null as the body on operation 1; the reply is a TreasureInfo.
		__async(1, null, this, time_out);
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getTreasureMap_response(ByteArray buf)
	{
		// The string and the cast both name TreasureMap.
		msg.TreasureMap msg = (msg.TreasureMap)Protocol.parseFromArray("TreasureMap", buf);
		// ObjectMgr.response sees the reply even when getTreasureMap_response is null.
		ObjectMgr.response(msg);
		if (getTreasureMap_response != null) {
			getTreasureMap_response(msg);
		} else {
			ObjectMgr.trace("function getTreasureMap must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getTreasureMap_exception(int err)
	{
		// The error code reaches only this delegate, or a trace when the delegate is null.
		if (getTreasureMap_exception != null) {
			getTreasureMap_exception(err);
		} else {
			ObjectMgr.trace("function getTreasureMap must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getTreasureAward_response(ByteArray buf)
	{
		// Parsed as TreasureInfo and reported before the delegate is invoked.
		msg.TreasureInfo msg = (msg.TreasureInfo)Protocol.parseFromArray("TreasureInfo", buf);
		ObjectMgr.response(msg);
		if (getTreasureAward_response != null) {
			getTreasureAward_response(msg);
		} else {
			ObjectMgr.trace("function getTreasureAward must override!");
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
	private void __getTreasureAward_exception(int err)
	{
		// Error path for operation 1, with the same null-check-then-trace pattern as every
		// exception callback here.
		if (getTreasureAward_exception != null) {
			getTreasureAward_exception(err);
		} else {
			ObjectMgr.trace("function getTreasureAward must override!");
		}
	}
}
////////////////////////////////////////////////////////////////////////////////////////////////////
} // namespace idlrpc
