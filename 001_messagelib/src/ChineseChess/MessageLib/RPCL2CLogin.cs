/*
 * Receiving side rather than caller: slot 0 holds only the remote handler __exit, which __dispatch
 * runs when an incoming call names that operation, passing the call context and a parsed RetCode
 * to the exit delegate.
 */
namespace idlrpc
{
    public class RPCL2CLogin : rpc.RpcObject
    {
        public const string __identity = "L2CLogin";

        public RPCL2CLogin()
        {
            identity = __identity;
            netNumber = rpc.NetInfo.NET_NUMBER_toStruct(127, 1);

            insert(0, new rpc.OperInfo(null,
                new rpc.RemoteHandler(__exit)
                , null
                ));
        }

        public delegate void exitHandler(rpc.Context cont, msg.RetCode msg);

        public exitHandler exit;

        private int __exit(rpc.Context cont, rpc.ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            if (exit != null)
            {
                exit(cont, msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function exit must override!");
            }
            // Returns 0 to __dispatch whether or not a delegate handled the message.
            return 0;
        }

    }
}
