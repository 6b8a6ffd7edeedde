/*
 * Stubs for a find-the-differences feature. RPCC2UFindDiff issues four requests through __async,
 * matched by slot index to reply and error handlers registered in its constructor. Each reply is
 * decoded by type name and passed to ObjectMgr.response, then to a caller-assigned delegate or, if
 * that is null, to a trace line. RPCU2CFindDiff handles three incoming messages and forwards each,
 * with its rpc.Context, to a delegate. Two of those messages share the findDiffInfo type and
 * differ only by slot.
 */
using rpc;

namespace idlrpc
{
	
	// C2UFindDiff
	public class RPCC2UFindDiff : rpc.RpcObject
	{
		public RPCC2UFindDiff()
		{
			identity = __identity;
			// Same (1, 23) pair used by every outgoing class in this document. RPCU2CFindDiff
			// passes (23, 1).
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (1, 23);
			// Slots 0 through 3 must line up with the indexes passed to __async by
			// reqFindDiffInfo_async, sendAnswerDiff_async, reqAddTiLi_async and
			// getFindDiffAward_async.
			insert(0, new rpc.OperInfo(__reqFindDiffInfo_response, null, __reqFindDiffInfo_exception));
			insert(1, new rpc.OperInfo(__sendAnswerDiff_response, null, __sendAnswerDiff_exception));
			insert(2, new rpc.OperInfo(__reqAddTiLi_response, null, __reqAddTiLi_exception));
			insert(3, new rpc.OperInfo(__getFindDiffAward_response, null, __getFindDiffAward_exception));
		}
		
		public const string __identity = "C2UFindDiff";
		
		public void reqFindDiffInfo_async(int time_out=10)
		{
			// No request message is sent, so the payload is null.
			__async(0, null, this, time_out);
		}
		public delegate void reqFindDiffInfo_responseHandler(msg.findDiffInfo msg);
		public reqFindDiffInfo_responseHandler reqFindDiffInfo_response = null;
		void __reqFindDiffInfo_response(ByteArray buf)
		{
			// The name "findDiffInfo" starts with a lowercase letter, as does the type; the string
			// has to match the registered message name exactly.
			msg.findDiffInfo resp = (msg.findDiffInfo)Protocol.parseFromArray ("findDiffInfo", buf);
			rpc.ObjectMgr.response(resp);
			if (reqFindDiffInfo_response != null)
				reqFindDiffInfo_response (resp);
			else 
				ObjectMgr.trace ("function reqFindDiffInfo must override!");
		}
		public delegate void reqFindDiffInfo_exceptionHandler(int error);
		public reqFindDiffInfo_exceptionHandler reqFindDiffInfo_exception = null;
		/// <summary>
		/// Only an int error reaches this path. ObjectMgr.response is not called, so only the reply
		/// path reports to it.
		/// </summary>
		void __reqFindDiffInfo_exception(int err)
		{
			if (reqFindDiffInfo_exception != null)
				reqFindDiffInfo_exception (err);
			else 
				ObjectMgr.trace ("function reqFindDiffInfo must override!");
		}
		
		public void sendAnswerDiff_async(msg.answerDiff msg, int time_out=10)
		{
			// Sends an answerDiff message on slot 1; the reply is a RetCode.
			__async(1, msg, this, time_out);
		}
		public delegate void sendAnswerDiff_responseHandler(msg.RetCode msg);
		public sendAnswerDiff_responseHandler sendAnswerDiff_response = null;
		void __sendAnswerDiff_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (sendAnswerDiff_response != null)
				sendAnswerDiff_response (resp);
			else 
				ObjectMgr.trace ("function sendAnswerDiff must override!");
		}
		public delegate void sendAnswerDiff_exceptionHandler(int error);
		public sendAnswerDiff_exceptionHandler sendAnswerDiff_exception = null;
		void __sendAnswerDiff_exception(int err)
		{
			if (sendAnswerDiff_exception != null)
				sendAnswerDiff_exception (err);
			else 
				ObjectMgr.trace ("function sendAnswerDiff must override!");
		}
		
		/// <summary>
		/// Slot 2 takes a msg.Int. Unlike the other requests here, its reply is decoded as tiLiInfo
		/// rather than RetCode.
		/// </summary>
		public void reqAddTiLi_async(msg.Int msg, int time_out=10)
		{
			__async(2, msg, this, time_out);
		}
		public delegate void reqAddTiLi_responseHandler(msg.tiLiInfo msg);
		public reqAddTiLi_responseHandler reqAddTiLi_response = null;
		void __reqAddTiLi_response(ByteArray buf)
		{
			msg.tiLiInfo resp = (msg.tiLiInfo)Protocol.parseFromArray ("tiLiInfo", buf);
			rpc.ObjectMgr.response(resp);
			if (reqAddTiLi_response != null)
				reqAddTiLi_response (resp);
			else 
				ObjectMgr.trace ("function reqAddTiLi must override!");
		}
		public delegate void reqAddTiLi_exceptionHandler(int error);
		public reqAddTiLi_exceptionHandler reqAddTiLi_exception = null;
		void __reqAddTiLi_exception(int err)
		{
			if (reqAddTiLi_exception != null)
				reqAddTiLi_exception (err);
			else 
				ObjectMgr.trace ("function reqAddTiLi must override!");
		}
		
		/// <summary>
		/// Slot 3 also takes a msg.Int and expects a RetCode reply.
		/// </summary>
		public void getFindDiffAward_async(msg.Int msg, int time_out=10)
		{
			__async(3, msg, this, time_out);
		}
		public delegate void getFindDiffAward_responseHandler(msg.RetCode msg);
		public getFindDiffAward_responseHandler getFindDiffAward_response = null;
		void __getFindDiffAward_response(ByteArray buf)
		{
			msg.RetCode resp = (msg.RetCode)Protocol.parseFromArray ("RetCode", buf);
			rpc.ObjectMgr.response(resp);
			if (getFindDiffAward_response != null)
				getFindDiffAward_response (resp);
			else 
				ObjectMgr.trace ("function getFindDiffAward must override!");
		}
		public delegate void getFindDiffAward_exceptionHandler(int error);
		public getFindDiffAward_exceptionHandler getFindDiffAward_exception = null;
		void __getFindDiffAward_exception(int err)
		{
			if (getFindDiffAward_exception != null)
				getFindDiffAward_exception (err);
			else 
				ObjectMgr.trace ("function getFindDiffAward must override!");
		}
		
	}
	
	// U2CFindDiff
	public class RPCU2CFindDiff : rpc.RpcObject
	{
		public RPCU2CFindDiff()
		{
			identity = __identity;
			netNumber = rpc.NetInfo.NET_NUMBER_toStruct (23, 1);
			// notifyClose (slot 0) and notifyOpen (slot 2) both decode findDiffInfo. Swapping
			// their indexes would swap which delegate receives each message, with no decoding
			// error.
			insert(0, new rpc.OperInfo(null, __notifyClose, null));
			insert(1, new rpc.OperInfo(null, __updateAwardInfo, null));
			insert(2, new rpc.OperInfo(null, __notifyOpen, null));
		}
		
		public const string __identity = "U2CFindDiff";
		
		public delegate void notifyCloseHandler(rpc.Context cont, msg.findDiffInfo msg);
		public notifyCloseHandler notifyClose = null;
		/// <summary>
		/// Returns 0 whether or not notifyClose is set; an unassigned delegate only produces a
		/// trace line.
		/// </summary>
		int __notifyClose(rpc.Context cont, ByteArray buf)
		{
			msg.findDiffInfo req = (msg.findDiffInfo)Protocol.parseFromArray ("findDiffInfo", buf);
			if (notifyClose != null)
				notifyClose (cont,req);
			else
				rpc.ObjectMgr.trace ("function notifyClose must override!");
			return 0;
		}
		
		public delegate void updateAwardInfoHandler(rpc.Context cont, msg.findDiffAward msg);
		public updateAwardInfoHandler updateAwardInfo = null;
		int __updateAwardInfo(rpc.Context cont, ByteArray buf)
		{
			// Decodes the "findDiffAward" message for slot 1 before passing it to updateAwardInfo.
			msg.findDiffAward req = (msg.findDiffAward)Protocol.parseFromArray ("findDiffAward", buf);
			if (updateAwardInfo != null)
				updateAwardInfo (cont,req);
			else
				rpc.ObjectMgr.trace ("function updateAwardInfo must override!");
			return 0;
		}
		
		public delegate void notifyOpenHandler(rpc.Context cont, msg.findDiffInfo msg);
		public notifyOpenHandler notifyOpen = null;
		/// <summary>
		/// Same shape as __notifyClose, but bound to slot 2 and the notifyOpen delegate.
		/// </summary>
		int __notifyOpen(rpc.Context cont, ByteArray buf)
		{
			msg.findDiffInfo req = (msg.findDiffInfo)Protocol.parseFromArray ("findDiffInfo", buf);
			if (notifyOpen != null)
				notifyOpen (cont,req);
			else
				rpc.ObjectMgr.trace ("function notifyOpen must override!");
			return 0;
		}
	}
}
