/*
 * Receiver for incoming U2CShenbing calls. Three remote handlers, under operation numbers 0 to 2,
 * each parse a msg.shenbing and forward it with the Context to their own delegate field. Each
 * handler traces when its field is null and returns 0 in every case.
 */
namespace idlrpc
{
using rpc;

///////////////////////////////////////////////////////////////////////////////////
// 玩家接收服务器响应
// ***不可修改***
///////////////////////////////////////////////////////////////////////////////////
public class RPCU2CShenbing : RpcObject
{
    /// <summary>
    /// updateHpSB, updateAttackSB and updateCritSB all take msg.shenbing, so only the registered
    /// slot separates them.
    /// </summary>
    public delegate void updateHpSBHandler(Context cont, msg.shenbing msg);

    public delegate void updateAttackSBHandler(Context cont, msg.shenbing msg);

    public delegate void updateCritSBHandler(Context cont, msg.shenbing msg);

    public const string __identity = "U2CShenbing";
    public updateHpSBHandler updateHpSB;
    public updateAttackSBHandler updateAttackSB;
    public updateCritSBHandler updateCritSB;

    public RPCU2CShenbing() 
    { 
        identity = __identity;
        // The number pair is reversed relative to the C2U stubs.
        netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
        // Only the remote-handler OperInfo slot is set.
        insert(0, new OperInfo(null, new RemoteHandler(__updateHpSB), null));
        insert(1, new OperInfo(null, new RemoteHandler(__updateAttackSB), null));
        insert(2, new OperInfo(null, new RemoteHandler(__updateCritSB), null));
    }

    // //生命注入物品更新
    private int __updateHpSB(Context cont, ByteArray buf)
    {
        msg.shenbing usermsg = (msg.shenbing)Protocol.parseFromArray("shenbing", buf);
        if (updateHpSB != null)
            updateHpSB(cont, usermsg);
        else
            ObjectMgr.trace("function updateHpSB must override!");

        return 0;
    }

    // //攻击注入物品更新
    private int __updateAttackSB(Context cont, ByteArray buf)
    {
        // This parse is identical to the one in __updateHpSB; only the delegate invoked differs.
        msg.shenbing usermsg = (msg.shenbing)Protocol.parseFromArray("shenbing", buf);
        if (updateAttackSB != null)
            updateAttackSB(cont, usermsg);
        else
            ObjectMgr.trace("function updateAttackSB must override!");

        return 0;
    }

    // //暴击注入物品更新
    private int __updateCritSB(Context cont, ByteArray buf)
    {
        msg.shenbing usermsg = (msg.shenbing)Protocol.parseFromArray("shenbing", buf);
        if (updateCritSB != null)
            updateCritSB(cont, usermsg);
        else
            ObjectMgr.trace("function updateCritSB must override!");

        return 0;
    }
}
}
