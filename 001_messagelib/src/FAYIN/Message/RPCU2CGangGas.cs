/*
 * Receiver for incoming U2CGangGas calls. Four remote handlers are registered under operation
 * numbers 0 to 3. Each one parses its buffer into the named message type and forwards it, with the
 * Context, to a public delegate field. An unassigned field yields a trace line instead of an
 * exception, and every handler returns 0 either way.
 */
namespace idlrpc
{
using rpc;

///////////////////////////////////////////////////////////////////////////////////
// 玩家接收服务器响应
// ***不可修改***
///////////////////////////////////////////////////////////////////////////////////
public class RPCU2CGangGas : RpcObject
{
    public delegate void openGangGasHandler(Context cont, msg.GangGasInfo msg);

    public delegate void updateGangGasHandler(Context cont, msg.GangGas msg);

    public delegate void updateGangGasStateHandler(Context cont, msg.GangGasShowState msg);

    public delegate void updateGangGasShowShapeHandler(Context cont, msg.GangGasShape msg);

    public const string __identity = "U2CGangGas";
    public openGangGasHandler openGangGas;
    public updateGangGasHandler updateGangGas;
    public updateGangGasStateHandler updateGangGasState;
    public updateGangGasShowShapeHandler updateGangGasShowShape;

    public RPCU2CGangGas() 
    { 
        identity = __identity;
        // The number pair is reversed relative to the C2U stubs, as in the other U2C receivers.
        netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
        // Only the remote-handler argument of OperInfo is filled, so these operations have no
        // reply or error path.
        insert(0, new OperInfo(null, new RemoteHandler(__openGangGas), null));
        insert(1, new OperInfo(null, new RemoteHandler(__updateGangGas), null));
        insert(2, new OperInfo(null, new RemoteHandler(__updateGangGasState), null));
        insert(3, new OperInfo(null, new RemoteHandler(__updateGangGasShowShape), null));
    }

    // //锻造界面打开 激活状态GangGasInfo->true 锻造的消息
    private int __openGangGas(Context cont, ByteArray buf)
    {
        // The parse name and the cast type must match, or the cast throws InvalidCastException.
        msg.GangGasInfo usermsg = (msg.GangGasInfo)Protocol.parseFromArray("GangGasInfo", buf);
        if (openGangGas != null)
            openGangGas(cont, usermsg);
        else
            ObjectMgr.trace("function openGangGas must override!");

        // Returns 0 even when no delegate was assigned.
        return 0;
    }

    // //锻造更新刚猛气
    private int __updateGangGas(Context cont, ByteArray buf)
    {
        msg.GangGas usermsg = (msg.GangGas)Protocol.parseFromArray("GangGas", buf);
        if (updateGangGas != null)
            updateGangGas(cont, usermsg);
        else
            ObjectMgr.trace("function updateGangGas must override!");

        return 0;
    }

    // //刚猛气状态及最大注入物品ID
    private int __updateGangGasState(Context cont, ByteArray buf)
    {
        msg.GangGasShowState usermsg = (msg.GangGasShowState)Protocol.parseFromArray("GangGasShowState", buf);
        if (updateGangGasState != null)
            updateGangGasState(cont, usermsg);
        else
            ObjectMgr.trace("function updateGangGasState must override!");

        return 0;
    }

    // //刚猛气进度条状态--外形是否融入
    private int __updateGangGasShowShape(Context cont, ByteArray buf)
    {
        msg.GangGasShape usermsg = (msg.GangGasShape)Protocol.parseFromArray("GangGasShape", buf);
        if (updateGangGasShowShape != null)
            updateGangGasShowShape(cont, usermsg);
        else
            ObjectMgr.trace("function updateGangGasShowShape must override!");

        return 0;
    }
}
}
