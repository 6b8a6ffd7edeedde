/*
 * Issues three task-related requests and passes their replies on. Slots 0 to 2 each pair a
 * response callback with an exception callback, and the three *_async methods pass those slot
 * numbers to __async. getBountyCopyInfo and getArenaList send no request body; getBountyCopyAward
 * sends an Int. Each reply is parsed into its type, reported to ObjectMgr.response and given to
 * the public delegate. When no delegate is assigned, a trace line is written instead.
 */
namespace idlrpc {
	using rpc;

	public class RPCC2UTaskLua : RpcObject {
		public const string __identity = "C2UTaskLua";

		public RPCC2UTaskLua(){
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(1,23);
			insert(0,new OperInfo(new ResponseHandler(__getBountyCopyInfo_response), null, new ExceptionHandler(__getBountyCopyInfo_exception)));
			insert(1,new OperInfo(new ResponseHandler(__getBountyCopyAward_response), null, new ExceptionHandler(__getBountyCopyAward_exception)));
			// getArenaList replies with a whole ArenaOnOffList, whereas RPCU2CTaskLua receives
			// single ArenaOnOff entries.
			insert(2,new OperInfo(new ResponseHandler(__getArenaList_response), null, new ExceptionHandler(__getArenaList_exception)));
		}
		public delegate void getBountyCopyInfo_responseHandler(msg.BountyCopyInfo msg); /// <param name="msg">msg:BountyCopyInfo</param>
		public delegate void getBountyCopyAward_responseHandler(msg.RetCode msg); /// <param name="msg">msg:RetCode</param>
		public delegate void getArenaList_responseHandler(msg.ArenaOnOffList msg); /// <param name="msg">msg:ArenaOnOffList</param>
		public delegate void getBountyCopyInfo_exceptionHandler(int error);
		public delegate void getBountyCopyAward_exceptionHandler(int error);
		public delegate void getArenaList_exceptionHandler(int error);

		/// <param name="msg">msg:BountyCopyInfo</param>
		public getBountyCopyInfo_responseHandler getBountyCopyInfo_response;

		/// <param name="msg">msg:RetCode</param>
		public getBountyCopyAward_responseHandler getBountyCopyAward_response;

		/// <param name="msg">msg:ArenaOnOffList</param>
		public getArenaList_responseHandler getArenaList_response;

		public getBountyCopyInfo_exceptionHandler getBountyCopyInfo_exception;

		public getBountyCopyAward_exceptionHandler getBountyCopyAward_exception;

		public getArenaList_exceptionHandler getArenaList_exception;


		/// <summary>
		/// Null payload. Slot 0 matches the getBountyCopyInfo callbacks registered first in the
		/// constructor.
		/// </summary>
		public void getBountyCopyInfo_async(int time_out = 10){
			__async(0, null, this, time_out);
		}
		/// <summary>
		/// The only call in this class with a request body.
		/// </summary>
		public void getBountyCopyAward_async(msg.Int msg, int time_out = 10){
			__async(1, msg, this, time_out);
		}
		public void getArenaList_async(int time_out = 10){
			__async(2, null, this, time_out);
		}
		/// <summary>
		/// The steps run in order: parse, then ObjectMgr.response, then the delegate.
		/// BountyCopyInfo is also the type RPCU2CTaskLua parses in updateBountyCopy.
		/// </summary>
		private void __getBountyCopyInfo_response(ByteArray buf){
			msg.BountyCopyInfo data = (msg.BountyCopyInfo)Protocol.parseFromArray("BountyCopyInfo", buf);
			ObjectMgr.response(data);

			if(getBountyCopyInfo_response != null){
				getBountyCopyInfo_response(data);
				return;
			}

			ObjectMgr.trace("function getBountyCopyInfo must override!");
		}
		/// <summary>
		/// Errors bypass ObjectMgr.response and reach only the delegate or the trace.
		/// </summary>
		private void __getBountyCopyInfo_exception(int err){
			if(getBountyCopyInfo_exception != null){
				getBountyCopyInfo_exception(err);
				return;
			}

			ObjectMgr.trace("function getBountyCopyInfo must override!");
		}
		private void __getBountyCopyAward_response(ByteArray buf){
			msg.RetCode data = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(data);

			if(getBountyCopyAward_response != null){
				getBountyCopyAward_response(data);
				return;
			}

			ObjectMgr.trace("function getBountyCopyAward must override!");
		}
		private void __getBountyCopyAward_exception(int err){
			if(getBountyCopyAward_exception != null){
				getBountyCopyAward_exception(err);
				return;
			}

			ObjectMgr.trace("function getBountyCopyAward must override!");
		}
		/// <summary>
		/// The cast must match the "ArenaOnOffList" name given to the parser. Otherwise
		/// InvalidCastException is thrown before any delegate runs.
		/// </summary>
		private void __getArenaList_response(ByteArray buf){
			msg.ArenaOnOffList data = (msg.ArenaOnOffList)Protocol.parseFromArray("ArenaOnOffList", buf);
			ObjectMgr.response(data);

			if(getArenaList_response != null){
				getArenaList_response(data);
				return;
			}

			ObjectMgr.trace("function getArenaList must override!");
		}
		private void __getArenaList_exception(int err){
			if(getArenaList_exception != null){
				getArenaList_exception(err);
				return;
			}

			ObjectMgr.trace("function getArenaList must override!");
		}
	}
}
