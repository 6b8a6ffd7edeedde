/*
 * Client-side proxy for three flag operations, following the same pattern as the other C2U
 * classes. getAllFlag_async, getFlag_async and setFlag_async send through __async at indices 0, 1
 * and 2, and the constructor binds those indices to private handlers. Each reply is parsed into a
 * FlagList, Flag or RetCode and passed to ObjectMgr.response. It is then forwarded to the assigned
 * public delegate, or only traced if none is set.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCC2UFlag : RpcObject
{
    public const string __identity = "C2UFlag";
    public delegate void getAllFlag_responseHandler( FlagList msg);
    public getAllFlag_responseHandler getAllFlag_response;
    public delegate void getFlag_responseHandler( Flag msg);
    public getFlag_responseHandler getFlag_response;
    public delegate void setFlag_responseHandler( RetCode msg);
    public setFlag_responseHandler setFlag_response;
    public delegate void getAllFlag_exceptionHandler( int error);
    public getAllFlag_exceptionHandler getAllFlag_exception;
    public delegate void getFlag_exceptionHandler( int error);
    public getFlag_exceptionHandler getFlag_exception;
    public delegate void setFlag_exceptionHandler( int error);
    public setFlag_exceptionHandler setFlag_exception;

    public RPCC2UFlag() {
        identity    = __identity;
        netNumber   = NetInfo.NET_NUMBER_toStruct(1,23);
        // Each index must stay equal to the number the matching _async method passes to __async.
        insert(0,    new OperInfo(new ResponseHandler(__getAllFlag_response), null, new ExceptionHandler(__getAllFlag_exception)));
        insert(1,    new OperInfo(new ResponseHandler(__getFlag_response), null, new ExceptionHandler(__getFlag_exception)));
        insert(2,    new OperInfo(new ResponseHandler(__setFlag_response), null, new ExceptionHandler(__setFlag_exception)));
    }
    public void getAllFlag_async(int time_out = 10) {
        __async(0, null, this, time_out);
    }
    /// <summary>
    /// Sends an Int request and receives a single Flag, whereas getAllFlag sends nothing and
    /// receives a FlagList.
    /// </summary>
    public void getFlag_async(Int msg, int time_out = 10) {
        __async(1, msg, this, time_out);
    }
    /// <summary>
    /// The Flag type is the request here and also the reply of getFlag; the reply to a set is only
    /// a RetCode.
    /// </summary>
    public void setFlag_async(Flag msg, int time_out = 10) {
        __async(2, msg, this, time_out);
    }
    private void __getAllFlag_response( ByteArray buf ) {
		FlagList msg = (FlagList)Protocol.parseFromArray("FlagList", buf);
		// Runs before the handler check, so it happens whether or not getAllFlag_response is
		// assigned.
		ObjectMgr.response(msg);
		if (getAllFlag_response != null){
        	getAllFlag_response(msg);
        	return;
		}
        ObjectMgr.trace("function getAllFlag must override!");
    }
    /// <summary>
    /// Forwards only the integer error code; no bytes are parsed on this path.
    /// </summary>
    private void __getAllFlag_exception( int err ) {
		if (getAllFlag_exception != null){
        	getAllFlag_exception(err);
        	return;
		}
        ObjectMgr.trace("function getAllFlag must override!");
    }
    private void __getFlag_response( ByteArray buf ) {
		Flag msg = (Flag)Protocol.parseFromArray("Flag", buf);
		ObjectMgr.response(msg);
		if (getFlag_response != null){
        	getFlag_response(msg);
        	return;
		}
        ObjectMgr.trace("function getFlag must override!");
    }
    private void __getFlag_exception( int err ) {
		if (getFlag_exception != null){
        	getFlag_exception(err);
        	return;
		}
        ObjectMgr.trace("function getFlag must override!");
    }
    private void __setFlag_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (setFlag_response != null){
        	setFlag_response(msg);
        	return;
		}
        // With no setFlag_response handler, the parsed RetCode goes only to ObjectMgr.response and
        // this trace.
        ObjectMgr.trace("function setFlag must override!");
    }
    private void __setFlag_exception( int err ) {
		if (setFlag_exception != null){
        	setFlag_exception(err);
        	return;
		}
        ObjectMgr.trace("function setFlag must override!");
    }
};
}//namespace idlrpc
