/*
 * Receiver for three feedback messages pushed to this side. The constructor registers a
 * RemoteHandler for each index. Each handler parses the bytes into its message type and passes the
 * message, together with the call's Context, to the public delegate of the same name. Unlike the
 * C2U proxies, this class has no send method, no ObjectMgr.response call and no exception slot.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCU2CFeedBack : RpcObject
{
    public const string __identity = "U2CFeedBack";
    public delegate void updateFeedBackReplyHandler( Context cont, FeedBackReply msg);
    public updateFeedBackReplyHandler updateFeedBackReply;
    public delegate void updateFeedBackCountHandler( Context cont, Int msg);
    public updateFeedBackCountHandler updateFeedBackCount;
    public delegate void delReplyHandler( Context cont, Int msg);
    /// <summary>
    /// Has the same name as the delReply request in RPCC2UFeedBack, but this is a separate delegate
    /// field that takes a Context parameter.
    /// </summary>
    public delReplyHandler delReply;

    public RPCU2CFeedBack() {
        identity    = __identity;
        netNumber   = NetInfo.NET_NUMBER_toStruct(23,1);
        // Only the middle RemoteHandler slot is filled; the response and exception slots stay
        // null.
        insert(0,    new OperInfo(null, new RemoteHandler(__updateFeedBackReply), null));
        insert(1,    new OperInfo(null, new RemoteHandler(__updateFeedBackCount), null));
        insert(2,    new OperInfo(null, new RemoteHandler(__delReply), null));
    }
    private int __updateFeedBackReply( Context cont, ByteArray buf ) {
        FeedBackReply msg = (FeedBackReply)Protocol.parseFromArray("FeedBackReply", buf);
        if (updateFeedBackReply != null){
            updateFeedBackReply(cont, msg);
        }else{
           ObjectMgr.trace("function updateFeedBackReply must override!");
        }
        // Returns 0 whether or not a handler was assigned, so a missing handler shows up only in
        // the trace.
        return 0;
    }
    private int __updateFeedBackCount( Context cont, ByteArray buf ) {
        // updateFeedBackCount and delReply both carry an Int and differ only by index, 1 versus 2.
        Int msg = (Int)Protocol.parseFromArray("Int", buf);
        if (updateFeedBackCount != null){
            updateFeedBackCount(cont, msg);
        }else{
           ObjectMgr.trace("function updateFeedBackCount must override!");
        }
        return 0;
    }
    private int __delReply( Context cont, ByteArray buf ) {
        Int msg = (Int)Protocol.parseFromArray("Int", buf);
        if (delReply != null){
            delReply(cont, msg);
        }else{
           ObjectMgr.trace("function delReply must override!");
        }
        return 0;
    }
};
}//namespace idlrpc
