/*
 * Stubs for a two-operation resource feature. RPCC2UDownRes sends getInfo (slot 0) and getReward
 * (slot 1) through __async, neither with a payload. It routes the DownResInfo or RetCode reply, or
 * an int error, to caller-assigned delegates. RPCU2CDownRes accepts one incoming DownResInfo
 * message and passes it, with its Context, to updateInfo.
 */
using rpc;

namespace idlrpc
{
	
	// C2UDownRes
	public class RPCC2UDownRes : rpc.RpcObject
	{
		public RPCC2UDownRes()
		{
			identity = __identity;
			// Uses the same (1, 23) pair as the other outgoing classes. The incoming class below
			// reverses it.
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (1, 23);
			insert(0, new rpc.OperInfo(__getInfo_response, null, __getInfo_exception));
			insert(1, new rpc.OperInfo(__getReward_response, null, __getReward_exception));
		}
		
		public const string __identity = "C2UDownRes";
		
		public void getInfo_async(int time_out=10)
		{
			// A null payload is passed because getInfo takes no argument; the reply is decoded as
			// "DownResInfo".
			__async(0, null, this, time_out);
		}
		public delegate void getInfo_responseHandler(msg.DownResInfo msg);
		public getInfo_responseHandler getInfo_response = null;
		void __getInfo_response(ByteArray buf)
		{
			msg.DownResInfo resp = (msg.DownResInfo)Protocol.parseFromArray ("DownResInfo", buf);
			// ObjectMgr.response receives the reply even when getInfo_response is null.
			rpc.ObjectMgr.response(resp);
			if (getInfo_response != null)
				getInfo_response (resp);
			else 
				ObjectMgr.trace ("function getInfo must override!");
		}
		public delegate void getInfo_exceptionHandler(int error);
		public getInfo_exceptionHandler getInfo_exception = null;
		void __getInfo_exception(int err)
		{
			if (getInfo_exception != null)
				getInfo_exception (err);
			else 
				ObjectMgr.trace ("function getInfo must override!");
		}
		
		public void getReward_async(int time_out=10)
		{
			// Slot 1 must match the insert(1, ...) in the constructor, or the reply would be
			// routed to another operation's handler.
			__async(1, null, this, time_out);
		}
		public delegate void getReward_responseHandler(msg.RetCode msg);
		public getReward_responseHandler getReward_response = null;
		void __getReward_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (getReward_response != null)
				getReward_response (resp);
			else 
				ObjectMgr.trace ("function getReward must override!");
		}
		public delegate void getReward_exceptionHandler(int error);
		public getReward_exceptionHandler getReward_exception = null;
		void __getReward_exception(int err)
		{
			if (getReward_exception != null)
				getReward_exception (err);
			else 
				ObjectMgr.trace ("function getReward must override!");
		}
		
	}
	
	// U2CDownRes
	public class RPCU2CDownRes : rpc.RpcObject
	{
		public RPCU2CDownRes()
		{
			identity = __identity;
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (23, 1);
			// The one incoming handler sits in the middle OperInfo slot, with null reply and error
			// slots.
			insert(0, new rpc.OperInfo(null, __updateInfo, null));
		}
		
		public const string __identity = "U2CDownRes";
		
		public delegate void updateInfoHandler(rpc.Context cont, msg.DownResInfo msg);
		public updateInfoHandler updateInfo = null;
		/// <summary>
		/// Returns 0 whether or not updateInfo is assigned. When it is not assigned, the decoded
		/// message is dropped after a trace line.
		/// </summary>
		int __updateInfo(rpc.Context cont, ByteArray buf)
		{
			msg.DownResInfo req = (msg.DownResInfo)Protocol.parseFromArray ("DownResInfo", buf);
			if (updateInfo != null)
				updateInfo (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateInfo must override!");
			return 0;
		}
	}
}
