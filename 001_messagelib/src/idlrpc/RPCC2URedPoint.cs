/*
 * Client-side proxy with a single operation. getRadPoint_async sends an empty request at index 0.
 * The reply is parsed into a RedPointInfo and passed to ObjectMgr.response, then handed to
 * getRadPoint_response, or only traced when that delegate is unset.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCC2URedPoint : RpcObject
{
    public const string __identity = "C2URedPoint";
    public delegate void getRadPoint_responseHandler( RedPointInfo msg);
    public getRadPoint_responseHandler getRadPoint_response;
    public delegate void getRadPoint_exceptionHandler( int error);
    public getRadPoint_exceptionHandler getRadPoint_exception;

    public RPCC2URedPoint() {
        identity    = __identity;
        netNumber   = NetInfo.NET_NUMBER_toStruct(1,23);
        // Index 0 is the only operation and matches the 0 passed by getRadPoint_async.
        insert(0,    new OperInfo(new ResponseHandler(__getRadPoint_response), null, new ExceptionHandler(__getRadPoint_exception)));
    }
    public void getRadPoint_async(int time_out = 10) {
        __async(0, null, this, time_out);
    }
    private void __getRadPoint_response( ByteArray buf ) {
		RedPointInfo msg = (RedPointInfo)Protocol.parseFromArray("RedPointInfo", buf);
		ObjectMgr.response(msg);
		if (getRadPoint_response != null){
        	getRadPoint_response(msg);
        	return;
		}
        ObjectMgr.trace("function getRadPoint must override!");
    }
    /// <summary>
    /// Error codes go to getRadPoint_exception unchanged; with no handler set, the error is only
    /// traced.
    /// </summary>
    private void __getRadPoint_exception( int err ) {
		if (getRadPoint_exception != null){
        	getRadPoint_exception(err);
        	return;
		}
        ObjectMgr.trace("function getRadPoint must override!");
    }
};
}//namespace idlrpc
