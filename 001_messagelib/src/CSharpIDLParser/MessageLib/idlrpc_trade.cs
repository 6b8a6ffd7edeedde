/*
 * Declares two trade request stubs: RPCC2TsTrade with six slots and RPCC2TrTrade with two. In
 * both, the constructor binds slot n to a private response handler and exception handler. The
 * public _async method for an operation passes n, its message and this to the inherited __async.
 * The private handlers later decode the reply, hand it to ObjectMgr.response, and forward it to a
 * public delegate field, tracing a message when that field is null. Callers should assign the
 * _response and _exception fields before sending, because a reply that finds them null is only
 * traced.
 */
using rpc;
using msg;

namespace idlrpc {
	public class RPCC2TsTrade : RpcObject {
		public const string __identity = "C2TsTrade";
		public delegate void getReferenceItem_responseHandler(TradeItemReference msg);
		public getReferenceItem_responseHandler getReferenceItem_response;
		public delegate void requestSupplyItem_responseHandler(RetCode msg);
		public requestSupplyItem_responseHandler requestSupplyItem_response;
		public delegate void getSupplyItemList_responseHandler(TradeItemIntroduceList msg);
		public getSupplyItemList_responseHandler getSupplyItemList_response;
		public delegate void searchItem_responseHandler(TradeItemIntroduceList msg);
		public searchItem_responseHandler searchItem_response;
		public delegate void fuzzySearchItem_responseHandler(TradeItemIntroduceList msg);
		public fuzzySearchItem_responseHandler fuzzySearchItem_response;
		public delegate void getTradeInfo_responseHandler(TradeLogList msg);
		public getTradeInfo_responseHandler getTradeInfo_response;
		/// <summary>
		/// Slots 0 to 5 must match the indices passed by the six _async methods below; the
		/// netNumber differs from RPCC2TrTrade's (1, 63) only in its second number.
		/// </summary>
		public RPCC2TsTrade() {
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct (1, 62);
			insert (0, new OperInfo (new ResponseHandler (__getReferenceItem_response), null, new ExceptionHandler (__getReferenceItem_exception)));
			insert (1, new OperInfo (new ResponseHandler (__requestSupplyItem_response), null, new ExceptionHandler (__requestSupplyItem_exception)));
			insert (2, new OperInfo (new ResponseHandler (__getSupplyItemList_response), null, new ExceptionHandler (__getSupplyItemList_exception)));
			insert (3, new OperInfo (new ResponseHandler (__searchItem_response), null, new ExceptionHandler (__searchItem_exception)));
			insert (4, new OperInfo (new ResponseHandler (__fuzzySearchItem_response), null, new ExceptionHandler (__fuzzySearchItem_exception)));
			insert (5, new OperInfo (new ResponseHandler (__getTradeInfo_response), null, new ExceptionHandler (__getTradeInfo_exception)));
		}
		
		/// <summary>
		/// time_out defaults to 10 in every _async method, and the value goes to __async unchanged.
		/// </summary>
		public void getReferenceItem_async(Double msg, int time_out = 10)
		{
			__async(0, msg, this, time_out);
		}
		
		public void requestSupplyItem_async(TradeRequestItem msg, int time_out = 10)
		{
			__async(1, msg, this, time_out);
		}
		
		/// <summary>
		/// Passes null as the message, so only the slot index and timeout identify this request;
		/// getTradeInfo_async does the same for slot 5.
		/// </summary>
		public void getSupplyItemList_async( int time_out = 10)
		{
			__async(2, null, this, time_out);
		}
		
		public void searchItem_async(TradeCondition msg, int time_out = 10)
		{
			__async(3, msg, this, time_out);
		}
		
		public void fuzzySearchItem_async(TradeConditionString msg, int time_out = 10)
		{
			__async(4, msg, this, time_out);
		}
		
		public void getTradeInfo_async( int time_out = 10)
		{
			__async(5, null, this, time_out);
		}
		
		private void __getReferenceItem_response(ByteArray buf) {
			// If the decoded object is not a TradeItemReference, the cast throws
			// InvalidCastException before ObjectMgr.response or the delegate runs.
			TradeItemReference _ret = (TradeItemReference)Protocol.parseFromArray ("TradeItemReference", buf);
			ObjectMgr.response (_ret);
			if (getReferenceItem_response != null) {
				getReferenceItem_response (_ret);
			}
			else{
				ObjectMgr.trace ("function getReferenceItem must override!");
			}
		}
		public delegate void getReferenceItem_exceptionHandler(int error);
		public getReferenceItem_exceptionHandler getReferenceItem_exception;
		private void __getReferenceItem_exception(int err) {
			if(getReferenceItem_exception!=null)
				getReferenceItem_exception (err);
			else
				ObjectMgr.trace ("function getReferenceItem must override!");
		}
		
		private void __requestSupplyItem_response(ByteArray buf) {
			RetCode _ret = (RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response (_ret);
			if (requestSupplyItem_response != null) {
				requestSupplyItem_response (_ret);
			}
			else{
				ObjectMgr.trace ("function requestSupplyItem must override!");
			}
		}
		public delegate void requestSupplyItem_exceptionHandler(int error);
		public requestSupplyItem_exceptionHandler requestSupplyItem_exception;
		private void __requestSupplyItem_exception(int err) {
			if(requestSupplyItem_exception!=null)
				requestSupplyItem_exception (err);
			else
				ObjectMgr.trace ("function requestSupplyItem must override!");
		}
		
		private void __getSupplyItemList_response(ByteArray buf) {
			// getSupplyItemList, searchItem and fuzzySearchItem all decode TradeItemIntroduceList,
			// so one method with that parameter can be assigned to any of their three delegate
			// fields.
			TradeItemIntroduceList _ret = (TradeItemIntroduceList)Protocol.parseFromArray ("TradeItemIntroduceList", buf);
			ObjectMgr.response (_ret);
			if (getSupplyItemList_response != null) {
				getSupplyItemList_response (_ret);
			}
			else{
				ObjectMgr.trace ("function getSupplyItemList must override!");
			}
		}
		public delegate void getSupplyItemList_exceptionHandler(int error);
		public getSupplyItemList_exceptionHandler getSupplyItemList_exception;
		/// <summary>
		/// The int is passed on as is; nothing here checks or maps its value.
		/// </summary>
		private void __getSupplyItemList_exception(int err) {
			if(getSupplyItemList_exception!=null)
				getSupplyItemList_exception (err);
			else
				ObjectMgr.trace ("function getSupplyItemList must override!");
		}
		
		private void __searchItem_response(ByteArray buf) {
			TradeItemIntroduceList _ret = (TradeItemIntroduceList)Protocol.parseFromArray ("TradeItemIntroduceList", buf);
			ObjectMgr.response (_ret);
			if (searchItem_response != null) {
				searchItem_response (_ret);
			}
			else{
				ObjectMgr.trace ("function searchItem must override!");
			}
		}
		public delegate void searchItem_exceptionHandler(int error);
		public searchItem_exceptionHandler searchItem_exception;
		private void __searchItem_exception(int err) {
			if(searchItem_exception!=null)
				searchItem_exception (err);
			else
				ObjectMgr.trace ("function searchItem must override!");
		}
		
		/// <summary>
		/// The reply type matches searchItem's even though the request types differ
		/// (TradeConditionString here, TradeCondition there).
		/// </summary>
		private void __fuzzySearchItem_response(ByteArray buf) {
			TradeItemIntroduceList _ret = (TradeItemIntroduceList)Protocol.parseFromArray ("TradeItemIntroduceList", buf);
			ObjectMgr.response (_ret);
			if (fuzzySearchItem_response != null) {
				fuzzySearchItem_response (_ret);
			}
			else{
				ObjectMgr.trace ("function fuzzySearchItem must override!");
			}
		}
		public delegate void fuzzySearchItem_exceptionHandler(int error);
		public fuzzySearchItem_exceptionHandler fuzzySearchItem_exception;
		private void __fuzzySearchItem_exception(int err) {
			if(fuzzySearchItem_exception!=null)
				fuzzySearchItem_exception (err);
			else
				ObjectMgr.trace ("function fuzzySearchItem must override!");
		}
		
		private void __getTradeInfo_response(ByteArray buf) {
			// The only reply in this class decoded as TradeLogList; its request,
			// getTradeInfo_async, sends no message.
			TradeLogList _ret = (TradeLogList)Protocol.parseFromArray ("TradeLogList", buf);
			ObjectMgr.response (_ret);
			if (getTradeInfo_response != null) {
				getTradeInfo_response (_ret);
			}
			else{
				ObjectMgr.trace ("function getTradeInfo must override!");
			}
		}
		public delegate void getTradeInfo_exceptionHandler(int error);
		public getTradeInfo_exceptionHandler getTradeInfo_exception;
		private void __getTradeInfo_exception(int err) {
			if(getTradeInfo_exception!=null)
				getTradeInfo_exception (err);
			else
				ObjectMgr.trace ("function getTradeInfo must override!");
		}
	}
	
	/// <summary>
	/// Both operations take a TradeRequestItem, the same message type requestSupplyItem uses in
	/// RPCC2TsTrade, but they go through this separate object with its own netNumber.
	/// </summary>
	public class RPCC2TrTrade : RpcObject {
		public const string __identity = "C2TrTrade";
		public delegate void withdrawItem_responseHandler(RetCode msg);
		public withdrawItem_responseHandler withdrawItem_response;
		public delegate void buyItem_responseHandler(RetCode msg);
		public buyItem_responseHandler buyItem_response;
		public RPCC2TrTrade() {
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct (1, 63);
			// Slot numbers start again at 0 because each RpcObject keeps its own index table; slot
			// 0 here is unrelated to slot 0 in RPCC2TsTrade.
			insert (0, new OperInfo (new ResponseHandler (__withdrawItem_response), null, new ExceptionHandler (__withdrawItem_exception)));
			insert (1, new OperInfo (new ResponseHandler (__buyItem_response), null, new ExceptionHandler (__buyItem_exception)));
		}
		
		public void withdrawItem_async(TradeRequestItem msg, int time_out = 10)
		{
			__async(0, msg, this, time_out);
		}
		
		public void buyItem_async(TradeRequestItem msg, int time_out = 10)
		{
			__async(1, msg, this, time_out);
		}
		
		/// <summary>
		/// withdrawItem and buyItem both reply with RetCode, so one handler shared by both
		/// delegates can't tell from its argument which operation answered.
		/// </summary>
		private void __withdrawItem_response(ByteArray buf) {
			RetCode _ret = (RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response (_ret);
			if (withdrawItem_response != null) {
				withdrawItem_response (_ret);
			}
			else{
				ObjectMgr.trace ("function withdrawItem must override!");
			}
		}
		public delegate void withdrawItem_exceptionHandler(int error);
		public withdrawItem_exceptionHandler withdrawItem_exception;
		private void __withdrawItem_exception(int err) {
			if(withdrawItem_exception!=null)
				withdrawItem_exception (err);
			else
				ObjectMgr.trace ("function withdrawItem must override!");
		}
		
		private void __buyItem_response(ByteArray buf) {
			RetCode _ret = (RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response (_ret);
			if (buyItem_response != null) {
				buyItem_response (_ret);
			}
			else{
				ObjectMgr.trace ("function buyItem must override!");
			}
		}
		public delegate void buyItem_exceptionHandler(int error);
		public buyItem_exceptionHandler buyItem_exception;
		/// <summary>
		/// Error path for buyItem; as with every exception handler here, an unset delegate only
		/// causes a trace.
		/// </summary>
		private void __buyItem_exception(int err) {
			if(buyItem_exception!=null)
				buyItem_exception (err);
			else
				ObjectMgr.trace ("function buyItem must override!");
		}
	}
}
