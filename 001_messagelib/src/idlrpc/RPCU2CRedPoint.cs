/*
 * Receiver for one pushed message: index 0 parses a RedPointEquipList and forwards it with its
 * Context to updateRPEquip, or only traces when no handler is assigned; the call returns 0 either
 * way.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCU2CRedPoint : RpcObject
{
    public const string __identity = "U2CRedPoint";
    public delegate void updateRPEquipHandler( Context cont, RedPointEquipList msg);
    public updateRPEquipHandler updateRPEquip;

    public RPCU2CRedPoint() {
        identity    = __identity;
        netNumber   = NetInfo.NET_NUMBER_toStruct(23,1);
        // Remote-only registration: the response and exception slots are null.
        insert(0,    new OperInfo(null, new RemoteHandler(__updateRPEquip), null));
    }
    private int __updateRPEquip( Context cont, ByteArray buf ) {
        RedPointEquipList msg = (RedPointEquipList)Protocol.parseFromArray("RedPointEquipList", buf);
        if (updateRPEquip != null){
            updateRPEquip(cont, msg);
        }else{
           ObjectMgr.trace("function updateRPEquip must override!");
        }
        return 0;
    }
};
}//namespace idlrpc
