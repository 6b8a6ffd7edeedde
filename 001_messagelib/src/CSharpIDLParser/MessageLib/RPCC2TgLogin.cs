/*
 * Client stub for the C2TgLogin operations: the constructor registers operation slots 0 and 1, and
 * each _async method sends through the inherited __async with its slot index. A reply to slot 1
 * comes back through __verifyLogin_response or __verifyLogin_exception.
 */
using rpc;
using msg;

namespace idlrpc {
	public class RPCC2TgLogin : RpcObject {
		public const string __identity = "C2TgLogin";
		public delegate void verifyLogin_responseHandler(RetCode msg);
		public verifyLogin_responseHandler verifyLogin_response;
		public RPCC2TgLogin() {
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct (1, 61);
			// Slot 0 has no handlers, so pulse_async gets no reply or error callback; it also
			// passes null instead of this to __async.
			insert (0, new OperInfo (null, null, null));
			insert (1, new OperInfo (new ResponseHandler (__verifyLogin_response), null, new ExceptionHandler (__verifyLogin_exception)));
		}
		
		public void pulse_async( int time_out = 10)
		{
			__async(0, null, null, time_out);
		}
		
		public void verifyLogin_async(RequestTradeLogin msg, int time_out = 10)
		{
			__async(1, msg, this, time_out);
		}
		
		private void __verifyLogin_response(ByteArray buf) {
			RetCode _ret = (RetCode)Protocol.parseFromArray ("RetCode", buf);
			ObjectMgr.response (_ret);
			if (verifyLogin_response != null) {
				verifyLogin_response (_ret);
			}
			else{
				ObjectMgr.trace ("function verifyLogin must override!");
			}
		}
		public delegate void verifyLogin_exceptionHandler(int error);
		public verifyLogin_exceptionHandler verifyLogin_exception;
		private void __verifyLogin_exception(int err) {
			if(verifyLogin_exception!=null)
				verifyLogin_exception (err);
			else
				ObjectMgr.trace ("function verifyLogin must override!");
		}
	}
}
