/*
 * Receives pushed YuanShenInfo messages under operation 0. Each message is decoded and passed with
 * its Context to the public updateYuanShen delegate, or traced if that delegate is unset.
 */
namespace idlrpc
{
    using rpc;

    public class RPCU2CYuanShen : RpcObject
    {
        public const string __identity = "U2CYuanShen";

        public RPCU2CYuanShen()
        {
            this.identity = RPCU2CYuanShen.__identity;
            this.netNumber = NetInfo.NET_NUMBER_toStruct(23,1);
            insert(0, new OperInfo(null, __updateYuanShen, null));
        }

        // function: updateYuanShen
        public delegate void updateYuanShenHandler(Context cont, msg.YuanShenInfo msg);
        public updateYuanShenHandler updateYuanShen;
        int __updateYuanShen(Context cont, ByteArray buf)
        {
            msg.YuanShenInfo request = (msg.YuanShenInfo)Protocol.parseFromArray("YuanShenInfo", buf);
            if(updateYuanShen != null)
            {
                updateYuanShen(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updateYuanShen must override!");
            }
            // Returns 0 on both paths, so the result does not show whether a handler ran.
            return 0;
        }
    } // class RPCU2CYuanShen
} // namespace idlrpc
