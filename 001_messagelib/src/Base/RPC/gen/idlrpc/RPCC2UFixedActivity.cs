/*
 * Client-side stub for a remote service with 42 operations, numbered 0 to 41. Each operation has a
 * public send method that passes its index, an optional request message and a timeout to the
 * inherited __async. The constructor registers a private reply handler and error handler under
 * that same index. The reply handler parses the bytes into a typed message, reports it to
 * ObjectMgr.response, then calls the public delegate field the caller assigned. Errors arrive as
 * an int code and go to the matching exception delegate. An unassigned delegate only produces a
 * trace line, so callers should set both delegate fields before sending.
 */
using rpc;
using System;
namespace idlrpc {
public class RPCC2UFixedActivity : RpcObject
{
	/// <summary>
	/// The constructor copies this into the inherited identity field. Because it is const, its
	/// value is compiled into any assembly that reads it.
	/// </summary>
	public const string __identity = "C2UFixedActivity";
	/// <summary>
	/// Public delegate fields, one per operation, that the caller sets to receive parsed replies.
	/// Each stays null until assigned, and the private __X_response wrapper checks for null before
	/// calling it. Assigning with = replaces any earlier handler, while += combines handlers so
	/// every added one runs in order.
	/// </summary>
	public getSignInInfo_responseHandler getSignInInfo_response = null;
	public signIn_responseHandler signIn_response = null;
	public getGiftPackInfo_responseHandler getGiftPackInfo_response = null;
	public getAward_responseHandler getAward_response = null;
	public getSupplicate_responseHandler getSupplicate_response = null;
	public SupCopper_responseHandler SupCopper_response = null;
	public SupExp_responseHandler SupExp_response = null;
	public getYuling_responseHandler getYuling_response = null;
	public getYulingAward_responseHandler getYulingAward_response = null;
	public getQitian_responseHandler getQitian_response = null;
	public getQitianAward_responseHandler getQitianAward_response = null;
	public getFayinCJInfo_responseHandler getFayinCJInfo_response = null;
	public fayinOnceCJ_responseHandler fayinOnceCJ_response = null;
	public fayinTentimesCJ_responseHandler fayinTentimesCJ_response = null;
	public getKaifuKH_responseHandler getKaifuKH_response = null;
	public getKaifuKHAward_responseHandler getKaifuKHAward_response = null;
	public getJiziInfo_responseHandler getJiziInfo_response = null;
	public jiziExchange_responseHandler jiziExchange_response = null;
	public getEquipCJInfo_responseHandler getEquipCJInfo_response = null;
	public getEquipCJBag_responseHandler getEquipCJBag_response = null;
	/// <summary>
	/// The field name is spelled Socre, but the reply it receives is parsed as the
	/// EquipCJScoreStore message type. Field names and parsed type names are spelled independently
	/// of each other.
	/// </summary>
	public getEquipCJSocreStore_responseHandler getEquipCJSocreStore_response = null;
	public equipOnceCJ_responseHandler equipOnceCJ_response = null;
	public equipTentimesCJ_responseHandler equipTentimesCJ_response = null;
	public takeoutOneEquip_responseHandler takeoutOneEquip_response = null;
	public takeoutAllEquip_responseHandler takeoutAllEquip_response = null;
	public scoreExchange_responseHandler scoreExchange_response = null;
	public getEquipCJAffiche_responseHandler getEquipCJAffiche_response = null;
	public exchange_responseHandler exchange_response = null;
	public getOnlineAwardInfo_responseHandler getOnlineAwardInfo_response = null;
	public getOnlineAward_responseHandler getOnlineAward_response = null;
	public getEquipCJPersonRecord_responseHandler getEquipCJPersonRecord_response = null;
	public getZeroGiftPack_responseHandler getZeroGiftPack_response = null;
	/// <summary>
	/// buyZeroGiftPack and getAwardZeroGiftPack both deliver a ZeroGiftPackIndex reply. Their
	/// delegate types differ, but one method with that signature can be assigned to both fields
	/// through method-group conversion.
	/// </summary>
	public buyZeroGiftPack_responseHandler buyZeroGiftPack_response = null;
	public getAwardZeroGiftPack_responseHandler getAwardZeroGiftPack_response = null;
	public getNationRedPacketPanelInfo_responseHandler getNationRedPacketPanelInfo_response = null;
	public openNationRedPacket_responseHandler openNationRedPacket_response = null;
	public getKaiFuLianChongInfo_responseHandler getKaiFuLianChongInfo_response = null;
	public getKaiFuLianChongAward_responseHandler getKaiFuLianChongAward_response = null;
	public getKaiFuLeiChongInfo_responseHandler getKaiFuLeiChongInfo_response = null;
	public getKaiFuLeiChongAward_responseHandler getKaiFuLeiChongAward_response = null;
	/// <summary>
	/// getSportsReward and buyLimit both take a SportsDayKey request and both reply with RetCode,
	/// so they differ only by operation index.
	/// </summary>
	public getSportsReward_responseHandler getSportsReward_response = null;
	public buyLimit_responseHandler buyLimit_response = null;
	/// <summary>
	/// Matching error callbacks, each receiving only the int code handed to its private
	/// __X_exception wrapper; no message is parsed on this path. A null field here is logged with
	/// the same text as a missing response handler, so the trace line alone does not show which
	/// path fired.
	/// </summary>
	public getSignInInfo_exceptionHandler getSignInInfo_exception = null;
	public signIn_exceptionHandler signIn_exception = null;
	public getGiftPackInfo_exceptionHandler getGiftPackInfo_exception = null;
	public getAward_exceptionHandler getAward_exception = null;
	public getSupplicate_exceptionHandler getSupplicate_exception = null;
	public SupCopper_exceptionHandler SupCopper_exception = null;
	public SupExp_exceptionHandler SupExp_exception = null;
	public getYuling_exceptionHandler getYuling_exception = null;
	public getYulingAward_exceptionHandler getYulingAward_exception = null;
	public getQitian_exceptionHandler getQitian_exception = null;
	public getQitianAward_exceptionHandler getQitianAward_exception = null;
	public getFayinCJInfo_exceptionHandler getFayinCJInfo_exception = null;
	public fayinOnceCJ_exceptionHandler fayinOnceCJ_exception = null;
	public fayinTentimesCJ_exceptionHandler fayinTentimesCJ_exception = null;
	public getKaifuKH_exceptionHandler getKaifuKH_exception = null;
	public getKaifuKHAward_exceptionHandler getKaifuKHAward_exception = null;
	public getJiziInfo_exceptionHandler getJiziInfo_exception = null;
	public jiziExchange_exceptionHandler jiziExchange_exception = null;
	public getEquipCJInfo_exceptionHandler getEquipCJInfo_exception = null;
	public getEquipCJBag_exceptionHandler getEquipCJBag_exception = null;
	public getEquipCJSocreStore_exceptionHandler getEquipCJSocreStore_exception = null;
	public equipOnceCJ_exceptionHandler equipOnceCJ_exception = null;
	public equipTentimesCJ_exceptionHandler equipTentimesCJ_exception = null;
	public takeoutOneEquip_exceptionHandler takeoutOneEquip_exception = null;
	public takeoutAllEquip_exceptionHandler takeoutAllEquip_exception = null;
	public scoreExchange_exceptionHandler scoreExchange_exception = null;
	public getEquipCJAffiche_exceptionHandler getEquipCJAffiche_exception = null;
	public exchange_exceptionHandler exchange_exception = null;
	public getOnlineAwardInfo_exceptionHandler getOnlineAwardInfo_exception = null;
	public getOnlineAward_exceptionHandler getOnlineAward_exception = null;
	public getEquipCJPersonRecord_exceptionHandler getEquipCJPersonRecord_exception = null;
	public getZeroGiftPack_exceptionHandler getZeroGiftPack_exception = null;
	public buyZeroGiftPack_exceptionHandler buyZeroGiftPack_exception = null;
	public getAwardZeroGiftPack_exceptionHandler getAwardZeroGiftPack_exception = null;
	public getNationRedPacketPanelInfo_exceptionHandler getNationRedPacketPanelInfo_exception = null;
	public openNationRedPacket_exceptionHandler openNationRedPacket_exception = null;
	public getKaiFuLianChongInfo_exceptionHandler getKaiFuLianChongInfo_exception = null;
	public getKaiFuLianChongAward_exceptionHandler getKaiFuLianChongAward_exception = null;
	public getKaiFuLeiChongInfo_exceptionHandler getKaiFuLeiChongInfo_exception = null;
	public getKaiFuLeiChongAward_exceptionHandler getKaiFuLeiChongAward_exception = null;
	public getSportsReward_exceptionHandler getSportsReward_exception = null;
	public buyLimit_exceptionHandler buyLimit_exception = null;

	// --------------------------------------------------

	public RPCC2UFixedActivity() {
		// Both inherited fields, identity and netNumber, are set before any operation is inserted
		// into the table.
		identity = __identity;
		// netNumber is built from these two literal arguments by NetInfo.NET_NUMBER_toStruct.
		// Changing them changes the value stored on every instance of this stub.
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
		// Each insert ties an operation index to its reply and error wrappers, and that index must
		// equal the one the matching _async method passes to __async. For example,
		// getSignInInfo_async sends 0, and this entry routes index 0 to __getSignInInfo_response
		// and __getSignInInfo_exception. The middle OperInfo argument is null in every entry of
		// this table.
		insert(0, new OperInfo(new ResponseHandler(__getSignInInfo_response), null, new ExceptionHandler(__getSignInInfo_exception)));
		// Index 1 pairs with signIn_async. Renumbering an entry here without changing its _async
		// call would send one operation's replies to another's wrapper and parse them as the wrong
		// message type.
		insert(1, new OperInfo(new ResponseHandler(__signIn_response), null, new ExceptionHandler(__signIn_exception)));
		insert(2, new OperInfo(new ResponseHandler(__getGiftPackInfo_response), null, new ExceptionHandler(__getGiftPackInfo_exception)));
		insert(3, new OperInfo(new ResponseHandler(__getAward_response), null, new ExceptionHandler(__getAward_exception)));
		insert(4, new OperInfo(new ResponseHandler(__getSupplicate_response), null, new ExceptionHandler(__getSupplicate_exception)));
		insert(5, new OperInfo(new ResponseHandler(__SupCopper_response), null, new ExceptionHandler(__SupCopper_exception)));
		insert(6, new OperInfo(new ResponseHandler(__SupExp_response), null, new ExceptionHandler(__SupExp_exception)));
		insert(7, new OperInfo(new ResponseHandler(__getYuling_response), null, new ExceptionHandler(__getYuling_exception)));
		insert(8, new OperInfo(new ResponseHandler(__getYulingAward_response), null, new ExceptionHandler(__getYulingAward_exception)));
		insert(9, new OperInfo(new ResponseHandler(__getQitian_response), null, new ExceptionHandler(__getQitian_exception)));
		insert(10, new OperInfo(new ResponseHandler(__getQitianAward_response), null, new ExceptionHandler(__getQitianAward_exception)));
		insert(11, new OperInfo(new ResponseHandler(__getFayinCJInfo_response), null, new ExceptionHandler(__getFayinCJInfo_exception)));
		insert(12, new OperInfo(new ResponseHandler(__fayinOnceCJ_response), null, new ExceptionHandler(__fayinOnceCJ_exception)));
		insert(13, new OperInfo(new ResponseHandler(__fayinTentimesCJ_response), null, new ExceptionHandler(__fayinTentimesCJ_exception)));
		insert(14, new OperInfo(new ResponseHandler(__getKaifuKH_response), null, new ExceptionHandler(__getKaifuKH_exception)));
		insert(15, new OperInfo(new ResponseHandler(__getKaifuKHAward_response), null, new ExceptionHandler(__getKaifuKHAward_exception)));
		insert(16, new OperInfo(new ResponseHandler(__getJiziInfo_response), null, new ExceptionHandler(__getJiziInfo_exception)));
		insert(17, new OperInfo(new ResponseHandler(__jiziExchange_response), null, new ExceptionHandler(__jiziExchange_exception)));
		insert(18, new OperInfo(new ResponseHandler(__getEquipCJInfo_response), null, new ExceptionHandler(__getEquipCJInfo_exception)));
		insert(19, new OperInfo(new ResponseHandler(__getEquipCJBag_response), null, new ExceptionHandler(__getEquipCJBag_exception)));
		// Index 20 registers the EquipCJScoreStore parsing path, and getEquipCJSocreStore_async
		// also sends 20.
		insert(20, new OperInfo(new ResponseHandler(__getEquipCJSocreStore_response), null, new ExceptionHandler(__getEquipCJSocreStore_exception)));
		insert(21, new OperInfo(new ResponseHandler(__equipOnceCJ_response), null, new ExceptionHandler(__equipOnceCJ_exception)));
		insert(22, new OperInfo(new ResponseHandler(__equipTentimesCJ_response), null, new ExceptionHandler(__equipTentimesCJ_exception)));
		insert(23, new OperInfo(new ResponseHandler(__takeoutOneEquip_response), null, new ExceptionHandler(__takeoutOneEquip_exception)));
		insert(24, new OperInfo(new ResponseHandler(__takeoutAllEquip_response), null, new ExceptionHandler(__takeoutAllEquip_exception)));
		insert(25, new OperInfo(new ResponseHandler(__scoreExchange_response), null, new ExceptionHandler(__scoreExchange_exception)));
		insert(26, new OperInfo(new ResponseHandler(__getEquipCJAffiche_response), null, new ExceptionHandler(__getEquipCJAffiche_exception)));
		insert(27, new OperInfo(new ResponseHandler(__exchange_response), null, new ExceptionHandler(__exchange_exception)));
		insert(28, new OperInfo(new ResponseHandler(__getOnlineAwardInfo_response), null, new ExceptionHandler(__getOnlineAwardInfo_exception)));
		insert(29, new OperInfo(new ResponseHandler(__getOnlineAward_response), null, new ExceptionHandler(__getOnlineAward_exception)));
		insert(30, new OperInfo(new ResponseHandler(__getEquipCJPersonRecord_response), null, new ExceptionHandler(__getEquipCJPersonRecord_exception)));
		insert(31, new OperInfo(new ResponseHandler(__getZeroGiftPack_response), null, new ExceptionHandler(__getZeroGiftPack_exception)));
		insert(32, new OperInfo(new ResponseHandler(__buyZeroGiftPack_response), null, new ExceptionHandler(__buyZeroGiftPack_exception)));
		insert(33, new OperInfo(new ResponseHandler(__getAwardZeroGiftPack_response), null, new ExceptionHandler(__getAwardZeroGiftPack_exception)));
		// Indices 34 and 35 point at two different reply types, NationRedPacketPanel and
		// NationRedPacketOpen, so swapping these entries would break the casts in both wrappers.
		insert(34, new OperInfo(new ResponseHandler(__getNationRedPacketPanelInfo_response), null, new ExceptionHandler(__getNationRedPacketPanelInfo_exception)));
		insert(35, new OperInfo(new ResponseHandler(__openNationRedPacket_response), null, new ExceptionHandler(__openNationRedPacket_exception)));
		insert(36, new OperInfo(new ResponseHandler(__getKaiFuLianChongInfo_response), null, new ExceptionHandler(__getKaiFuLianChongInfo_exception)));
		insert(37, new OperInfo(new ResponseHandler(__getKaiFuLianChongAward_response), null, new ExceptionHandler(__getKaiFuLianChongAward_exception)));
		insert(38, new OperInfo(new ResponseHandler(__getKaiFuLeiChongInfo_response), null, new ExceptionHandler(__getKaiFuLeiChongInfo_exception)));
		insert(39, new OperInfo(new ResponseHandler(__getKaiFuLeiChongAward_response), null, new ExceptionHandler(__getKaiFuLeiChongAward_exception)));
		insert(40, new OperInfo(new ResponseHandler(__getSportsReward_response), null, new ExceptionHandler(__getSportsReward_exception)));
		// Index 41 is the last entry, giving 42 indices from 0 to 41 with no gaps. A new operation
		// would need the next free index both here and in its _async method.
		insert(41, new OperInfo(new ResponseHandler(__buyLimit_response), null, new ExceptionHandler(__buyLimit_exception)));
	}

	/// <summary>
	/// Sends operation 0 with a null request body. time_out defaults to 10 and is passed to __async
	/// unchanged, in whatever unit that method uses.
	/// </summary>
	public void getSignInInfo_async(int time_out=10) {
		__async(0, null, this, time_out);
	}

	/// <summary>
	/// Sends operation 1 with an msg.Int request. The reply is parsed as RetCode and reaches
	/// signIn_response.
	/// </summary>
	public void signIn_async(msg.Int msg, int time_out=10) {
		__async(1, msg, this, time_out);
	}

	/// <summary>
	/// Sends operation 2 with no body. The reply becomes a GiftPackLevelInfo for
	/// getGiftPackInfo_response.
	/// </summary>
	public void getGiftPackInfo_async(int time_out=10) {
		__async(2, null, this, time_out);
	}

	/// <summary>
	/// Operation 3 carries an msg.Int and is answered with a RetCode, the same reply type as
	/// operation 1.
	/// </summary>
	public void getAward_async(msg.Int msg, int time_out=10) {
		__async(3, msg, this, time_out);
	}

	/// <summary>
	/// Operations 4, 5 and 6 all send no body. Operation 4 answers with SupplicateInfo, while 5 and
	/// 6 answer with RetCode.
	/// </summary>
	public void getSupplicate_async(int time_out=10) {
		__async(4, null, this, time_out);
	}

	public void SupCopper_async(int time_out=10) {
		__async(5, null, this, time_out);
	}

	public void SupExp_async(int time_out=10) {
		__async(6, null, this, time_out);
	}

	/// <summary>
	/// Operation 7 fetches a YulingList and sends no request body.
	/// </summary>
	public void getYuling_async(int time_out=10) {
		__async(7, null, this, time_out);
	}

	/// <summary>
	/// Operation 8 is the only one that sends a msg.YulingNode, and its reply is a RetCode.
	/// </summary>
	public void getYulingAward_async(msg.YulingNode msg, int time_out=10) {
		__async(8, msg, this, time_out);
	}

	public void getQitian_async(int time_out=10) {
		__async(9, null, this, time_out);
	}

	/// <summary>
	/// Operation 10 is the only one taking a msg.QitianNode request. Operation 9 above fetches the
	/// QitianList with no body.
	/// </summary>
	public void getQitianAward_async(msg.QitianNode msg, int time_out=10) {
		__async(10, msg, this, time_out);
	}

	public void getFayinCJInfo_async(int time_out=10) {
		__async(11, null, this, time_out);
	}

	/// <summary>
	/// Operations 12 and 13 both take an msg.Int and both reply with RetCode. The index passed to
	/// __async is the only argument that differs between the two calls.
	/// </summary>
	public void fayinOnceCJ_async(msg.Int msg, int time_out=10) {
		__async(12, msg, this, time_out);
	}

	public void fayinTentimesCJ_async(msg.Int msg, int time_out=10) {
		__async(13, msg, this, time_out);
	}

	public void getKaifuKH_async(int time_out=10) {
		__async(14, null, this, time_out);
	}

	/// <summary>
	/// Operation 15 sends a msg.MyString instead of the msg.Int used by most other requests.
	/// </summary>
	public void getKaifuKHAward_async(msg.MyString msg, int time_out=10) {
		__async(15, msg, this, time_out);
	}

	public void getJiziInfo_async(int time_out=10) {
		__async(16, null, this, time_out);
	}

	public void jiziExchange_async(msg.Int msg, int time_out=10) {
		__async(17, msg, this, time_out);
	}

	/// <summary>
	/// Operations 18, 19 and 20 are body-less fetches whose replies are parsed as EquipCJInfo,
	/// EquipCJBag and EquipCJScoreStore respectively.
	/// </summary>
	public void getEquipCJInfo_async(int time_out=10) {
		__async(18, null, this, time_out);
	}

	public void getEquipCJBag_async(int time_out=10) {
		__async(19, null, this, time_out);
	}

	/// <summary>
	/// Sends operation 20. The misspelt method name has no effect on parsing, which uses the string
	/// EquipCJScoreStore in the reply wrapper.
	/// </summary>
	public void getEquipCJSocreStore_async(int time_out=10) {
		__async(20, null, this, time_out);
	}

	/// <summary>
	/// Operations 21 and 22 mirror 12 and 13: each sends an msg.Int and gets RetCode, and only the
	/// index separates them.
	/// </summary>
	public void equipOnceCJ_async(msg.Int msg, int time_out=10) {
		__async(21, msg, this, time_out);
	}

	public void equipTentimesCJ_async(msg.Int msg, int time_out=10) {
		__async(22, msg, this, time_out);
	}

	/// <summary>
	/// Operation 23 takes a msg.MyString. Operation 24 below takes nothing, yet both reply with
	/// RetCode.
	/// </summary>
	public void takeoutOneEquip_async(msg.MyString msg, int time_out=10) {
		__async(23, msg, this, time_out);
	}

	public void takeoutAllEquip_async(int time_out=10) {
		__async(24, null, this, time_out);
	}

	/// <summary>
	/// Operation 25 is the only request that carries a msg.Double.
	/// </summary>
	public void scoreExchange_async(msg.Double msg, int time_out=10) {
		__async(25, msg, this, time_out);
	}

	public void getEquipCJAffiche_async(int time_out=10) {
		__async(26, null, this, time_out);
	}

	/// <summary>
	/// Operation 27 sends a msg.MyString and is answered with RetCode.
	/// </summary>
	public void exchange_async(msg.MyString msg, int time_out=10) {
		__async(27, msg, this, time_out);
	}

	public void getOnlineAwardInfo_async(int time_out=10) {
		__async(28, null, this, time_out);
	}

	/// <summary>
	/// Operation 29 sends an msg.Int. Operation 28 above fetches an OnlineAwardAllInfo with no
	/// body.
	/// </summary>
	public void getOnlineAward_async(msg.Int msg, int time_out=10) {
		__async(29, msg, this, time_out);
	}

	public void getEquipCJPersonRecord_async(int time_out=10) {
		__async(30, null, this, time_out);
	}

	public void getZeroGiftPack_async(int time_out=10) {
		__async(31, null, this, time_out);
	}

	/// <summary>
	/// Operations 32 and 33 each send an msg.Int, and both replies are parsed as ZeroGiftPackIndex
	/// rather than RetCode.
	/// </summary>
	public void buyZeroGiftPack_async(msg.Int msg, int time_out=10) {
		__async(32, msg, this, time_out);
	}

	public void getAwardZeroGiftPack_async(msg.Int msg, int time_out=10) {
		__async(33, msg, this, time_out);
	}

	/// <summary>
	/// Operation 34 sends an msg.Int, while the next operation, 35, sends no body at all.
	/// </summary>
	public void getNationRedPacketPanelInfo_async(msg.Int msg, int time_out=10) {
		__async(34, msg, this, time_out);
	}

	public void openNationRedPacket_async(int time_out=10) {
		__async(35, null, this, time_out);
	}

	public void getKaiFuLianChongInfo_async(int time_out=10) {
		__async(36, null, this, time_out);
	}

	/// <summary>
	/// Operations 37 and 39 each send an msg.Int and reply with RetCode. Their Info counterparts,
	/// 36 and 38, send nothing and reply with dedicated types.
	/// </summary>
	public void getKaiFuLianChongAward_async(msg.Int msg, int time_out=10) {
		__async(37, msg, this, time_out);
	}

	public void getKaiFuLeiChongInfo_async(int time_out=10) {
		__async(38, null, this, time_out);
	}

	public void getKaiFuLeiChongAward_async(msg.Int msg, int time_out=10) {
		__async(39, msg, this, time_out);
	}

	/// <summary>
	/// Operations 40 and 41 take the same msg.SportsDayKey type. Passing a key to the wrong method
	/// still compiles, since only the index differs.
	/// </summary>
	public void getSportsReward_async(msg.SportsDayKey msg, int time_out=10) {
		__async(40, msg, this, time_out);
	}

	public void buyLimit_async(msg.SportsDayKey msg, int time_out=10) {
		__async(41, msg, this, time_out);
	}

	// --------------------------------------------------

	private void __getSignInInfo_response(ByteArray buf) {
		// Parses the reply bytes using a message type name string, then casts the result to the
		// concrete class. The string must name the same type as the cast, or the explicit cast
		// throws InvalidCastException. A null result passes the cast and is handed on as null.
		msg.SignInInfo msg = (msg.SignInInfo)Protocol.parseFromArray("SignInInfo", buf);
		// ObjectMgr.response sees every parsed reply before the caller's delegate runs, and it
		// runs even when no delegate is assigned.
		ObjectMgr.response(msg);
		// With no delegate assigned, this method only writes a trace line. It keeps no copy of the
		// reply for a handler assigned later.
		if (getSignInInfo_response != null) getSignInInfo_response(msg);
		else ObjectMgr.trace("function getSignInInfo must override!");
	}

	/// <summary>
	/// Error wrapper: passes the int code straight through without inspecting it, and parses
	/// nothing.
	/// </summary>
	private void __getSignInInfo_exception(int err) {
		if (getSignInInfo_exception != null) getSignInInfo_exception(err);
		else ObjectMgr.trace("function getSignInInfo must override!");
	}

	private void __signIn_response(ByteArray buf) {
		// signIn is the first of many operations whose reply is the shared RetCode type, so one
		// handler method can serve several of these delegate fields.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (signIn_response != null) signIn_response(msg);
		else ObjectMgr.trace("function signIn must override!");
	}

	private void __signIn_exception(int err) {
		if (signIn_exception != null) signIn_exception(err);
		else ObjectMgr.trace("function signIn must override!");
	}

	private void __getGiftPackInfo_response(ByteArray buf) {
		// Operation 2's reply is parsed as GiftPackLevelInfo, a type used by no other operation
		// here.
		msg.GiftPackLevelInfo msg = (msg.GiftPackLevelInfo)Protocol.parseFromArray("GiftPackLevelInfo", buf);
		ObjectMgr.response(msg);
		if (getGiftPackInfo_response != null) getGiftPackInfo_response(msg);
		else ObjectMgr.trace("function getGiftPackInfo must override!");
	}

	private void __getGiftPackInfo_exception(int err) {
		if (getGiftPackInfo_exception != null) getGiftPackInfo_exception(err);
		else ObjectMgr.trace("function getGiftPackInfo must override!");
	}

	private void __getAward_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getAward_response != null) getAward_response(msg);
		else ObjectMgr.trace("function getAward must override!");
	}

	private void __getAward_exception(int err) {
		if (getAward_exception != null) getAward_exception(err);
		else ObjectMgr.trace("function getAward must override!");
	}

	private void __getSupplicate_response(ByteArray buf) {
		// The reply is parsed as SupplicateInfo. Operations 5 and 6, which share no parameters
		// with 4, answer with RetCode instead.
		msg.SupplicateInfo msg = (msg.SupplicateInfo)Protocol.parseFromArray("SupplicateInfo", buf);
		ObjectMgr.response(msg);
		if (getSupplicate_response != null) getSupplicate_response(msg);
		else ObjectMgr.trace("function getSupplicate must override!");
	}

	private void __getSupplicate_exception(int err) {
		if (getSupplicate_exception != null) getSupplicate_exception(err);
		else ObjectMgr.trace("function getSupplicate must override!");
	}

	private void __SupCopper_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (SupCopper_response != null) SupCopper_response(msg);
		else ObjectMgr.trace("function SupCopper must override!");
	}

	private void __SupCopper_exception(int err) {
		if (SupCopper_exception != null) SupCopper_exception(err);
		else ObjectMgr.trace("function SupCopper must override!");
	}

	private void __SupExp_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (SupExp_response != null) SupExp_response(msg);
		else ObjectMgr.trace("function SupExp must override!");
	}

	private void __SupExp_exception(int err) {
		if (SupExp_exception != null) SupExp_exception(err);
		else ObjectMgr.trace("function SupExp must override!");
	}

	private void __getYuling_response(ByteArray buf) {
		// The YulingList reply type is distinct from the YulingNode request type that operation 8
		// sends.
		msg.YulingList msg = (msg.YulingList)Protocol.parseFromArray("YulingList", buf);
		ObjectMgr.response(msg);
		if (getYuling_response != null) getYuling_response(msg);
		else ObjectMgr.trace("function getYuling must override!");
	}

	private void __getYuling_exception(int err) {
		if (getYuling_exception != null) getYuling_exception(err);
		else ObjectMgr.trace("function getYuling must override!");
	}

	private void __getYulingAward_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getYulingAward_response != null) getYulingAward_response(msg);
		else ObjectMgr.trace("function getYulingAward must override!");
	}

	private void __getYulingAward_exception(int err) {
		if (getYulingAward_exception != null) getYulingAward_exception(err);
		else ObjectMgr.trace("function getYulingAward must override!");
	}

	private void __getQitian_response(ByteArray buf) {
		msg.QitianList msg = (msg.QitianList)Protocol.parseFromArray("QitianList", buf);
		ObjectMgr.response(msg);
		if (getQitian_response != null) getQitian_response(msg);
		else ObjectMgr.trace("function getQitian must override!");
	}

	private void __getQitian_exception(int err) {
		if (getQitian_exception != null) getQitian_exception(err);
		else ObjectMgr.trace("function getQitian must override!");
	}

	private void __getQitianAward_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getQitianAward_response != null) getQitianAward_response(msg);
		else ObjectMgr.trace("function getQitianAward must override!");
	}

	private void __getQitianAward_exception(int err) {
		if (getQitianAward_exception != null) getQitianAward_exception(err);
		else ObjectMgr.trace("function getQitianAward must override!");
	}

	private void __getFayinCJInfo_response(ByteArray buf) {
		// FayinCJInfo is parsed here. The two draw operations that follow, 12 and 13, only return
		// RetCode.
		msg.FayinCJInfo msg = (msg.FayinCJInfo)Protocol.parseFromArray("FayinCJInfo", buf);
		ObjectMgr.response(msg);
		if (getFayinCJInfo_response != null) getFayinCJInfo_response(msg);
		else ObjectMgr.trace("function getFayinCJInfo must override!");
	}

	private void __getFayinCJInfo_exception(int err) {
		if (getFayinCJInfo_exception != null) getFayinCJInfo_exception(err);
		else ObjectMgr.trace("function getFayinCJInfo must override!");
	}

	private void __fayinOnceCJ_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (fayinOnceCJ_response != null) fayinOnceCJ_response(msg);
		else ObjectMgr.trace("function fayinOnceCJ must override!");
	}

	private void __fayinOnceCJ_exception(int err) {
		if (fayinOnceCJ_exception != null) fayinOnceCJ_exception(err);
		else ObjectMgr.trace("function fayinOnceCJ must override!");
	}

	private void __fayinTentimesCJ_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (fayinTentimesCJ_response != null) fayinTentimesCJ_response(msg);
		else ObjectMgr.trace("function fayinTentimesCJ must override!");
	}

	private void __fayinTentimesCJ_exception(int err) {
		if (fayinTentimesCJ_exception != null) fayinTentimesCJ_exception(err);
		else ObjectMgr.trace("function fayinTentimesCJ must override!");
	}

	private void __getKaifuKH_response(ByteArray buf) {
		// The reply is parsed as KaifuKHList. Operation 15's award request then returns only
		// RetCode.
		msg.KaifuKHList msg = (msg.KaifuKHList)Protocol.parseFromArray("KaifuKHList", buf);
		ObjectMgr.response(msg);
		if (getKaifuKH_response != null) getKaifuKH_response(msg);
		else ObjectMgr.trace("function getKaifuKH must override!");
	}

	private void __getKaifuKH_exception(int err) {
		if (getKaifuKH_exception != null) getKaifuKH_exception(err);
		else ObjectMgr.trace("function getKaifuKH must override!");
	}

	private void __getKaifuKHAward_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getKaifuKHAward_response != null) getKaifuKHAward_response(msg);
		else ObjectMgr.trace("function getKaifuKHAward must override!");
	}

	private void __getKaifuKHAward_exception(int err) {
		if (getKaifuKHAward_exception != null) getKaifuKHAward_exception(err);
		else ObjectMgr.trace("function getKaifuKHAward must override!");
	}

	private void __getJiziInfo_response(ByteArray buf) {
		// The reply is parsed as JiziInfo, and jiziExchange at index 17 answers with RetCode.
		msg.JiziInfo msg = (msg.JiziInfo)Protocol.parseFromArray("JiziInfo", buf);
		ObjectMgr.response(msg);
		if (getJiziInfo_response != null) getJiziInfo_response(msg);
		else ObjectMgr.trace("function getJiziInfo must override!");
	}

	private void __getJiziInfo_exception(int err) {
		if (getJiziInfo_exception != null) getJiziInfo_exception(err);
		else ObjectMgr.trace("function getJiziInfo must override!");
	}

	private void __jiziExchange_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (jiziExchange_response != null) jiziExchange_response(msg);
		else ObjectMgr.trace("function jiziExchange must override!");
	}

	private void __jiziExchange_exception(int err) {
		if (jiziExchange_exception != null) jiziExchange_exception(err);
		else ObjectMgr.trace("function jiziExchange must override!");
	}

	private void __getEquipCJInfo_response(ByteArray buf) {
		msg.EquipCJInfo msg = (msg.EquipCJInfo)Protocol.parseFromArray("EquipCJInfo", buf);
		ObjectMgr.response(msg);
		if (getEquipCJInfo_response != null) getEquipCJInfo_response(msg);
		else ObjectMgr.trace("function getEquipCJInfo must override!");
	}

	private void __getEquipCJInfo_exception(int err) {
		if (getEquipCJInfo_exception != null) getEquipCJInfo_exception(err);
		else ObjectMgr.trace("function getEquipCJInfo must override!");
	}

	private void __getEquipCJBag_response(ByteArray buf) {
		msg.EquipCJBag msg = (msg.EquipCJBag)Protocol.parseFromArray("EquipCJBag", buf);
		ObjectMgr.response(msg);
		if (getEquipCJBag_response != null) getEquipCJBag_response(msg);
		else ObjectMgr.trace("function getEquipCJBag must override!");
	}

	private void __getEquipCJBag_exception(int err) {
		if (getEquipCJBag_exception != null) getEquipCJBag_exception(err);
		else ObjectMgr.trace("function getEquipCJBag must override!");
	}

	private void __getEquipCJSocreStore_response(ByteArray buf) {
		// The string and the cast agree on EquipCJScoreStore. Renaming the operation must leave
		// this string alone, because it names the message type rather than the method.
		msg.EquipCJScoreStore msg = (msg.EquipCJScoreStore)Protocol.parseFromArray("EquipCJScoreStore", buf);
		ObjectMgr.response(msg);
		if (getEquipCJSocreStore_response != null) getEquipCJSocreStore_response(msg);
		else ObjectMgr.trace("function getEquipCJSocreStore must override!");
	}

	private void __getEquipCJSocreStore_exception(int err) {
		if (getEquipCJSocreStore_exception != null) getEquipCJSocreStore_exception(err);
		else ObjectMgr.trace("function getEquipCJSocreStore must override!");
	}

	private void __equipOnceCJ_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (equipOnceCJ_response != null) equipOnceCJ_response(msg);
		else ObjectMgr.trace("function equipOnceCJ must override!");
	}

	private void __equipOnceCJ_exception(int err) {
		if (equipOnceCJ_exception != null) equipOnceCJ_exception(err);
		else ObjectMgr.trace("function equipOnceCJ must override!");
	}

	private void __equipTentimesCJ_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (equipTentimesCJ_response != null) equipTentimesCJ_response(msg);
		else ObjectMgr.trace("function equipTentimesCJ must override!");
	}

	private void __equipTentimesCJ_exception(int err) {
		if (equipTentimesCJ_exception != null) equipTentimesCJ_exception(err);
		else ObjectMgr.trace("function equipTentimesCJ must override!");
	}

	private void __takeoutOneEquip_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (takeoutOneEquip_response != null) takeoutOneEquip_response(msg);
		else ObjectMgr.trace("function takeoutOneEquip must override!");
	}

	private void __takeoutOneEquip_exception(int err) {
		if (takeoutOneEquip_exception != null) takeoutOneEquip_exception(err);
		else ObjectMgr.trace("function takeoutOneEquip must override!");
	}

	private void __takeoutAllEquip_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (takeoutAllEquip_response != null) takeoutAllEquip_response(msg);
		else ObjectMgr.trace("function takeoutAllEquip must override!");
	}

	private void __takeoutAllEquip_exception(int err) {
		if (takeoutAllEquip_exception != null) takeoutAllEquip_exception(err);
		else ObjectMgr.trace("function takeoutAllEquip must override!");
	}

	private void __scoreExchange_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (scoreExchange_response != null) scoreExchange_response(msg);
		else ObjectMgr.trace("function scoreExchange must override!");
	}

	private void __scoreExchange_exception(int err) {
		if (scoreExchange_exception != null) scoreExchange_exception(err);
		else ObjectMgr.trace("function scoreExchange must override!");
	}

	private void __getEquipCJAffiche_response(ByteArray buf) {
		// EquipCJAffiche is the reply type for operation 26, which sends no request body.
		msg.EquipCJAffiche msg = (msg.EquipCJAffiche)Protocol.parseFromArray("EquipCJAffiche", buf);
		ObjectMgr.response(msg);
		if (getEquipCJAffiche_response != null) getEquipCJAffiche_response(msg);
		else ObjectMgr.trace("function getEquipCJAffiche must override!");
	}

	private void __getEquipCJAffiche_exception(int err) {
		if (getEquipCJAffiche_exception != null) getEquipCJAffiche_exception(err);
		else ObjectMgr.trace("function getEquipCJAffiche must override!");
	}

	private void __exchange_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (exchange_response != null) exchange_response(msg);
		else ObjectMgr.trace("function exchange must override!");
	}

	private void __exchange_exception(int err) {
		if (exchange_exception != null) exchange_exception(err);
		else ObjectMgr.trace("function exchange must override!");
	}

	private void __getOnlineAwardInfo_response(ByteArray buf) {
		// The reply is parsed as OnlineAwardAllInfo, which the string and the cast both name.
		msg.OnlineAwardAllInfo msg = (msg.OnlineAwardAllInfo)Protocol.parseFromArray("OnlineAwardAllInfo", buf);
		ObjectMgr.response(msg);
		if (getOnlineAwardInfo_response != null) getOnlineAwardInfo_response(msg);
		else ObjectMgr.trace("function getOnlineAwardInfo must override!");
	}

	private void __getOnlineAwardInfo_exception(int err) {
		if (getOnlineAwardInfo_exception != null) getOnlineAwardInfo_exception(err);
		else ObjectMgr.trace("function getOnlineAwardInfo must override!");
	}

	private void __getOnlineAward_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getOnlineAward_response != null) getOnlineAward_response(msg);
		else ObjectMgr.trace("function getOnlineAward must override!");
	}

	private void __getOnlineAward_exception(int err) {
		if (getOnlineAward_exception != null) getOnlineAward_exception(err);
		else ObjectMgr.trace("function getOnlineAward must override!");
	}

	private void __getEquipCJPersonRecord_response(ByteArray buf) {
		// EquipCJPersonRecord is parsed for operation 30, which also sends no body.
		msg.EquipCJPersonRecord msg = (msg.EquipCJPersonRecord)Protocol.parseFromArray("EquipCJPersonRecord", buf);
		ObjectMgr.response(msg);
		if (getEquipCJPersonRecord_response != null) getEquipCJPersonRecord_response(msg);
		else ObjectMgr.trace("function getEquipCJPersonRecord must override!");
	}

	private void __getEquipCJPersonRecord_exception(int err) {
		if (getEquipCJPersonRecord_exception != null) getEquipCJPersonRecord_exception(err);
		else ObjectMgr.trace("function getEquipCJPersonRecord must override!");
	}

	private void __getZeroGiftPack_response(ByteArray buf) {
		// ZeroGiftPack is parsed here. The buy and award operations after it reply with
		// ZeroGiftPackIndex instead.
		msg.ZeroGiftPack msg = (msg.ZeroGiftPack)Protocol.parseFromArray("ZeroGiftPack", buf);
		ObjectMgr.response(msg);
		if (getZeroGiftPack_response != null) getZeroGiftPack_response(msg);
		else ObjectMgr.trace("function getZeroGiftPack must override!");
	}

	private void __getZeroGiftPack_exception(int err) {
		if (getZeroGiftPack_exception != null) getZeroGiftPack_exception(err);
		else ObjectMgr.trace("function getZeroGiftPack must override!");
	}

	private void __buyZeroGiftPack_response(ByteArray buf) {
		// buyZeroGiftPack replies with ZeroGiftPackIndex rather than the RetCode used by most
		// action operations.
		msg.ZeroGiftPackIndex msg = (msg.ZeroGiftPackIndex)Protocol.parseFromArray("ZeroGiftPackIndex", buf);
		ObjectMgr.response(msg);
		if (buyZeroGiftPack_response != null) buyZeroGiftPack_response(msg);
		else ObjectMgr.trace("function buyZeroGiftPack must override!");
	}

	private void __buyZeroGiftPack_exception(int err) {
		if (buyZeroGiftPack_exception != null) buyZeroGiftPack_exception(err);
		else ObjectMgr.trace("function buyZeroGiftPack must override!");
	}

	private void __getAwardZeroGiftPack_response(ByteArray buf) {
		// Parsed as the same ZeroGiftPackIndex type as the buy reply above, so both delegates
		// receive identically shaped messages.
		msg.ZeroGiftPackIndex msg = (msg.ZeroGiftPackIndex)Protocol.parseFromArray("ZeroGiftPackIndex", buf);
		ObjectMgr.response(msg);
		if (getAwardZeroGiftPack_response != null) getAwardZeroGiftPack_response(msg);
		else ObjectMgr.trace("function getAwardZeroGiftPack must override!");
	}

	private void __getAwardZeroGiftPack_exception(int err) {
		if (getAwardZeroGiftPack_exception != null) getAwardZeroGiftPack_exception(err);
		else ObjectMgr.trace("function getAwardZeroGiftPack must override!");
	}

	private void __getNationRedPacketPanelInfo_response(ByteArray buf) {
		// NationRedPacketPanel answers operation 34, the one request in this pair that carries an
		// msg.Int.
		msg.NationRedPacketPanel msg = (msg.NationRedPacketPanel)Protocol.parseFromArray("NationRedPacketPanel", buf);
		ObjectMgr.response(msg);
		if (getNationRedPacketPanelInfo_response != null) getNationRedPacketPanelInfo_response(msg);
		else ObjectMgr.trace("function getNationRedPacketPanelInfo must override!");
	}

	private void __getNationRedPacketPanelInfo_exception(int err) {
		if (getNationRedPacketPanelInfo_exception != null) getNationRedPacketPanelInfo_exception(err);
		else ObjectMgr.trace("function getNationRedPacketPanelInfo must override!");
	}

	private void __openNationRedPacket_response(ByteArray buf) {
		// Parsed as NationRedPacketOpen, a different type from the NationRedPacketPanel returned
		// by operation 34.
		msg.NationRedPacketOpen msg = (msg.NationRedPacketOpen)Protocol.parseFromArray("NationRedPacketOpen", buf);
		ObjectMgr.response(msg);
		if (openNationRedPacket_response != null) openNationRedPacket_response(msg);
		else ObjectMgr.trace("function openNationRedPacket must override!");
	}

	private void __openNationRedPacket_exception(int err) {
		if (openNationRedPacket_exception != null) openNationRedPacket_exception(err);
		else ObjectMgr.trace("function openNationRedPacket must override!");
	}

	private void __getKaiFuLianChongInfo_response(ByteArray buf) {
		// KaiFuLianChongInfo and KaiFuLeiChongInfo, at 36 and 38, are separate types, each with
		// its own string and cast.
		msg.KaiFuLianChongInfo msg = (msg.KaiFuLianChongInfo)Protocol.parseFromArray("KaiFuLianChongInfo", buf);
		ObjectMgr.response(msg);
		if (getKaiFuLianChongInfo_response != null) getKaiFuLianChongInfo_response(msg);
		else ObjectMgr.trace("function getKaiFuLianChongInfo must override!");
	}

	private void __getKaiFuLianChongInfo_exception(int err) {
		if (getKaiFuLianChongInfo_exception != null) getKaiFuLianChongInfo_exception(err);
		else ObjectMgr.trace("function getKaiFuLianChongInfo must override!");
	}

	private void __getKaiFuLianChongAward_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getKaiFuLianChongAward_response != null) getKaiFuLianChongAward_response(msg);
		else ObjectMgr.trace("function getKaiFuLianChongAward must override!");
	}

	private void __getKaiFuLianChongAward_exception(int err) {
		if (getKaiFuLianChongAward_exception != null) getKaiFuLianChongAward_exception(err);
		else ObjectMgr.trace("function getKaiFuLianChongAward must override!");
	}

	private void __getKaiFuLeiChongInfo_response(ByteArray buf) {
		msg.KaiFuLeiChongInfo msg = (msg.KaiFuLeiChongInfo)Protocol.parseFromArray("KaiFuLeiChongInfo", buf);
		ObjectMgr.response(msg);
		if (getKaiFuLeiChongInfo_response != null) getKaiFuLeiChongInfo_response(msg);
		else ObjectMgr.trace("function getKaiFuLeiChongInfo must override!");
	}

	private void __getKaiFuLeiChongInfo_exception(int err) {
		if (getKaiFuLeiChongInfo_exception != null) getKaiFuLeiChongInfo_exception(err);
		else ObjectMgr.trace("function getKaiFuLeiChongInfo must override!");
	}

	private void __getKaiFuLeiChongAward_response(ByteArray buf) {
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getKaiFuLeiChongAward_response != null) getKaiFuLeiChongAward_response(msg);
		else ObjectMgr.trace("function getKaiFuLeiChongAward must override!");
	}

	private void __getKaiFuLeiChongAward_exception(int err) {
		if (getKaiFuLeiChongAward_exception != null) getKaiFuLeiChongAward_exception(err);
		else ObjectMgr.trace("function getKaiFuLeiChongAward must override!");
	}

	private void __getSportsReward_response(ByteArray buf) {
		// getSportsReward and buyLimit both parse RetCode and differ only in which delegate field
		// receives it.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (getSportsReward_response != null) getSportsReward_response(msg);
		else ObjectMgr.trace("function getSportsReward must override!");
	}

	private void __getSportsReward_exception(int err) {
		if (getSportsReward_exception != null) getSportsReward_exception(err);
		else ObjectMgr.trace("function getSportsReward must override!");
	}

	private void __buyLimit_response(ByteArray buf) {
		// This is the last reply wrapper, for index 41, and it follows the same order as every
		// other: parse, then ObjectMgr.response, then the delegate or the trace.
		msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (buyLimit_response != null) buyLimit_response(msg);
		else ObjectMgr.trace("function buyLimit must override!");
	}

	/// <summary>
	/// This is the last error wrapper. As in every other, the trace text matches the one its
	/// response wrapper writes.
	/// </summary>
	private void __buyLimit_exception(int err) {
		if (buyLimit_exception != null) buyLimit_exception(err);
		else ObjectMgr.trace("function buyLimit must override!");
	}

    /// <summary>
    /// These delegate types are nested in this class, so outside code names them through
    /// RPCC2UFixedActivity. Every exception delegate has the same int signature, yet each is a
    /// distinct type: one method group converts to any of them, but a variable of one type cannot
    /// be assigned to another field.
    /// </summary>
    public delegate void getSignInInfo_exceptionHandler(int error);
    /// <summary>
    /// Each response delegate's parameter is the exact message class its wrapper casts to, so a
    /// handler receives a typed message without casting.
    /// </summary>
    public delegate void getSignInInfo_responseHandler(msg.SignInInfo msg);
    public delegate void signIn_exceptionHandler(int error);
    public delegate void signIn_responseHandler(msg.RetCode msg);
    public delegate void getGiftPackInfo_exceptionHandler(int error);
    public delegate void getGiftPackInfo_responseHandler(msg.GiftPackLevelInfo msg);
    public delegate void getAward_exceptionHandler(int error);
    public delegate void getAward_responseHandler(msg.RetCode msg);
    public delegate void getSupplicate_exceptionHandler(int error);
    public delegate void getSupplicate_responseHandler(msg.SupplicateInfo msg);
    public delegate void SupCopper_exceptionHandler(int error);
    public delegate void SupCopper_responseHandler(msg.RetCode msg);
    public delegate void SupExp_exceptionHandler(int error);
    public delegate void SupExp_responseHandler(msg.RetCode msg);
    public delegate void getYuling_exceptionHandler(int error);
    public delegate void getYuling_responseHandler(msg.YulingList msg);
    public delegate void getYulingAward_exceptionHandler(int error);
    public delegate void getYulingAward_responseHandler(msg.RetCode msg);
    public delegate void getQitian_exceptionHandler(int error);
    public delegate void getQitian_responseHandler(msg.QitianList msg);
    public delegate void getQitianAward_exceptionHandler(int error);
    public delegate void getQitianAward_responseHandler(msg.RetCode msg);
    public delegate void getFayinCJInfo_exceptionHandler(int error);
    public delegate void getFayinCJInfo_responseHandler(msg.FayinCJInfo msg);
    public delegate void fayinOnceCJ_exceptionHandler(int error);
    public delegate void fayinOnceCJ_responseHandler(msg.RetCode msg);
    public delegate void fayinTentimesCJ_exceptionHandler(int error);
    public delegate void fayinTentimesCJ_responseHandler(msg.RetCode msg);
    public delegate void getKaifuKH_exceptionHandler(int error);
    public delegate void getKaifuKH_responseHandler(msg.KaifuKHList msg);
    public delegate void getKaifuKHAward_exceptionHandler(int error);
    public delegate void getKaifuKHAward_responseHandler(msg.RetCode msg);
    public delegate void getJiziInfo_exceptionHandler(int error);
    public delegate void getJiziInfo_responseHandler(msg.JiziInfo msg);
    public delegate void jiziExchange_exceptionHandler(int error);
    public delegate void jiziExchange_responseHandler(msg.RetCode msg);
    public delegate void getEquipCJInfo_exceptionHandler(int error);
    public delegate void getEquipCJInfo_responseHandler(msg.EquipCJInfo msg);
    public delegate void getEquipCJBag_exceptionHandler(int error);
    public delegate void getEquipCJBag_responseHandler(msg.EquipCJBag msg);
    public delegate void getEquipCJSocreStore_exceptionHandler(int error);
    /// <summary>
    /// The parameter is EquipCJScoreStore, matching the cast in __getEquipCJSocreStore_response,
    /// although the delegate name keeps the Socre spelling.
    /// </summary>
    public delegate void getEquipCJSocreStore_responseHandler(msg.EquipCJScoreStore msg);
    public delegate void equipOnceCJ_exceptionHandler(int error);
    public delegate void equipOnceCJ_responseHandler(msg.RetCode msg);
    public delegate void equipTentimesCJ_exceptionHandler(int error);
    public delegate void equipTentimesCJ_responseHandler(msg.RetCode msg);
    public delegate void takeoutOneEquip_exceptionHandler(int error);
    public delegate void takeoutOneEquip_responseHandler(msg.RetCode msg);
    public delegate void takeoutAllEquip_exceptionHandler(int error);
    public delegate void takeoutAllEquip_responseHandler(msg.RetCode msg);
    public delegate void scoreExchange_exceptionHandler(int error);
    public delegate void scoreExchange_responseHandler(msg.RetCode msg);
    public delegate void getEquipCJAffiche_exceptionHandler(int error);
    public delegate void getEquipCJAffiche_responseHandler(msg.EquipCJAffiche msg);
    public delegate void exchange_exceptionHandler(int error);
    public delegate void exchange_responseHandler(msg.RetCode msg);
    public delegate void getOnlineAwardInfo_exceptionHandler(int error);
    public delegate void getOnlineAwardInfo_responseHandler(msg.OnlineAwardAllInfo msg);
    public delegate void getOnlineAward_exceptionHandler(int error);
    public delegate void getOnlineAward_responseHandler(msg.RetCode msg);
    public delegate void getEquipCJPersonRecord_exceptionHandler(int error);
    public delegate void getEquipCJPersonRecord_responseHandler(msg.EquipCJPersonRecord msg);
    public delegate void getZeroGiftPack_exceptionHandler(int error);
    public delegate void getZeroGiftPack_responseHandler(msg.ZeroGiftPack msg);
    public delegate void buyZeroGiftPack_exceptionHandler(int error);
    /// <summary>
    /// This delegate and getAwardZeroGiftPack_responseHandler below share the ZeroGiftPackIndex
    /// parameter, but they remain separate types.
    /// </summary>
    public delegate void buyZeroGiftPack_responseHandler(msg.ZeroGiftPackIndex msg);
    public delegate void getAwardZeroGiftPack_exceptionHandler(int error);
    public delegate void getAwardZeroGiftPack_responseHandler(msg.ZeroGiftPackIndex msg);
    public delegate void getNationRedPacketPanelInfo_exceptionHandler(int error);
    public delegate void getNationRedPacketPanelInfo_responseHandler(msg.NationRedPacketPanel msg);
    public delegate void openNationRedPacket_exceptionHandler(int error);
    public delegate void openNationRedPacket_responseHandler(msg.NationRedPacketOpen msg);
    public delegate void getKaiFuLianChongInfo_exceptionHandler(int error);
    public delegate void getKaiFuLianChongInfo_responseHandler(msg.KaiFuLianChongInfo msg);
    public delegate void getKaiFuLianChongAward_exceptionHandler(int error);
    public delegate void getKaiFuLianChongAward_responseHandler(msg.RetCode msg);
    public delegate void getKaiFuLeiChongInfo_exceptionHandler(int error);
    public delegate void getKaiFuLeiChongInfo_responseHandler(msg.KaiFuLeiChongInfo msg);
    public delegate void getKaiFuLeiChongAward_exceptionHandler(int error);
    public delegate void getKaiFuLeiChongAward_responseHandler(msg.RetCode msg);
    public delegate void getSportsReward_exceptionHandler(int error);
    public delegate void getSportsReward_responseHandler(msg.RetCode msg);
    public delegate void buyLimit_exceptionHandler(int error);
    /// <summary>
    /// This is the last delegate, for index 41. Each of the 42 operations has one response and one
    /// exception delegate type declared here.
    /// </summary>
    public delegate void buyLimit_responseHandler(msg.RetCode msg);
}
}
