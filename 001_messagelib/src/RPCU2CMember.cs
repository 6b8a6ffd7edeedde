/*
 * Receives pushed RechMemberList messages under operation 0. Each message is decoded and passed
 * with its Context to the public updateMemberInfo delegate, or traced if that delegate is unset.
 */
namespace idlrpc
{
    using rpc;

    public class RPCU2CMember : RpcObject
    {
        public const string __identity = "U2CMember";

        public RPCU2CMember()
        {
            this.identity = RPCU2CMember.__identity;
            this.netNumber = NetInfo.NET_NUMBER_toStruct(23,1);
            insert(0, new OperInfo(null, __updateMemberInfo, null));
        }

        // function: updateMemberInfo
        public delegate void updateMemberInfoHandler(Context cont, msg.RechMemberList msg);
        public updateMemberInfoHandler updateMemberInfo;
        int __updateMemberInfo(Context cont, ByteArray buf)
        {
            // Unlike the reply path in RPCC2UMember, this path never calls ObjectMgr.response;
            // only the delegate sees the message.
            msg.RechMemberList request = (msg.RechMemberList)Protocol.parseFromArray("RechMemberList", buf);
            if(updateMemberInfo != null)
            {
                updateMemberInfo(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updateMemberInfo must override!");
            }
            // Returns 0 on both paths, handled or only traced.
            return 0;
        }
    } // class RPCU2CMember
} // namespace idlrpc
