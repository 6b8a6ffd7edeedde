/*
 * Declares two chat stubs. In RPCC2tChat, each _async method passes a slot index to __async, and
 * the constructor binds the same index to a private response handler and exception handler. Each
 * response handler decodes the buffer under a type name, hands the object to ObjectMgr.response,
 * and then calls the public delegate the caller assigned, or traces a message if none is set.
 * RPCT2cChat registers only remote handlers, which decode a payload that arrives with a Context
 * and forward both to a public delegate.
 */
using rpc;
using msg;

namespace idlrpc {
	public class RPCC2tChat : RpcObject {
		public const string __identity = "C2tChat";
		public delegate void chat_responseHandler(RetCode msg);
		/// <summary>
		/// Assign this before any reply arrives; if it is still null when __chat_response runs, the
		/// reply is traced and not delivered.
		/// </summary>
		public chat_responseHandler chat_response;
		public delegate void sendEquipInfo_responseHandler(RetCode msg);
		public sendEquipInfo_responseHandler sendEquipInfo_response;
		public delegate void getEquipInfo_responseHandler(ChatEquip msg);
		public getEquipInfo_responseHandler getEquipInfo_response;
		public delegate void chatExtend_responseHandler(RetCode msg);
		public chatExtend_responseHandler chatExtend_response;
		public delegate void getChatLimitLevel_responseHandler(ChatLimitInfo msg);
		public getChatLimitLevel_responseHandler getChatLimitLevel_response;
		/// <summary>
		/// Indices 0 to 4 here must match the indices the _async methods pass, because the index is
		/// the only link between a request and the handler pair that receives its outcome.
		/// </summary>
		public RPCC2tChat() {
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct (1, 11);
			insert (0, new OperInfo (new ResponseHandler (__chat_response), null, new ExceptionHandler (__chat_exception)));
			insert (1, new OperInfo (new ResponseHandler (__sendEquipInfo_response), null, new ExceptionHandler (__sendEquipInfo_exception)));
			insert (2, new OperInfo (new ResponseHandler (__getEquipInfo_response), null, new ExceptionHandler (__getEquipInfo_exception)));
			insert (3, new OperInfo (new ResponseHandler (__chatExtend_response), null, new ExceptionHandler (__chatExtend_exception)));
			insert (4, new OperInfo (new ResponseHandler (__getChatLimitLevel_response), null, new ExceptionHandler (__getChatLimitLevel_exception)));
		}
		
		public void chat_async(ChatContent msg, int time_out = 10)
		{
			__async(0, msg, this, time_out);
		}
		
		public void sendEquipInfo_async(MyString msg, int time_out = 10)
		{
			__async(1, msg, this, time_out);
		}
		
		public void getEquipInfo_async(MyString msg, int time_out = 10)
		{
			__async(2, msg, this, time_out);
		}
		
		public void chatExtend_async(ChatContent msg, int time_out = 10)
		{
			__async(3, msg, this, time_out);
		}
		
		/// <summary>
		/// Passes null as the message, so this request carries only its slot index and timeout.
		/// </summary>
		public void getChatLimitLevel_async(int time_out = 10)
		{
			__async(4, null, this, time_out);
		}
		
		/// <summary>
		/// If the object Protocol.parseFromArray returns is not a RetCode, the cast throws
		/// InvalidCastException before ObjectMgr.response or the delegate runs.
		/// </summary>
		private void __chat_response(ByteArray buf) {
			RetCode _ret = (RetCode)Protocol.parseFromArray ("RetCode", buf);
			// ObjectMgr.response receives every decoded reply before the caller's delegate does,
			// whether or not a delegate is set.
			ObjectMgr.response (_ret);
			if (chat_response != null) {
				chat_response (_ret);
			}
			else{
				ObjectMgr.trace ("function chat must override!");
			}
		}
		public delegate void chat_exceptionHandler(int error);
		public chat_exceptionHandler chat_exception;
		/// <summary>
		/// Receives the error code for slot 0. The trace text is the same as on the response path,
		/// so a log line alone can't show which path ran.
		/// </summary>
		private void __chat_exception(int err) {
			if(chat_exception!=null)
				chat_exception (err);
			else
				ObjectMgr.trace ("function chat must override!");
		}
		
		private void __sendEquipInfo_response(ByteArray buf) {
			RetCode _ret = (RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response (_ret);
			if (sendEquipInfo_response != null) {
				sendEquipInfo_response (_ret);
			}
			else{
				ObjectMgr.trace ("function sendEquipInfo must override!");
			}
		}
		public delegate void sendEquipInfo_exceptionHandler(int error);
		public sendEquipInfo_exceptionHandler sendEquipInfo_exception;
		private void __sendEquipInfo_exception(int err) {
			if(sendEquipInfo_exception!=null)
				sendEquipInfo_exception (err);
			else
				ObjectMgr.trace ("function sendEquipInfo must override!");
		}
		
		private void __getEquipInfo_response(ByteArray buf) {
			// Unlike chat and sendEquipInfo, this reply decodes as ChatEquip rather than RetCode,
			// so getEquipInfo_response receives that type.
			ChatEquip _ret = (ChatEquip)Protocol.parseFromArray ("ChatEquip", buf);
			ObjectMgr.response (_ret);
			if (getEquipInfo_response != null) {
				getEquipInfo_response (_ret);
			}
			else{
				ObjectMgr.trace ("function getEquipInfo must override!");
			}
		}
		public delegate void getEquipInfo_exceptionHandler(int error);
		public getEquipInfo_exceptionHandler getEquipInfo_exception;
		private void __getEquipInfo_exception(int err) {
			if(getEquipInfo_exception!=null)
				getEquipInfo_exception (err);
			else
				ObjectMgr.trace ("function getEquipInfo must override!");
		}
		
		private void __chatExtend_response(ByteArray buf) {
			RetCode _ret = (RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response (_ret);
			if (chatExtend_response != null) {
				chatExtend_response (_ret);
			}
			else{
				ObjectMgr.trace ("function chatExtend must override!");
			}
		}
		public delegate void chatExtend_exceptionHandler(int error);
		public chatExtend_exceptionHandler chatExtend_exception;
		private void __chatExtend_exception(int err) {
			if(chatExtend_exception!=null)
				chatExtend_exception (err);
			else
				ObjectMgr.trace ("function chatExtend must override!");
		}
		
		private void __getChatLimitLevel_response(ByteArray buf) {
			// The reply type here is ChatLimitInfo, which differs from the ChatLimit payload that
			// RPCT2cChat.updateChatLimitLevel receives.
			ChatLimitInfo _ret = (ChatLimitInfo)Protocol.parseFromArray ("ChatLimitInfo", buf);
			ObjectMgr.response (_ret);
			if (getChatLimitLevel_response != null) {
				getChatLimitLevel_response (_ret);
			}
			else{
				ObjectMgr.trace ("function getChatLimitLevel must override!");
			}
		}
		public delegate void getChatLimitLevel_exceptionHandler(int error);
		public getChatLimitLevel_exceptionHandler getChatLimitLevel_exception;
		private void __getChatLimitLevel_exception(int err) {
			if(getChatLimitLevel_exception!=null)
				getChatLimitLevel_exception (err);
			else
				ObjectMgr.trace ("function getChatLimitLevel must override!");
		}
	}
	
	/// <summary>
	/// Each slot holds only a remote handler, with the response and exception positions null, so
	/// this class has no _async senders and no reply callbacks.
	/// </summary>
	public class RPCT2cChat : RpcObject {
		public const string __identity = "T2cChat";
		public delegate void updateChatHandler(Context cont, ChatContent msg);
		public updateChatHandler updateChat;
		public delegate void updateChatOnlyHandler(Context cont, ChatContent msg);
		public updateChatOnlyHandler updateChatOnly;
		public delegate void updateChatLimitLevelHandler(Context cont, ChatLimit msg);
		public updateChatLimitLevelHandler updateChatLimitLevel;
		public RPCT2cChat() {
			identity = __identity;
			// The two numbers are in the reverse order of RPCC2tChat's (1, 11).
			netNumber = NetInfo.NET_NUMBER_toStruct (11, 1);
			insert (0, new OperInfo (null, new RemoteHandler (__updateChat), null));
			insert (1, new OperInfo (null, new RemoteHandler (__updateChatOnly), null));
			insert (2, new OperInfo (null, new RemoteHandler (__updateChatLimitLevel), null));
		}
		/// <summary>
		/// Returns 0 whether or not updateChat is set. Unlike the reply handlers, it does not pass
		/// the decoded object to ObjectMgr.response.
		/// </summary>
		private int __updateChat(Context cont, ByteArray buf) {
			ChatContent _ret = (ChatContent)Protocol.parseFromArray ("ChatContent", buf);
			if (updateChat != null) {
				updateChat (cont, _ret);
			} else {
				ObjectMgr.trace ("function updateChat must override!");
			}
			return 0;
		}
		/// <summary>
		/// Decodes the same ChatContent type as __updateChat; the two differ only in slot number
		/// and in which delegate they call.
		/// </summary>
		private int __updateChatOnly(Context cont, ByteArray buf) {
			ChatContent _ret = (ChatContent)Protocol.parseFromArray ("ChatContent", buf);
			if (updateChatOnly != null) {
				updateChatOnly (cont, _ret);
			} else {
				ObjectMgr.trace ("function updateChatOnly must override!");
			}
			return 0;
		}
		private int __updateChatLimitLevel(Context cont, ByteArray buf) {
			// Decodes ChatLimit, not the ChatLimitInfo type used by getChatLimitLevel's reply, and
			// returns 0 even when no delegate is set.
			ChatLimit _ret = (ChatLimit)Protocol.parseFromArray ("ChatLimit", buf);
			if (updateChatLimitLevel != null) {
				updateChatLimitLevel (cont, _ret);
			} else {
				ObjectMgr.trace ("function updateChatLimitLevel must override!");
			}
			return 0;
		}
	}
}
