/*
 * Receiver for incoming U2CFayin calls. The constructor registers six remote handlers under
 * operation numbers 0 to 5. Each handler parses the incoming buffer into its message type and
 * passes it, with the call's Context, to the matching public delegate field. Unlike the C2U stubs,
 * nothing is sent from here and ObjectMgr.response is not called. A delegate left null only
 * produces a trace line.
 */
namespace idlrpc
{
using System;
using rpc;

///////////////////////////////////////////////////////////////////////////////////
// 玩家接收服务器响应
// ***不可修改***
///////////////////////////////////////////////////////////////////////////////////
public class RPCU2CFayin : RpcObject
{
    public delegate void openFayinHandler(Context cont, msg.FayinInfo msg);

    public delegate void updateUnlockFayinHandler(Context cont, msg.UnlockFayin msg);

    public delegate void updateFayinGridHandler(Context cont, msg.FayinGrids msg);

    public delegate void updateFayinBagHandler(Context cont, msg.FayinBag msg);

    /// <summary>
    /// updateFayinJH and updatePiece share the same signature and the msg.Double type, so only the
    /// registered slot decides which delegate receives a given call.
    /// </summary>
    public delegate void updateFayinJHHandler(Context cont, msg.Double msg);

    public delegate void updatePieceHandler(Context cont, msg.Double msg);

    public const string __identity = "U2CFayin";
    public openFayinHandler openFayin;
    public updateUnlockFayinHandler updateUnlockFayin;
    public updateFayinGridHandler updateFayinGrid;
    public updateFayinBagHandler updateFayinBag;
    public updateFayinJHHandler updateFayinJH;
    public updatePieceHandler updatePiece;

    public RPCU2CFayin() 
    { 
        identity = __identity;
        // The number pair is reversed compared with the C2U stubs.
        netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
        // Only the middle OperInfo argument is set, so these operations have no reply or error
        // handler.
        insert(0, new OperInfo(null, new RemoteHandler(__openFayin), null));
        insert(1, new OperInfo(null, new RemoteHandler(__updateUnlockFayin), null));
        insert(2, new OperInfo(null, new RemoteHandler(__updateFayinGrid), null));
        insert(3, new OperInfo(null, new RemoteHandler(__updateFayinBag), null));
        insert(4, new OperInfo(null, new RemoteHandler(__updateFayinJH), null));
        insert(5, new OperInfo(null, new RemoteHandler(__updatePiece), null));
    }

    // //转换outer数据
    private int __openFayin(Context cont, ByteArray buf)
    {
        // The type name and the cast must agree, or the cast throws InvalidCastException before
        // the delegate runs.
        msg.FayinInfo usermsg = (msg.FayinInfo)Protocol.parseFromArray("FayinInfo", buf);
        if (openFayin != null)
            openFayin(cont, usermsg);
        else
            ObjectMgr.trace("function openFayin must override!");

        // Returns 0 on both paths, whether or not a delegate handled the message.
        return 0;
    }

    private int __updateUnlockFayin(Context cont, ByteArray buf)
    {
        msg.UnlockFayin usermsg = (msg.UnlockFayin)Protocol.parseFromArray("UnlockFayin", buf);
        if (updateUnlockFayin != null)
            updateUnlockFayin(cont, usermsg);
        else
            ObjectMgr.trace("function updateUnlockFayin must override!");

        return 0;
    }

    // //变动的石英格子 转换outer数据
    private int __updateFayinGrid(Context cont, ByteArray buf)
    {
        msg.FayinGrids usermsg = (msg.FayinGrids)Protocol.parseFromArray("FayinGrids", buf);
        if (updateFayinGrid != null)
            updateFayinGrid(cont, usermsg);
        else
            ObjectMgr.trace("function updateFayinGrid must override!");

        return 0;
    }

    // //背包中状态变化的石英 转换outer数据 
    private int __updateFayinBag(Context cont, ByteArray buf)
    {
        msg.FayinBag usermsg = (msg.FayinBag)Protocol.parseFromArray("FayinBag", buf);
        if (updateFayinBag != null)
            updateFayinBag(cont, usermsg);
        else
            ObjectMgr.trace("function updateFayinBag must override!");

        return 0;
    }

    // //结晶
    private int __updateFayinJH(Context cont, ByteArray buf)
    {
        // This is parsed as Double, the same type as in __updatePiece; slot 4 versus slot 5 is the
        // only difference.
        msg.Double usermsg = (msg.Double)Protocol.parseFromArray("Double", buf);
        if (updateFayinJH != null)
            updateFayinJH(cont, usermsg);
        else
            ObjectMgr.trace("function updateFayinJH must override!");

        return 0;
    }

    // //碎片信息更新
    private int __updatePiece(Context cont, ByteArray buf)
    {
        msg.Double usermsg = (msg.Double)Protocol.parseFromArray("Double", buf);
        if (updatePiece != null)
            updatePiece(cont, usermsg);
        else
            ObjectMgr.trace("function updatePiece must override!");

        return 0;
    }
}
}
