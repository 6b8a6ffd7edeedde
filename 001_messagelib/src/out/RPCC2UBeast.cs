/*
 * Request and notification stubs for the beast feature. RPCC2UBeast issues eight requests through
 * __async and passes each reply or error to a delegate the caller assigns. RPCU2CBeast takes four
 * incoming messages and hands each, with its rpc.Context, to a delegate. Each constructor
 * registers its handlers by operation index through insert. Each outgoing method passes that same
 * index to __async, so the index alone pairs a request with its reply handler. Every payload is
 * decoded from a ByteArray by message-type name before any delegate runs, and a delegate left null
 * leads to a trace line instead of a callback.
 */
using rpc;

namespace idlrpc
{
	
	// C2UBeast
	public class RPCC2UBeast : rpc.RpcObject
	{
		/// <summary>
		/// Each insert index must equal the index its _async method passes to __async: slot 0 holds
		/// the getBeast handlers and getBeast_async calls __async(0, ...). The middle OperInfo
		/// argument is null because this object registers only reply and error handlers here, not
		/// incoming-call handlers.
		/// </summary>
		public RPCC2UBeast()
		{
			identity = __identity;
			// The arguments are (1, 23). The matching incoming class RPCU2CBeast passes the same
			// pair reversed, as (23, 1).
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (1, 23);
			insert(0, new rpc.OperInfo(__getBeast_response, null, __getBeast_exception));
			insert(1, new rpc.OperInfo(__swapBItem_response, null, __swapBItem_exception));
			insert(2, new rpc.OperInfo(__reqFightBeast_response, null, __reqFightBeast_exception));
			insert(3, new rpc.OperInfo(__reqRecallBeast_response, null, __reqRecallBeast_exception));
			insert(4, new rpc.OperInfo(__reqAddBeastCount_response, null, __reqAddBeastCount_exception));
			insert(5, new rpc.OperInfo(__strongEquip_response, null, __strongEquip_exception));
			insert(6, new rpc.OperInfo(__takeDownAllEquip_response, null, __takeDownAllEquip_exception));
			insert(7, new rpc.OperInfo(__soldItem_response, null, __soldItem_exception));
		}
		
		/// <summary>
		/// This string is assigned to identity in the constructor. The incoming counterpart uses a
		/// different string, "U2CBeast".
		/// </summary>
		public const string __identity = "C2UBeast";
		
		/// <summary>
		/// This operation takes no message, so null is passed as the payload. time_out defaults to
		/// 10 and is forwarded unchanged.
		/// </summary>
		public void getBeast_async(int time_out=10)
		{
			__async(0, null, this, time_out);
		}
		public delegate void getBeast_responseHandler(msg.BeastInfo msg);
		/// <summary>
		/// Public and null by default; assign it before calling getBeast_async, or the reply
		/// reaches only ObjectMgr.response and a trace line.
		/// </summary>
		public getBeast_responseHandler getBeast_response = null;
		/// <summary>
		/// Decodes the buffer by the name "BeastInfo". If parseFromArray returns an object of
		/// another type, the explicit cast throws InvalidCastException. ObjectMgr.response sees the
		/// reply before the delegate or the trace fallback runs.
		/// </summary>
		void __getBeast_response(ByteArray buf)
		{
			msg.BeastInfo resp = (msg.BeastInfo)Protocol.parseFromArray ("BeastInfo", buf);
			rpc.ObjectMgr.response(resp);
			if (getBeast_response != null)
				getBeast_response (resp);
			else 
				ObjectMgr.trace ("function getBeast must override!");
		}
		public delegate void getBeast_exceptionHandler(int error);
		public getBeast_exceptionHandler getBeast_exception = null;
		/// <summary>
		/// Receives only an int error code. No message is decoded and ObjectMgr.response is not
		/// called, unlike the reply path.
		/// </summary>
		void __getBeast_exception(int err)
		{
			if (getBeast_exception != null)
				getBeast_exception (err);
			else 
				ObjectMgr.trace ("function getBeast must override!");
		}
		
		/// <summary>
		/// Slot 1 sends a SwapBItem message and expects a RetCode reply, which arrives through
		/// __swapBItem_response.
		/// </summary>
		public void swapBItem_async(msg.SwapBItem msg, int time_out=10)
		{
			__async(1, msg, this, time_out);
		}
		public delegate void swapBItem_responseHandler(msg.RetCode msg);
		public swapBItem_responseHandler swapBItem_response = null;
		void __swapBItem_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (swapBItem_response != null)
				swapBItem_response (resp);
			else 
				ObjectMgr.trace ("function swapBItem must override!");
		}
		public delegate void swapBItem_exceptionHandler(int error);
		public swapBItem_exceptionHandler swapBItem_exception = null;
		void __swapBItem_exception(int err)
		{
			if (swapBItem_exception != null)
				swapBItem_exception (err);
			else 
				ObjectMgr.trace ("function swapBItem must override!");
		}
		
		/// <summary>
		/// reqFightBeast, reqRecallBeast and takeDownAllEquip all take a msg.Int and all reply with
		/// RetCode. Only the slot numbers passed to __async (2, 3 and 6) tell them apart.
		/// </summary>
		public void reqFightBeast_async(msg.Int msg, int time_out=10)
		{
			__async(2, msg, this, time_out);
		}
		public delegate void reqFightBeast_responseHandler(msg.RetCode msg);
		public reqFightBeast_responseHandler reqFightBeast_response = null;
		void __reqFightBeast_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (reqFightBeast_response != null)
				reqFightBeast_response (resp);
			else 
				ObjectMgr.trace ("function reqFightBeast must override!");
		}
		public delegate void reqFightBeast_exceptionHandler(int error);
		public reqFightBeast_exceptionHandler reqFightBeast_exception = null;
		void __reqFightBeast_exception(int err)
		{
			if (reqFightBeast_exception != null)
				reqFightBeast_exception (err);
			else 
				ObjectMgr.trace ("function reqFightBeast must override!");
		}
		
		public void reqRecallBeast_async(msg.Int msg, int time_out=10)
		{
			__async(3, msg, this, time_out);
		}
		public delegate void reqRecallBeast_responseHandler(msg.RetCode msg);
		public reqRecallBeast_responseHandler reqRecallBeast_response = null;
		void __reqRecallBeast_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (reqRecallBeast_response != null)
				reqRecallBeast_response (resp);
			else 
				ObjectMgr.trace ("function reqRecallBeast must override!");
		}
		public delegate void reqRecallBeast_exceptionHandler(int error);
		public reqRecallBeast_exceptionHandler reqRecallBeast_exception = null;
		void __reqRecallBeast_exception(int err)
		{
			if (reqRecallBeast_exception != null)
				reqRecallBeast_exception (err);
			else 
				ObjectMgr.trace ("function reqRecallBeast must override!");
		}
		
		/// <summary>
		/// Like getBeast_async, this sends a null payload, here on slot 4.
		/// </summary>
		public void reqAddBeastCount_async(int time_out=10)
		{
			__async(4, null, this, time_out);
		}
		public delegate void reqAddBeastCount_responseHandler(msg.RetCode msg);
		public reqAddBeastCount_responseHandler reqAddBeastCount_response = null;
		void __reqAddBeastCount_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (reqAddBeastCount_response != null)
				reqAddBeastCount_response (resp);
			else 
				ObjectMgr.trace ("function reqAddBeastCount must override!");
		}
		public delegate void reqAddBeastCount_exceptionHandler(int error);
		public reqAddBeastCount_exceptionHandler reqAddBeastCount_exception = null;
		void __reqAddBeastCount_exception(int err)
		{
			if (reqAddBeastCount_exception != null)
				reqAddBeastCount_exception (err);
			else 
				ObjectMgr.trace ("function reqAddBeastCount must override!");
		}
		
		/// <summary>
		/// Slot 5 sends a BeastEquipStrong message. Its reply is decoded as RetCode, like most
		/// operations in this class.
		/// </summary>
		public void strongEquip_async(msg.BeastEquipStrong msg, int time_out=10)
		{
			__async(5, msg, this, time_out);
		}
		public delegate void strongEquip_responseHandler(msg.RetCode msg);
		public strongEquip_responseHandler strongEquip_response = null;
		void __strongEquip_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (strongEquip_response != null)
				strongEquip_response (resp);
			else 
				ObjectMgr.trace ("function strongEquip must override!");
		}
		public delegate void strongEquip_exceptionHandler(int error);
		public strongEquip_exceptionHandler strongEquip_exception = null;
		void __strongEquip_exception(int err)
		{
			if (strongEquip_exception != null)
				strongEquip_exception (err);
			else 
				ObjectMgr.trace ("function strongEquip must override!");
		}
		
		public void takeDownAllEquip_async(msg.Int msg, int time_out=10)
		{
			__async(6, msg, this, time_out);
		}
		public delegate void takeDownAllEquip_responseHandler(msg.RetCode msg);
		public takeDownAllEquip_responseHandler takeDownAllEquip_response = null;
		void __takeDownAllEquip_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (takeDownAllEquip_response != null)
				takeDownAllEquip_response (resp);
			else 
				ObjectMgr.trace ("function takeDownAllEquip must override!");
		}
		public delegate void takeDownAllEquip_exceptionHandler(int error);
		public takeDownAllEquip_exceptionHandler takeDownAllEquip_exception = null;
		void __takeDownAllEquip_exception(int err)
		{
			if (takeDownAllEquip_exception != null)
				takeDownAllEquip_exception (err);
			else 
				ObjectMgr.trace ("function takeDownAllEquip must override!");
		}
		
		/// <summary>
		/// Slot 7 is the only request here that expects a SoldItem reply rather than RetCode or
		/// BeastInfo. Its payload is a MyStringList.
		/// </summary>
		public void soldItem_async(msg.MyStringList msg, int time_out=10)
		{
			__async(7, msg, this, time_out);
		}
		public delegate void soldItem_responseHandler(msg.SoldItem msg);
		public soldItem_responseHandler soldItem_response = null;
		/// <summary>
		/// The parse name "SoldItem" and the cast type must agree; changing one without the other
		/// breaks decoding of this reply.
		/// </summary>
		void __soldItem_response(ByteArray buf)
		{
			msg.SoldItem resp = (msg.SoldItem)Protocol.parseFromArray ("SoldItem", buf);
			rpc.ObjectMgr.response(resp);
			if (soldItem_response != null)
				soldItem_response (resp);
			else 
				ObjectMgr.trace ("function soldItem must override!");
		}
		public delegate void soldItem_exceptionHandler(int error);
		public soldItem_exceptionHandler soldItem_exception = null;
		void __soldItem_exception(int err)
		{
			if (soldItem_exception != null)
				soldItem_exception (err);
			else 
				ObjectMgr.trace ("function soldItem must override!");
		}
		
	}
	
	// U2CBeast
	public class RPCU2CBeast : rpc.RpcObject
	{
		/// <summary>
		/// This constructor fills only the middle OperInfo slot, the one RPCC2UBeast leaves null,
		/// and leaves the reply and error slots null. This object therefore handles incoming calls
		/// only and has no _async methods.
		/// </summary>
		public RPCU2CBeast()
		{
			identity = __identity;
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (23, 1);
			insert(0, new rpc.OperInfo(null, __updateAllBeast, null));
			insert(1, new rpc.OperInfo(null, __updateBItemByUuid, null));
			insert(2, new rpc.OperInfo(null, __updateBeast, null));
			insert(3, new rpc.OperInfo(null, __updateBeastCount, null));
		}
		
		public const string __identity = "U2CBeast";
		
		public delegate void updateAllBeastHandler(rpc.Context cont, msg.BeastInfo msg);
		public updateAllBeastHandler updateAllBeast = null;
		/// <summary>
		/// Decodes "BeastInfo" and passes it to the delegate together with the Context. The method
		/// returns 0 whether or not a delegate is set, so the return value does not show whether
		/// anything handled the message.
		/// </summary>
		int __updateAllBeast(rpc.Context cont, ByteArray buf)
		{
			msg.BeastInfo req = (msg.BeastInfo)Protocol.parseFromArray ("BeastInfo", buf);
			if (updateAllBeast != null)
				updateAllBeast (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateAllBeast must override!");
			return 0;
		}
		
		public delegate void updateBItemByUuidHandler(rpc.Context cont, msg.UpdateBItemByUuids msg);
		public updateBItemByUuidHandler updateBItemByUuid = null;
		/// <summary>
		/// Same pattern as __updateAllBeast, decoding an "UpdateBItemByUuids" message for slot 1.
		/// </summary>
		int __updateBItemByUuid(rpc.Context cont, ByteArray buf)
		{
			msg.UpdateBItemByUuids req = (msg.UpdateBItemByUuids)Protocol.parseFromArray ("UpdateBItemByUuids", buf);
			if (updateBItemByUuid != null)
				updateBItemByUuid (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateBItemByUuid must override!");
			return 0;
		}
		
		public delegate void updateBeastHandler(rpc.Context cont, msg.UpdateBeast msg);
		public updateBeastHandler updateBeast = null;
		int __updateBeast(rpc.Context cont, ByteArray buf)
		{
			msg.UpdateBeast req = (msg.UpdateBeast)Protocol.parseFromArray ("UpdateBeast", buf);
			if (updateBeast != null)
				updateBeast (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateBeast must override!");
			return 0;
		}
		
		public delegate void updateBeastCountHandler(rpc.Context cont, msg.Int msg);
		public updateBeastCountHandler updateBeastCount = null;
		/// <summary>
		/// The payload is a bare msg.Int, decoded by the name "Int"; what the number means is left
		/// to the assigned delegate.
		/// </summary>
		int __updateBeastCount(rpc.Context cont, ByteArray buf)
		{
			msg.Int req = (msg.Int)Protocol.parseFromArray ("Int", buf);
			if (updateBeastCount != null)
				updateBeastCount (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateBeastCount must override!");
			return 0;
		}
	}
}
