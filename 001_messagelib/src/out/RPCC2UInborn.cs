/*
 * Stubs for the inborn skill feature. RPCC2UInborn issues three requests through __async, each on
 * the slot index its constructor registered. It decodes each reply by type name, passes it to
 * ObjectMgr.response, and then calls a caller-assigned delegate. An int error code goes to a
 * separate exception delegate. RPCU2CInborn takes four incoming messages (inborn info, a skill, a
 * point value and a skill list) and hands each to a delegate with its rpc.Context, always
 * returning 0.
 */
using rpc;

namespace idlrpc
{
	
	// C2UInborn
	public class RPCC2UInborn : rpc.RpcObject
	{
		public RPCC2UInborn()
		{
			identity = __identity;
			// Same (1, 23) pair as the other outgoing classes; RPCU2CInborn uses (23, 1).
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (1, 23);
			insert(0, new rpc.OperInfo(__getInbornInfo_response, null, __getInbornInfo_exception));
			insert(1, new rpc.OperInfo(__addSkillLevel_response, null, __addSkillLevel_exception));
			insert(2, new rpc.OperInfo(__resetInborn_response, null, __resetInborn_exception));
		}
		
		public const string __identity = "C2UInborn";
		
		public void getInbornInfo_async(int time_out=10)
		{
			// Slot 0 carries no payload, so null is passed; the reply is decoded as "InbornInfo".
			__async(0, null, this, time_out);
		}
		public delegate void getInbornInfo_responseHandler(msg.InbornInfo msg);
		public getInbornInfo_responseHandler getInbornInfo_response = null;
		void __getInbornInfo_response(ByteArray buf)
		{
			msg.InbornInfo resp = (msg.InbornInfo)Protocol.parseFromArray ("InbornInfo", buf);
			// ObjectMgr.response always receives the decoded reply, even when
			// getInbornInfo_response is null and only a trace follows.
			rpc.ObjectMgr.response(resp);
			if (getInbornInfo_response != null)
				getInbornInfo_response (resp);
			else 
				ObjectMgr.trace ("function getInbornInfo must override!");
		}
		public delegate void getInbornInfo_exceptionHandler(int error);
		public getInbornInfo_exceptionHandler getInbornInfo_exception = null;
		/// <summary>
		/// The error path receives only an int error code and does not call ObjectMgr.response.
		/// </summary>
		void __getInbornInfo_exception(int err)
		{
			if (getInbornInfo_exception != null)
				getInbornInfo_exception (err);
			else 
				ObjectMgr.trace ("function getInbornInfo must override!");
		}
		
		public void addSkillLevel_async(msg.Int msg, int time_out=10)
		{
			// Slot 1 sends a msg.Int; the reply is decoded as RetCode.
			__async(1, msg, this, time_out);
		}
		public delegate void addSkillLevel_responseHandler(msg.RetCode msg);
		public addSkillLevel_responseHandler addSkillLevel_response = null;
		void __addSkillLevel_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (addSkillLevel_response != null)
				addSkillLevel_response (resp);
			else 
				ObjectMgr.trace ("function addSkillLevel must override!");
		}
		public delegate void addSkillLevel_exceptionHandler(int error);
		public addSkillLevel_exceptionHandler addSkillLevel_exception = null;
		void __addSkillLevel_exception(int err)
		{
			if (addSkillLevel_exception != null)
				addSkillLevel_exception (err);
			else 
				ObjectMgr.trace ("function addSkillLevel must override!");
		}
		
		public void resetInborn_async(int time_out=10)
		{
			// Slot 2 takes no argument, like getInbornInfo_async, and replies with RetCode.
			__async(2, null, this, time_out);
		}
		public delegate void resetInborn_responseHandler(msg.RetCode msg);
		public resetInborn_responseHandler resetInborn_response = null;
		void __resetInborn_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (resetInborn_response != null)
				resetInborn_response (resp);
			else 
				ObjectMgr.trace ("function resetInborn must override!");
		}
		public delegate void resetInborn_exceptionHandler(int error);
		public resetInborn_exceptionHandler resetInborn_exception = null;
		void __resetInborn_exception(int err)
		{
			if (resetInborn_exception != null)
				resetInborn_exception (err);
			else 
				ObjectMgr.trace ("function resetInborn must override!");
		}
		
	}
	
	// U2CInborn
	public class RPCU2CInborn : rpc.RpcObject
	{
		public RPCU2CInborn()
		{
			identity = __identity;
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (23, 1);
			// All four handlers sit in the middle OperInfo slot with null reply and error slots,
			// so this object has no outgoing methods.
			insert(0, new rpc.OperInfo(null, __updateInborn, null));
			insert(1, new rpc.OperInfo(null, __updateSkill, null));
			insert(2, new rpc.OperInfo(null, __updatePoint, null));
			insert(3, new rpc.OperInfo(null, __updateInvalidSkill, null));
		}
		
		public const string __identity = "U2CInborn";
		
		public delegate void updateInbornHandler(rpc.Context cont, msg.InbornInfo msg);
		public updateInbornHandler updateInborn = null;
		/// <summary>
		/// Decodes "InbornInfo", the same type getInbornInfo's reply uses, so one delegate body can
		/// serve both paths if the caller assigns it to both.
		/// </summary>
		int __updateInborn(rpc.Context cont, ByteArray buf)
		{
			msg.InbornInfo req = (msg.InbornInfo)Protocol.parseFromArray ("InbornInfo", buf);
			if (updateInborn != null)
				updateInborn (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateInborn must override!");
			return 0;
		}
		
		public delegate void updateSkillHandler(rpc.Context cont, msg.InbornSkill msg);
		public updateSkillHandler updateSkill = null;
		/// <summary>
		/// Decodes a single "InbornSkill". Slot 3 decodes an "InbornSkillList" instead.
		/// </summary>
		int __updateSkill(rpc.Context cont, ByteArray buf)
		{
			msg.InbornSkill req = (msg.InbornSkill)Protocol.parseFromArray ("InbornSkill", buf);
			if (updateSkill != null)
				updateSkill (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateSkill must override!");
			return 0;
		}
		
		public delegate void updatePointHandler(rpc.Context cont, msg.Int msg);
		public updatePointHandler updatePoint = null;
		/// <summary>
		/// The payload is a bare msg.Int decoded by the name "Int"; its meaning is left to the
		/// updatePoint delegate.
		/// </summary>
		int __updatePoint(rpc.Context cont, ByteArray buf)
		{
			msg.Int req = (msg.Int)Protocol.parseFromArray ("Int", buf);
			if (updatePoint != null)
				updatePoint (cont,req);
			else
				rpc.ObjectMgr.trace ("function updatePoint must override!");
			return 0;
		}
		
		public delegate void updateInvalidSkillHandler(rpc.Context cont, msg.InbornSkillList msg);
		public updateInvalidSkillHandler updateInvalidSkill = null;
		/// <summary>
		/// Returns 0 even when updateInvalidSkill is unassigned, so the return value never signals
		/// that the list went unhandled.
		/// </summary>
		int __updateInvalidSkill(rpc.Context cont, ByteArray buf)
		{
			msg.InbornSkillList req = (msg.InbornSkillList)Protocol.parseFromArray ("InbornSkillList", buf);
			if (updateInvalidSkill != null)
				updateInvalidSkill (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateInvalidSkill must override!");
			return 0;
		}
	}
}
