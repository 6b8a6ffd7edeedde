/*
 * Two RPC stubs for friend features, both built on RpcObject. RPCC2UFriend sends requests: each
 * *_async method passes a fixed operation index, its message (or null) and a timeout to __async.
 * Its constructor registers a private response handler and an exception handler under that same
 * index. The response handler parses the reply by type name, calls ObjectMgr.response, then passes
 * the reply to a public delegate; the exception handler passes on the error code. RPCU2CFriend
 * handles incoming calls with private remote handlers, registered by index, that parse the payload
 * and pass it with its Context to a public delegate. A delegate left unassigned only produces a
 * trace line.
 */
using System;
using rpc;
using msg;

namespace idlrpc
{
	//远程接口对象, 用于本地调用远程协议
	public class RPCC2UFriend : RpcObject
	{
		/// <summary>
		/// Assigned to identity in the constructor; RPCU2CFriend uses a different identity string.
		/// </summary>
		public const String __identity = "C2UFriend";

		public RPCC2UFriend()
		{
			identity = __identity;
			// The two arguments are the reverse of the pair used by RPCU2CFriend and the other U2C
			// stubs.
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
			// Each index here must equal the index its *_async method passes to __async; for
			// example, reqAddFriend uses 0 both here and in reqAddFriend_async. The middle
			// OperInfo slot, the RemoteHandler, is null here, while RPCU2CFriend fills that slot
			// and leaves the other two null.
			insert(0, new OperInfo(new ResponseHandler(__reqAddFriend_response), null, new ExceptionHandler(__reqAddFriend_exception)));
			insert(1, new OperInfo(new ResponseHandler(__searchAddFriend_response), null, new ExceptionHandler(__searchAddFriend_exception)));
			insert(2, new OperInfo(new ResponseHandler(__searchStranger_response), null, new ExceptionHandler(__searchStranger_exception)));
			insert(3, new OperInfo(new ResponseHandler(__delPlayer_response), null, new ExceptionHandler(__delPlayer_exception)));
			insert(4, new OperInfo(new ResponseHandler(__confirmAddFriend_response), null, new ExceptionHandler(__confirmAddFriend_exception)));
			insert(5, new OperInfo(new ResponseHandler(__recommendPlayers_response), null, new ExceptionHandler(__recommendPlayers_exception)));
			insert(6, new OperInfo(new ResponseHandler(__blackOper_response), null, new ExceptionHandler(__blackOper_exception)));
			insert(7, new OperInfo(new ResponseHandler(__reqFriendPanelAllInfo_response), null, new ExceptionHandler(__reqFriendPanelAllInfo_exception)));
			insert(8, new OperInfo(new ResponseHandler(__privateChat_response), null, new ExceptionHandler(__privateChat_exception)));
			// Indexes run from 0 to 9 with no gaps, one for each request method below. Adding an
			// operation needs a new insert here and the same index in its *_async call.
			insert(9, new OperInfo(new ResponseHandler(__addAllFriend_response), null, new ExceptionHandler(__addAllFriend_exception)));
		}

		//请求添加好友
		public void reqAddFriend_async(ObjId msg, int time_out=10)
		{
			// Index 0 selects the reqAddFriend entry registered in the constructor. time_out is
			// passed on unchanged and defaults to 10.
			__async(0, msg, this, time_out);
		}
		//接口异常通知
		public delegate void reqAddFriend_exceptionHandler(Int32 error);
		/// <summary>
		/// This is a public delegate field, not an event: assigning with = replaces any earlier
		/// handler, while += chains several handlers.
		/// </summary>
		public reqAddFriend_exceptionHandler reqAddFriend_exception;
		//接口响应回调
		public delegate void reqAddFriend_responseHandler(RetObjCode msg);
		public reqAddFriend_responseHandler reqAddFriend_response;
		private void __reqAddFriend_response(ByteArray buf)
		{
			// The type name string must match the cast. If the parser returns another type, the
			// cast throws InvalidCastException; a null result reaches the callback as null.
			RetObjCode msg = (RetObjCode)Protocol.parseFromArray("RetObjCode", buf);
			// This runs before the delegate check, so ObjectMgr gets every parsed reply even when
			// no callback is assigned.
			ObjectMgr.response(msg);
			if (reqAddFriend_response != null) {
				reqAddFriend_response(msg);
			} else {
				// With no callback assigned, the parsed reply is dropped after this trace and
				// nothing is thrown.
				ObjectMgr.trace("function reqAddFriend must override!");
			}
		}
		/// <summary>
		/// Registered as the ExceptionHandler for operation 0. Unlike the response path, it does
		/// not call ObjectMgr.response.
		/// </summary>
		private void __reqAddFriend_exception(int err)
		{
			if (reqAddFriend_exception != null) {
				reqAddFriend_exception(err);
			} else {
				// The trace text is the same as in the response path, so the log does not show
				// whether a reply or an error went unhandled.
				ObjectMgr.trace("function reqAddFriend must override!");
			}
		}
		//按名称或id添加好友
		public void searchAddFriend_async(MyString msg, int time_out=10)
		{
			// searchAddFriend sends a MyString and gets a RetCode, whereas reqAddFriend sends an
			// ObjId and gets a RetObjCode.
			__async(1, msg, this, time_out);
		}
		//接口异常通知
		public delegate void searchAddFriend_exceptionHandler(Int32 error);
		public searchAddFriend_exceptionHandler searchAddFriend_exception;
		//接口响应回调
		public delegate void searchAddFriend_responseHandler(RetCode msg);
		public searchAddFriend_responseHandler searchAddFriend_response;
		private void __searchAddFriend_response(ByteArray buf)
		{
			RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(msg);
			if (searchAddFriend_response != null) {
				searchAddFriend_response(msg);
			} else {
				ObjectMgr.trace("function searchAddFriend must override!");
			}
		}
		private void __searchAddFriend_exception(int err)
		{
			if (searchAddFriend_exception != null) {
				searchAddFriend_exception(err);
			} else {
				ObjectMgr.trace("function searchAddFriend must override!");
			}
		}
		//搜索目标玩家
		public void searchStranger_async(MyString msg, int time_out=10)
		{
			__async(2, msg, this, time_out);
		}
		//接口异常通知
		public delegate void searchStranger_exceptionHandler(Int32 error);
		public searchStranger_exceptionHandler searchStranger_exception;
		//接口响应回调
		public delegate void searchStranger_responseHandler(Stranger msg);
		public searchStranger_responseHandler searchStranger_response;
		private void __searchStranger_response(ByteArray buf)
		{
			// The reply is parsed as Stranger, not RetCode as in most operations here, so the
			// callback gets a Stranger object.
			Stranger msg = (Stranger)Protocol.parseFromArray("Stranger", buf);
			ObjectMgr.response(msg);
			if (searchStranger_response != null) {
				searchStranger_response(msg);
			} else {
				ObjectMgr.trace("function searchStranger must override!");
			}
		}
		private void __searchStranger_exception(int err)
		{
			if (searchStranger_exception != null) {
				searchStranger_exception(err);
			} else {
				ObjectMgr.trace("function searchStranger must override!");
			}
		}
		//删除黑名单或敌人
		public void delPlayer_async(BlackOperInfo msg, int time_out=10)
		{
			// delPlayer and blackOper (index 6) both send BlackOperInfo and get a RetCode; only
			// the operation index tells them apart.
			__async(3, msg, this, time_out);
		}
		//接口异常通知
		public delegate void delPlayer_exceptionHandler(Int32 error);
		public delPlayer_exceptionHandler delPlayer_exception;
		//接口响应回调
		public delegate void delPlayer_responseHandler(RetCode msg);
		public delPlayer_responseHandler delPlayer_response;
		private void __delPlayer_response(ByteArray buf)
		{
			RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(msg);
			if (delPlayer_response != null) {
				delPlayer_response(msg);
			} else {
				ObjectMgr.trace("function delPlayer must override!");
			}
		}
		private void __delPlayer_exception(int err)
		{
			if (delPlayer_exception != null) {
				delPlayer_exception(err);
			} else {
				ObjectMgr.trace("function delPlayer must override!");
			}
		}
		//确认添加好友
		public void confirmAddFriend_async(ConfirmFriendInfo msg, int time_out=10)
		{
			// Index 4 belongs to the request direction only. RPCU2CFriend's confirmAddFriendNotice
			// is a separate incoming call at its own index 1.
			__async(4, msg, this, time_out);
		}
		//接口异常通知
		public delegate void confirmAddFriend_exceptionHandler(Int32 error);
		public confirmAddFriend_exceptionHandler confirmAddFriend_exception;
		//接口响应回调
		public delegate void confirmAddFriend_responseHandler(RetCode msg);
		public confirmAddFriend_responseHandler confirmAddFriend_response;
		private void __confirmAddFriend_response(ByteArray buf)
		{
			RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(msg);
			if (confirmAddFriend_response != null) {
				confirmAddFriend_response(msg);
			} else {
				ObjectMgr.trace("function confirmAddFriend must override!");
			}
		}
		private void __confirmAddFriend_exception(int err)
		{
			if (confirmAddFriend_exception != null) {
				confirmAddFriend_exception(err);
			} else {
				ObjectMgr.trace("function confirmAddFriend must override!");
			}
		}
		//推荐好友
		public void recommendPlayers_async(int time_out=10)
		{
			// No request body is sent: null is passed as the message, and the reply is parsed as
			// RecommendPlayerList.
			__async(5, null, this, time_out);
		}
		//接口异常通知
		public delegate void recommendPlayers_exceptionHandler(Int32 error);
		public recommendPlayers_exceptionHandler recommendPlayers_exception;
		//接口响应回调
		public delegate void recommendPlayers_responseHandler(RecommendPlayerList msg);
		public recommendPlayers_responseHandler recommendPlayers_response;
		private void __recommendPlayers_response(ByteArray buf)
		{
			RecommendPlayerList msg = (RecommendPlayerList)Protocol.parseFromArray("RecommendPlayerList", buf);
			ObjectMgr.response(msg);
			if (recommendPlayers_response != null) {
				recommendPlayers_response(msg);
			} else {
				ObjectMgr.trace("function recommendPlayers must override!");
			}
		}
		private void __recommendPlayers_exception(int err)
		{
			if (recommendPlayers_exception != null) {
				recommendPlayers_exception(err);
			} else {
				ObjectMgr.trace("function recommendPlayers must override!");
			}
		}
		//加入/删除黑名单
		public void blackOper_async(BlackOperInfo msg, int time_out=10)
		{
			__async(6, msg, this, time_out);
		}
		//接口异常通知
		public delegate void blackOper_exceptionHandler(Int32 error);
		public blackOper_exceptionHandler blackOper_exception;
		//接口响应回调
		public delegate void blackOper_responseHandler(RetCode msg);
		public blackOper_responseHandler blackOper_response;
		private void __blackOper_response(ByteArray buf)
		{
			RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(msg);
			if (blackOper_response != null) {
				blackOper_response(msg);
			} else {
				ObjectMgr.trace("function blackOper must override!");
			}
		}
		private void __blackOper_exception(int err)
		{
			if (blackOper_exception != null) {
				blackOper_exception(err);
			} else {
				ObjectMgr.trace("function blackOper must override!");
			}
		}
		//请求好友面板数据
		public void reqFriendPanelAllInfo_async(int time_out=10)
		{
			// This also sends null as the body; the reply is parsed as FriendPanelAllInfo.
			__async(7, null, this, time_out);
		}
		//接口异常通知
		public delegate void reqFriendPanelAllInfo_exceptionHandler(Int32 error);
		public reqFriendPanelAllInfo_exceptionHandler reqFriendPanelAllInfo_exception;
		//接口响应回调
		public delegate void reqFriendPanelAllInfo_responseHandler(FriendPanelAllInfo msg);
		public reqFriendPanelAllInfo_responseHandler reqFriendPanelAllInfo_response;
		private void __reqFriendPanelAllInfo_response(ByteArray buf)
		{
			FriendPanelAllInfo msg = (FriendPanelAllInfo)Protocol.parseFromArray("FriendPanelAllInfo", buf);
			ObjectMgr.response(msg);
			if (reqFriendPanelAllInfo_response != null) {
				reqFriendPanelAllInfo_response(msg);
			} else {
				ObjectMgr.trace("function reqFriendPanelAllInfo must override!");
			}
		}
		private void __reqFriendPanelAllInfo_exception(int err)
		{
			if (reqFriendPanelAllInfo_exception != null) {
				reqFriendPanelAllInfo_exception(err);
			} else {
				ObjectMgr.trace("function reqFriendPanelAllInfo must override!");
			}
		}
		//私聊
		public void privateChat_async(PrivateChatContent msg, int time_out=10)
		{
			// The same PrivateChatContent type is sent here and received by
			// RPCU2CFriend.pushPrivateChat. Here the reply is only a RetCode.
			__async(8, msg, this, time_out);
		}
		//接口异常通知
		public delegate void privateChat_exceptionHandler(Int32 error);
		public privateChat_exceptionHandler privateChat_exception;
		//接口响应回调
		public delegate void privateChat_responseHandler(RetCode msg);
		public privateChat_responseHandler privateChat_response;
		private void __privateChat_response(ByteArray buf)
		{
			RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(msg);
			if (privateChat_response != null) {
				privateChat_response(msg);
			} else {
				ObjectMgr.trace("function privateChat must override!");
			}
		}
		private void __privateChat_exception(int err)
		{
			if (privateChat_exception != null) {
				privateChat_exception(err);
			} else {
				ObjectMgr.trace("function privateChat must override!");
			}
		}
		//添加最近联系人
		public void addAllFriend_async(int time_out=10)
		{
			// Index 9 is the last one registered, and null is sent as the body.
			__async(9, null, this, time_out);
		}
		//接口异常通知
		public delegate void addAllFriend_exceptionHandler(Int32 error);
		public addAllFriend_exceptionHandler addAllFriend_exception;
		//接口响应回调
		public delegate void addAllFriend_responseHandler(RetCode msg);
		public addAllFriend_responseHandler addAllFriend_response;
		private void __addAllFriend_response(ByteArray buf)
		{
			RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(msg);
			if (addAllFriend_response != null) {
				addAllFriend_response(msg);
			} else {
				ObjectMgr.trace("function addAllFriend must override!");
			}
		}
		private void __addAllFriend_exception(int err)
		{
			if (addAllFriend_exception != null) {
				addAllFriend_exception(err);
			} else {
				ObjectMgr.trace("function addAllFriend must override!");
			}
		}
	}

	//本地接口对象, 用于响应远程协议的调用
	public class RPCU2CFriend : RpcObject
	{
		/// <summary>
		/// Differs from C2UFriend, and the netNumber below swaps the pair used by RPCC2UFriend.
		/// </summary>
		public const String __identity = "U2CFriend";

		public RPCU2CFriend()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
			// Only the RemoteHandler slot is set, so these operations have no response or
			// exception callbacks. Indexes 0 to 10 each name one handler below.
			insert(0, new OperInfo(null, new RemoteHandler(__inviteAddFriend), null));
			insert(1, new OperInfo(null, new RemoteHandler(__confirmAddFriendNotice), null));
			insert(2, new OperInfo(null, new RemoteHandler(__pushRecentContactList), null));
			insert(3, new OperInfo(null, new RemoteHandler(__pushStrangerList), null));
			insert(4, new OperInfo(null, new RemoteHandler(__pushFriendList), null));
			insert(5, new OperInfo(null, new RemoteHandler(__pushEnemyList), null));
			insert(6, new OperInfo(null, new RemoteHandler(__pushBlackList), null));
			insert(7, new OperInfo(null, new RemoteHandler(__delMemberFromList), null));
			insert(8, new OperInfo(null, new RemoteHandler(__pushPrivateChat), null));
			insert(9, new OperInfo(null, new RemoteHandler(__notifyFinishTeamCopy), null));
			insert(10, new OperInfo(null, new RemoteHandler(__notifyRecommend), null));
		}

		//邀请添加好友
		public delegate void inviteAddFriendHandler(Context cont, InviteFriend msg);
		/// <summary>
		/// Public delegate field. The Context is passed on as received, together with the parsed
		/// InviteFriend.
		/// </summary>
		public inviteAddFriendHandler inviteAddFriend;
		private int __inviteAddFriend(Context cont, ByteArray buf)
		{
			InviteFriend obj = (InviteFriend)Protocol.parseFromArray("InviteFriend", buf);
			if (inviteAddFriend != null) {
				inviteAddFriend(cont, obj);
			} else {
				ObjectMgr.trace("function inviteAddFriend must override!");
			}
			// Returns 0 whether or not a delegate handled the call, so the result does not show
			// that a message was dropped.
			return 0;
		}
		//确认添加好友提示
		public delegate void confirmAddFriendNoticeHandler(Context cont, ConfirmNotice msg);
		public confirmAddFriendNoticeHandler confirmAddFriendNotice;
		private int __confirmAddFriendNotice(Context cont, ByteArray buf)
		{
			ConfirmNotice obj = (ConfirmNotice)Protocol.parseFromArray("ConfirmNotice", buf);
			if (confirmAddFriendNotice != null) {
				confirmAddFriendNotice(cont, obj);
			} else {
				ObjectMgr.trace("function confirmAddFriendNotice must override!");
			}
			return 0;
		}
		//最近联系人
		public delegate void pushRecentContactListHandler(Context cont, RecentContactPanel msg);
		public pushRecentContactListHandler pushRecentContactList;
		private int __pushRecentContactList(Context cont, ByteArray buf)
		{
			// Each push handler follows the same steps: parse by type name, pass the result on
			// with the Context, and return 0.
			RecentContactPanel obj = (RecentContactPanel)Protocol.parseFromArray("RecentContactPanel", buf);
			if (pushRecentContactList != null) {
				pushRecentContactList(cont, obj);
			} else {
				ObjectMgr.trace("function pushRecentContactList must override!");
			}
			return 0;
		}
		//陌生人
		public delegate void pushStrangerListHandler(Context cont, StrangerPanel msg);
		public pushStrangerListHandler pushStrangerList;
		private int __pushStrangerList(Context cont, ByteArray buf)
		{
			StrangerPanel obj = (StrangerPanel)Protocol.parseFromArray("StrangerPanel", buf);
			if (pushStrangerList != null) {
				pushStrangerList(cont, obj);
			} else {
				ObjectMgr.trace("function pushStrangerList must override!");
			}
			return 0;
		}
		//好友列表
		public delegate void pushFriendListHandler(Context cont, FriendPanel msg);
		public pushFriendListHandler pushFriendList;
		private int __pushFriendList(Context cont, ByteArray buf)
		{
			FriendPanel obj = (FriendPanel)Protocol.parseFromArray("FriendPanel", buf);
			if (pushFriendList != null) {
				pushFriendList(cont, obj);
			} else {
				ObjectMgr.trace("function pushFriendList must override!");
			}
			return 0;
		}
		//仇人列表
		public delegate void pushEnemyListHandler(Context cont, EnemyPanel msg);
		public pushEnemyListHandler pushEnemyList;
		private int __pushEnemyList(Context cont, ByteArray buf)
		{
			EnemyPanel obj = (EnemyPanel)Protocol.parseFromArray("EnemyPanel", buf);
			if (pushEnemyList != null) {
				pushEnemyList(cont, obj);
			} else {
				ObjectMgr.trace("function pushEnemyList must override!");
			}
			return 0;
		}
		//黑名单列表
		public delegate void pushBlackListHandler(Context cont, BlackPanel msg);
		public pushBlackListHandler pushBlackList;
		private int __pushBlackList(Context cont, ByteArray buf)
		{
			BlackPanel obj = (BlackPanel)Protocol.parseFromArray("BlackPanel", buf);
			if (pushBlackList != null) {
				pushBlackList(cont, obj);
			} else {
				ObjectMgr.trace("function pushBlackList must override!");
			}
			return 0;
		}
		//删除好友面板中成员
		public delegate void delMemberFromListHandler(Context cont, DelMemberInfo msg);
		public delMemberFromListHandler delMemberFromList;
		private int __delMemberFromList(Context cont, ByteArray buf)
		{
			// As elsewhere, the string must match the cast type, or the cast throws
			// InvalidCastException.
			DelMemberInfo obj = (DelMemberInfo)Protocol.parseFromArray("DelMemberInfo", buf);
			if (delMemberFromList != null) {
				delMemberFromList(cont, obj);
			} else {
				ObjectMgr.trace("function delMemberFromList must override!");
			}
			return 0;
		}
		//私聊
		public delegate void pushPrivateChatHandler(Context cont, PrivateChatContent msg);
		public pushPrivateChatHandler pushPrivateChat;
		private int __pushPrivateChat(Context cont, ByteArray buf)
		{
			PrivateChatContent obj = (PrivateChatContent)Protocol.parseFromArray("PrivateChatContent", buf);
			if (pushPrivateChat != null) {
				pushPrivateChat(cont, obj);
			} else {
				ObjectMgr.trace("function pushPrivateChat must override!");
			}
			return 0;
		}
		//队伍副本结束队友提示
		public delegate void notifyFinishTeamCopyHandler(Context cont);
		public notifyFinishTeamCopyHandler notifyFinishTeamCopy;
		/// <summary>
		/// buf is ignored, and the delegate receives only the Context.
		/// </summary>
		private int __notifyFinishTeamCopy(Context cont, ByteArray buf)
		{
			if (notifyFinishTeamCopy != null) {
				notifyFinishTeamCopy(cont);
			} else {
				ObjectMgr.trace("function notifyFinishTeamCopy must override!");
			}
			return 0;
		}
		//好友推荐更新
		public delegate void notifyRecommendHandler(Context cont);
		public notifyRecommendHandler notifyRecommend;
		/// <summary>
		/// Like __notifyFinishTeamCopy, this ignores buf and always returns 0.
		/// </summary>
		private int __notifyRecommend(Context cont, ByteArray buf)
		{
			if (notifyRecommend != null) {
				notifyRecommend(cont);
			} else {
				ObjectMgr.trace("function notifyRecommend must override!");
			}
			return 0;
		}
	}
}
