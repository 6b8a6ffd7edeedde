/*
 * Receiver for a single pushed flag update: index 0 is bound to __updateFlag, which parses a Flag
 * and passes it with its Context to updateFlag, or only traces when that delegate is null.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCU2CFlag : RpcObject
{
    public const string __identity = "U2CFlag";
    public delegate void updateFlagHandler( Context cont, Flag msg);
    public updateFlagHandler updateFlag;

    public RPCU2CFlag() {
        identity    = __identity;
        netNumber   = NetInfo.NET_NUMBER_toStruct(23,1);
        insert(0,    new OperInfo(null, new RemoteHandler(__updateFlag), null));
    }
    private int __updateFlag( Context cont, ByteArray buf ) {
        Flag msg = (Flag)Protocol.parseFromArray("Flag", buf);
        if (updateFlag != null){
            updateFlag(cont, msg);
        }else{
           ObjectMgr.trace("function updateFlag must override!");
        }
        // Always returns 0, with or without a handler.
        return 0;
    }
};
}//namespace idlrpc
