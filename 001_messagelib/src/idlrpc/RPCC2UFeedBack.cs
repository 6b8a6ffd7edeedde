/*
 * Client-side proxy for four feedback operations. The public _async methods send a request through
 * __async under a fixed operation index, and the constructor maps each index to a private reply
 * parser and a private error forwarder. When a reply arrives, the matching private method parses
 * the bytes into a typed message and hands it to ObjectMgr.response. It then calls whichever
 * public delegate the caller assigned. A reply whose _response or _exception delegate is still
 * null is only traced.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCC2UFeedBack : RpcObject
{
    /// <summary>
    /// Because this is a constant it can be read without an instance; the constructor copies it
    /// into the inherited identity field.
    /// </summary>
    public const string __identity = "C2UFeedBack";
    public delegate void reqFeedBackBoardInfo_responseHandler( FeedBackBoard msg);
    /// <summary>
    /// These are plain public delegate fields: assigning with = replaces any earlier handler, while
    /// += chains several, and each one is called with the parsed board.
    /// </summary>
    public reqFeedBackBoardInfo_responseHandler reqFeedBackBoardInfo_response;
    public delegate void sendFeedBack_responseHandler( RetCode msg);
    public sendFeedBack_responseHandler sendFeedBack_response;
    public delegate void delReply_responseHandler( RetCode msg);
    public delReply_responseHandler delReply_response;
    public delegate void readReply_responseHandler( RetCode msg);
    public readReply_responseHandler readReply_response;
    public delegate void reqFeedBackBoardInfo_exceptionHandler( int error);
    /// <summary>
    /// Receives only the integer error code; nothing is parsed on the exception path.
    /// </summary>
    public reqFeedBackBoardInfo_exceptionHandler reqFeedBackBoardInfo_exception;
    public delegate void sendFeedBack_exceptionHandler( int error);
    public sendFeedBack_exceptionHandler sendFeedBack_exception;
    public delegate void delReply_exceptionHandler( int error);
    public delReply_exceptionHandler delReply_exception;
    public delegate void readReply_exceptionHandler( int error);
    public readReply_exceptionHandler readReply_exception;

    public RPCC2UFeedBack() {
        identity    = __identity;
        // Every C2U class here passes the pair (1,23), and every U2C class passes the reversed
        // pair (23,1).
        netNumber   = NetInfo.NET_NUMBER_toStruct(1,23);
        // Index 0 here is the same number reqFeedBackBoardInfo_async passes to __async; keep the
        // two in step when adding or renumbering operations. The middle slot is null, the reverse
        // of the U2C classes, which fill only that slot.
        insert(0,    new OperInfo(new ResponseHandler(__reqFeedBackBoardInfo_response), null, new ExceptionHandler(__reqFeedBackBoardInfo_exception)));
        insert(1,    new OperInfo(new ResponseHandler(__sendFeedBack_response), null, new ExceptionHandler(__sendFeedBack_exception)));
        insert(2,    new OperInfo(new ResponseHandler(__delReply_response), null, new ExceptionHandler(__delReply_exception)));
        insert(3,    new OperInfo(new ResponseHandler(__readReply_response), null, new ExceptionHandler(__readReply_exception)));
    }
    /// <summary>
    /// Passes null as the request message, so this operation sends no body; time_out defaults to
    /// 10.
    /// </summary>
    public void reqFeedBackBoardInfo_async(int time_out = 10) {
        __async(0, null, this, time_out);
    }
    public void sendFeedBack_async(FeedBack msg, int time_out = 10) {
        __async(1, msg, this, time_out);
    }
    /// <summary>
    /// delReply and readReply both send an Int and get a RetCode back; they differ only in
    /// operation index, 2 versus 3.
    /// </summary>
    public void delReply_async(Int msg, int time_out = 10) {
        __async(2, msg, this, time_out);
    }
    public void readReply_async(Int msg, int time_out = 10) {
        __async(3, msg, this, time_out);
    }
    private void __reqFeedBackBoardInfo_response( ByteArray buf ) {
		// The type name string must match the cast type; if parseFromArray returned an object of
		// another type the cast would throw InvalidCastException, and a null result would reach
		// the delegate as null.
		FeedBackBoard msg = (FeedBackBoard)Protocol.parseFromArray("FeedBackBoard", buf);
		// Called before the null check, so ObjectMgr.response sees the reply even when no handler
		// is assigned.
		ObjectMgr.response(msg);
		if (reqFeedBackBoardInfo_response != null){
        	reqFeedBackBoardInfo_response(msg);
        	return;
		}
        // Reached only when reqFeedBackBoardInfo_response is unset; the parsed board is not passed
        // on anywhere else here.
        ObjectMgr.trace("function reqFeedBackBoardInfo must override!");
    }
    private void __reqFeedBackBoardInfo_exception( int err ) {
		if (reqFeedBackBoardInfo_exception != null){
        	reqFeedBackBoardInfo_exception(err);
        	return;
		}
        // The exception fallback uses the same trace text as the response fallback, so the log
        // alone does not show which path fired.
        ObjectMgr.trace("function reqFeedBackBoardInfo must override!");
    }
    private void __sendFeedBack_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (sendFeedBack_response != null){
        	sendFeedBack_response(msg);
        	return;
		}
        ObjectMgr.trace("function sendFeedBack must override!");
    }
    private void __sendFeedBack_exception( int err ) {
		if (sendFeedBack_exception != null){
        	sendFeedBack_exception(err);
        	return;
		}
        ObjectMgr.trace("function sendFeedBack must override!");
    }
    private void __delReply_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (delReply_response != null){
        	delReply_response(msg);
        	return;
		}
        ObjectMgr.trace("function delReply must override!");
    }
    private void __delReply_exception( int err ) {
		if (delReply_exception != null){
        	delReply_exception(err);
        	return;
		}
        ObjectMgr.trace("function delReply must override!");
    }
    private void __readReply_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (readReply_response != null){
        	readReply_response(msg);
        	return;
		}
        ObjectMgr.trace("function readReply must override!");
    }
    private void __readReply_exception( int err ) {
		if (readReply_exception != null){
        	readReply_exception(err);
        	return;
		}
        ObjectMgr.trace("function readReply must override!");
    }
};
}//namespace idlrpc
