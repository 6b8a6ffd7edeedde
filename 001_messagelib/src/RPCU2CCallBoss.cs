/*
 * Receives pushed CallBossInfo messages. The constructor puts __updateCallBossInfo in the middle
 * slot of operation 0. That method decodes the bytes and passes them, together with the Context,
 * to the public updateCallBossInfo delegate.
 */
namespace idlrpc
{
    using rpc;

    public class RPCU2CCallBoss : RpcObject
    {
        public const string __identity = "U2CCallBoss";

        public RPCU2CCallBoss()
        {
            this.identity = RPCU2CCallBoss.__identity;
            this.netNumber = NetInfo.NET_NUMBER_toStruct(23,1);
            insert(0, new OperInfo(null, __updateCallBossInfo, null));
        }

        // function: updateCallBossInfo
        public delegate void updateCallBossInfoHandler(Context cont, msg.CallBossInfo msg);
        public updateCallBossInfoHandler updateCallBossInfo;
        int __updateCallBossInfo(Context cont, ByteArray buf)
        {
            msg.CallBossInfo request = (msg.CallBossInfo)Protocol.parseFromArray("CallBossInfo", buf);
            if(updateCallBossInfo != null)
            {
                updateCallBossInfo(cont, request);
            }
            else
            {
                ObjectMgr.trace("function updateCallBossInfo must override!");
            }
            // Returns 0 whether or not a handler ran, so the result does not show whether the
            // message was handled.
            return 0;
        }
    } // class RPCU2CCallBoss
} // namespace idlrpc
