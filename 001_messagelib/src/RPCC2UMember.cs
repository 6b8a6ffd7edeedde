/*
 * Client-side stub for two operations, numbered 0 and 1. getMemberInfo follows the usual pattern:
 * its reply is decoded, passed to ObjectMgr.response, and then passed to getMemberInfo_response,
 * and its errors go to getMemberInfo_exception. rocordShowWindow only sends a request; its slot
 * holds no callbacks, so nothing in this class reacts to its outcome.
 */
namespace idlrpc
{
    using rpc;

    public class RPCC2UMember : RpcObject
    {
        public const string __identity = "C2UMember";

        public RPCC2UMember()
        {
            this.identity = RPCC2UMember.__identity;
            this.netNumber = NetInfo.NET_NUMBER_toStruct(1,23);
            insert(0, new OperInfo(__getMemberInfo_response, null, __getMemberInfo_exception));
            // All three callbacks are null, so for operation 1 no reply or error reaches code in
            // this class.
            insert(1, new OperInfo(null, null, null));
        }

        public void getMemberInfo_async( int time_out = 10 )
        {
            __async(0, null, this, time_out); 
        }

        public void rocordShowWindow_async( int time_out = 10 )
        {
            // Passes null instead of this as the third argument, unlike getMemberInfo_async, and
            // sends no body.
            __async(1, null, null, time_out); 
        }
        // function: getMemberInfo
        public delegate void getMemberInfo_responseHandler(msg.RechMemberList msg);
        public getMemberInfo_responseHandler getMemberInfo_response;
        void __getMemberInfo_response(ByteArray buf)
        {
            msg.RechMemberList ret = (msg.RechMemberList)Protocol.parseFromArray("RechMemberList", buf);
            // Called whether or not getMemberInfo_response is set.
            ObjectMgr.response(ret);
            if(getMemberInfo_response != null)
            {
                getMemberInfo_response(ret);
            }
            else
            {
                ObjectMgr.trace("function getMemberInfo must override!");
            }
        }
        // delegate: getMemberInfo_exceptionHandler
        public delegate void getMemberInfo_exceptionHandler(int error);
        public getMemberInfo_exceptionHandler getMemberInfo_exception;
        void __getMemberInfo_exception(int err)
        {
            if(getMemberInfo_exception != null)
            {
                getMemberInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getMemberInfo must override!");
            }
        }
    } // class RPCC2UMember
} // namespace idlrpc
