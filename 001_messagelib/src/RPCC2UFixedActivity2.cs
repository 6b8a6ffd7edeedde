/*
 * Sends one asynchronous call, getKaiFuJNHAward_async, under operation index 0. The reply or error
 * for that index is routed through the private methods registered in the constructor to the public
 * getKaiFuJNHAward_response or getKaiFuJNHAward_exception delegates. Callers should assign these
 * delegates before a reply can arrive; an unassigned one only writes a trace line.
 */
using System;
using rpc;

namespace idlrpc
{
	public class RPCC2UFixedActivity2 : RpcObject {
		public const String __identity = "C2UFixedActivity2";
		public delegate void getKaiFuJNHAward_responseHandler(msg.RetCode msg);
		public getKaiFuJNHAward_responseHandler getKaiFuJNHAward_response;
		public delegate void getKaiFuJNHAward_exceptionHandler(int error);
		public getKaiFuJNHAward_exceptionHandler getKaiFuJNHAward_exception;




		public RPCC2UFixedActivity2(){
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
			// Index 0 must match the 0 passed to __async below. The first OperInfo slot takes the
			// response handler and the third takes the exception handler.
			insert(0, new OperInfo(__getKaiFuJNHAward_response, null, __getKaiFuJNHAward_exception));
		}

		// call to server

		public void getKaiFuJNHAward_async(msg.getJnhAward msg, int time_out = 10) {
			__async(0, msg, this, time_out);
		}

		// return from server

		private void __getKaiFuJNHAward_response(ByteArray buf){
			msg.RetCode msg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
			ObjectMgr.response(msg);
			if (getKaiFuJNHAward_response != null) {
				getKaiFuJNHAward_response(msg);				
			} else {
				ObjectMgr.trace("function getKaiFuJNHAward must override!");
			}
		}
		
		private void __getKaiFuJNHAward_exception(int err){
			if (getKaiFuJNHAward_exception != null) {
				getKaiFuJNHAward_exception(err);				
			} else {
				ObjectMgr.trace("function getKaiFuJNHAward must override!");
			}
		}




	}
}
