/*
 * Receiver for eight kinds of Shenhun updates pushed to this side. The constructor binds indices 0
 * to 7 to private RemoteHandlers. When a message arrives at an index, its handler parses the bytes
 * into that index's message type. It then calls the public delegate of the matching name with the
 * call's Context and the parsed message. A null delegate leads only to a trace, each handler
 * returns 0 either way, and the class has no outgoing calls or exception handlers.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCU2CShenhun : RpcObject
{
    public const string __identity = "U2CShenhun";
    public delegate void updateShenhunHandler( Context cont, ShenhunInfo msg);
    public updateShenhunHandler updateShenhun;
    public delegate void updateShenhunGridHandler( Context cont, ShenhunGrids msg);
    public updateShenhunGridHandler updateShenhunGrid;
    /// <summary>
    /// Bag updates arrive as UpdateSItemByUuids rather than as a Shenhun-specific type.
    /// </summary>
    public delegate void updateShenhunBagHandler( Context cont, UpdateSItemByUuids msg);
    public updateShenhunBagHandler updateShenhunBag;
    /// <summary>
    /// updateShenhunExp, updatePiece and updateStrone all take the same Double type, so only the
    /// operation index tells them apart.
    /// </summary>
    public delegate void updateShenhunExpHandler( Context cont, Double msg);
    public updateShenhunExpHandler updateShenhunExp;
    public delegate void updatePieceHandler( Context cont, Double msg);
    public updatePieceHandler updatePiece;
    public delegate void updateStroneHandler( Context cont, Double msg);
    public updateStroneHandler updateStrone;
    public delegate void updateCombatAttrHandler( Context cont, ShenhunCombatAttr msg);
    public updateCombatAttrHandler updateCombatAttr;
    /// <summary>
    /// Receives a ResolveShenhunRet, whereas the resolveShenhun request in RPCC2UShenhun gets only
    /// a RetCode back.
    /// </summary>
    public delegate void updateResoleExpHandler( Context cont, ResolveShenhunRet msg);
    public updateResoleExpHandler updateResoleExp;

    public RPCU2CShenhun() {
        identity    = __identity;
        // The (23,1) pair is the reverse of the (1,23) used by the C2U proxies.
        netNumber   = NetInfo.NET_NUMBER_toStruct(23,1);
        // Each index fixes which parser and delegate handle an incoming call, so changing any
        // index number changes which type a given payload is read as.
        insert(0,    new OperInfo(null, new RemoteHandler(__updateShenhun), null));
        insert(1,    new OperInfo(null, new RemoteHandler(__updateShenhunGrid), null));
        insert(2,    new OperInfo(null, new RemoteHandler(__updateShenhunBag), null));
        insert(3,    new OperInfo(null, new RemoteHandler(__updateShenhunExp), null));
        insert(4,    new OperInfo(null, new RemoteHandler(__updatePiece), null));
        insert(5,    new OperInfo(null, new RemoteHandler(__updateStrone), null));
        insert(6,    new OperInfo(null, new RemoteHandler(__updateCombatAttr), null));
        insert(7,    new OperInfo(null, new RemoteHandler(__updateResoleExp), null));
    }
    private int __updateShenhun( Context cont, ByteArray buf ) {
        ShenhunInfo msg = (ShenhunInfo)Protocol.parseFromArray("ShenhunInfo", buf);
        if (updateShenhun != null){
            updateShenhun(cont, msg);
        }else{
           ObjectMgr.trace("function updateShenhun must override!");
        }
        return 0;
    }
    private int __updateShenhunGrid( Context cont, ByteArray buf ) {
        ShenhunGrids msg = (ShenhunGrids)Protocol.parseFromArray("ShenhunGrids", buf);
        if (updateShenhunGrid != null){
            updateShenhunGrid(cont, msg);
        }else{
           ObjectMgr.trace("function updateShenhunGrid must override!");
        }
        return 0;
    }
    private int __updateShenhunBag( Context cont, ByteArray buf ) {
        UpdateSItemByUuids msg = (UpdateSItemByUuids)Protocol.parseFromArray("UpdateSItemByUuids", buf);
        if (updateShenhunBag != null){
            updateShenhunBag(cont, msg);
        }else{
           ObjectMgr.trace("function updateShenhunBag must override!");
        }
        return 0;
    }
    private int __updateShenhunExp( Context cont, ByteArray buf ) {
        // Parsed as a Double; the same parse is repeated for updatePiece and updateStrone at
        // indices 4 and 5.
        Double msg = (Double)Protocol.parseFromArray("Double", buf);
        if (updateShenhunExp != null){
            updateShenhunExp(cont, msg);
        }else{
           ObjectMgr.trace("function updateShenhunExp must override!");
        }
        return 0;
    }
    private int __updatePiece( Context cont, ByteArray buf ) {
        Double msg = (Double)Protocol.parseFromArray("Double", buf);
        if (updatePiece != null){
            updatePiece(cont, msg);
        }else{
           ObjectMgr.trace("function updatePiece must override!");
        }
        return 0;
    }
    private int __updateStrone( Context cont, ByteArray buf ) {
        Double msg = (Double)Protocol.parseFromArray("Double", buf);
        if (updateStrone != null){
            updateStrone(cont, msg);
        }else{
           ObjectMgr.trace("function updateStrone must override!");
        }
        return 0;
    }
    private int __updateCombatAttr( Context cont, ByteArray buf ) {
        // If parseFromArray returns an object of another type, the cast throws
        // InvalidCastException before the delegate is reached.
        ShenhunCombatAttr msg = (ShenhunCombatAttr)Protocol.parseFromArray("ShenhunCombatAttr", buf);
        if (updateCombatAttr != null){
            updateCombatAttr(cont, msg);
        }else{
           ObjectMgr.trace("function updateCombatAttr must override!");
        }
        return 0;
    }
    private int __updateResoleExp( Context cont, ByteArray buf ) {
        ResolveShenhunRet msg = (ResolveShenhunRet)Protocol.parseFromArray("ResolveShenhunRet", buf);
        if (updateResoleExp != null){
            updateResoleExp(cont, msg);
        }else{
           ObjectMgr.trace("function updateResoleExp must override!");
        }
        // The return value is 0 on both branches, so a missing handler does not show up in what
        // this RemoteHandler returns.
        return 0;
    }
};
}//namespace idlrpc
