/*
 * Receiver for three pushed treasure messages. The constructor binds indices 0 to 2 to
 * RemoteHandlers, each of which parses the bytes and passes the message with its Context to
 * updateTreasureMap, updateTreasureInfo or updateTreasureStart. A missing delegate is only traced,
 * and each handler returns 0.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCU2CTreasure : RpcObject
{
    public const string __identity = "U2CTreasure";
    public delegate void updateTreasureMapHandler( Context cont, TreasureMap msg);
    public updateTreasureMapHandler updateTreasureMap;
    public delegate void updateTreasureInfoHandler( Context cont, TreasureInfo msg);
    public updateTreasureInfoHandler updateTreasureInfo;
    /// <summary>
    /// Carries the same TreasureMap type as updateTreasureMap; the two are told apart only by
    /// index, 0 versus 2.
    /// </summary>
    public delegate void updateTreasureStartHandler( Context cont, TreasureMap msg);
    public updateTreasureStartHandler updateTreasureStart;

    public RPCU2CTreasure() {
        identity    = __identity;
        netNumber   = NetInfo.NET_NUMBER_toStruct(23,1);
        insert(0,    new OperInfo(null, new RemoteHandler(__updateTreasureMap), null));
        insert(1,    new OperInfo(null, new RemoteHandler(__updateTreasureInfo), null));
        insert(2,    new OperInfo(null, new RemoteHandler(__updateTreasureStart), null));
    }
    private int __updateTreasureMap( Context cont, ByteArray buf ) {
        TreasureMap msg = (TreasureMap)Protocol.parseFromArray("TreasureMap", buf);
        if (updateTreasureMap != null){
            updateTreasureMap(cont, msg);
        }else{
           ObjectMgr.trace("function updateTreasureMap must override!");
        }
        return 0;
    }
    /// <summary>
    /// Index 1 is the only handler in this class that parses a TreasureInfo.
    /// </summary>
    private int __updateTreasureInfo( Context cont, ByteArray buf ) {
        TreasureInfo msg = (TreasureInfo)Protocol.parseFromArray("TreasureInfo", buf);
        if (updateTreasureInfo != null){
            updateTreasureInfo(cont, msg);
        }else{
           ObjectMgr.trace("function updateTreasureInfo must override!");
        }
        return 0;
    }
    private int __updateTreasureStart( Context cont, ByteArray buf ) {
        // Uses the same parse as __updateTreasureMap, but the result goes to updateTreasureStart
        // instead.
        TreasureMap msg = (TreasureMap)Protocol.parseFromArray("TreasureMap", buf);
        if (updateTreasureStart != null){
            updateTreasureStart(cont, msg);
        }else{
           ObjectMgr.trace("function updateTreasureStart must override!");
        }
        return 0;
    }
};
}//namespace idlrpc
