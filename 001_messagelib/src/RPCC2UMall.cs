/*
 * Wraps named remote interfaces as RpcObject subclasses that map small integer operation indexes
 * to handler methods and hand results to callers through public delegate fields. Classes whose
 * identity begins with C2U register a response handler and an exception handler for each index,
 * and offer *_async methods that pass that same index, a request message or null, the object
 * itself and a timeout to __async. Their response handlers parse a ByteArray by type name, pass
 * the object to ObjectMgr.response and then call the caller's delegate. Classes whose identity
 * begins with U2C register only a remote handler for each index; it parses the ByteArray and
 * forwards it with its Context to a delegate, then returns 0. In every class a delegate left null
 * only causes a trace line, and the constructor's index table must match the indexes used by the
 * *_async methods.
 */
using rpc;

namespace idlrpc
{
    /// <summary>
    /// Request side of the C2UMall interface with two operations: getStore at index 0 and buyGoods
    /// at index 1. Each index pairs a reply handler, which parses the returned bytes, with an error
    /// handler that receives only an int code.
    /// </summary>
    public class RPCC2UMall : RpcObject
    {
        /// <summary>
        /// Holds the same text the constructor assigns to identity, but the two literals are
        /// written separately here. Changing one without the other leaves the constant and the
        /// instance identity out of step.
        /// </summary>
        public const string __identity = "C2UMall";

        /// <summary>
        /// These are public delegate fields, not events. Assigning with = replaces any earlier
        /// handler, += chains several, and a null field makes the matching private handler write a
        /// trace line instead of delivering the result.
        /// </summary>
        public getStore_responseHandler getStore_response;
        public buyGoods_responseHandler buyGoods_response;
        public getStore_exceptionHandler getStore_exception;
        public buyGoods_exceptionHandler buyGoods_exception;

        /// <summary>
        /// Sets identity and netNumber, then fills the operation table. Indexes 0 and 1 here are
        /// the values that getStore_async and buyGoods_async pass to __async, so reordering these
        /// inserts without changing those calls pairs a request with the wrong reply parser.
        /// </summary>
        public RPCC2UMall()
        {
            identity = "C2UMall";
            // Built from the pair (1, 23). The U2C classes in this file pass the same two numbers
            // in reverse order, (23, 1).
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

            // OperInfo takes three slots in this order: response handler, remote handler,
            // exception handler. Request-side operations fill the first and third slots and leave
            // the remote slot null.
            insert(0, new OperInfo(new ResponseHandler(__getStore_response),
                                   null,
                                   new ExceptionHandler(__getStore_exception)));
            insert(1, new OperInfo(new ResponseHandler(__buyGoods_response),
                                   null,
                                   new ExceptionHandler(__buyGoods_exception)));
        }

        /// <summary>
        /// Callers assign methods with these signatures to the public fields. The response delegate
        /// gets the parsed reply object; the exception delegate gets only an int code, with nothing
        /// that identifies which request failed.
        /// </summary>
        public delegate void getStore_responseHandler(msg.Store msg);
        public delegate void getStore_exceptionHandler(int error);

        public delegate void buyGoods_responseHandler(msg.RetCode msg);
        public delegate void buyGoods_exceptionHandler(int error);

        /// <summary>
        /// Passes the StoreReqId under index 0 with this object as the third argument. Nothing is
        /// returned, so results reach the caller only through getStore_response or
        /// getStore_exception. time_out defaults to 10 and is passed through unchanged.
        /// </summary>
        public void getStore_async(msg.StoreReqId msg, int time_out = 10)
             {
             __async(0, msg, this, time_out);
             }
         /// <summary>
         /// Same as getStore_async, but with index 1 and a BuyGoods message, which pairs it with
         /// the buyGoods handlers registered at index 1.
         /// </summary>
         public void buyGoods_async(msg.BuyGoods msg, int time_out = 10)
             {
             __async(1, msg, this, time_out);
             }

        /// <summary>
        /// Parses the bytes under the name "Store" and casts the result. If parseFromArray returns
        /// another type, the cast throws before ObjectMgr.response or any delegate runs; a null
        /// result passes through as null.
        /// </summary>
        private void __getStore_response(ByteArray buf)
        {
            msg.Store store = (msg.Store)Protocol.parseFromArray("Store", buf);
            // ObjectMgr.response receives the reply before the caller's delegate does, and it
            // receives it even when no delegate is assigned.
            ObjectMgr.response((msg.Store)store);
            // With no delegate assigned, the reply is still parsed and reported to ObjectMgr, then
            // dropped after a trace line.
            if (getStore_response != null)
            {
                getStore_response(store);
            }
            else
                ObjectMgr.trace("function getStore must override!");
        }
        /// <summary>
        /// Forwards the error code unchanged. Its trace text is identical to the response path's,
        /// so a log line alone does not show whether a reply or an error went unhandled.
        /// </summary>
        private void __getStore_exception(int err)
        {
            if (getStore_exception != null)
            {
                getStore_exception(err);
            }
            else
                ObjectMgr.trace("function getStore must override!");
        }
        /// <summary>
        /// Follows the same steps as __getStore_response, but the reply type is RetCode. The string
        /// "RetCode" and the cast type have to name the same message.
        /// </summary>
        private void __buyGoods_response(ByteArray buf)
        {
            msg.RetCode retCode = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response((msg.RetCode)retCode);
            if (buyGoods_response != null)
            {
                buyGoods_response(retCode);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
        /// <summary>
        /// Receives the error for index 1 and forwards it unchanged, or writes a trace line when
        /// buyGoods_exception is null.
        /// </summary>
        private void __buyGoods_exception(int err)
        {
            if (buyGoods_exception != null)
            {
                buyGoods_exception(err);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
    }

    /// <summary>
    /// A separate request-side interface, C2UMallEx, that carries only buyGoods. It shares
    /// netNumber (1, 23) with RPCC2UMall and differs in identity. Here buyGoods uses index 0, which
    /// only has to agree with this class's own constructor and buyGoods_async.
    /// </summary>
    public class RPCC2UMallEx : RpcObject
    {
        public const string __identity = "C2UMallEx";

        public buyGoods_exceptionHandler buyGoods_exception;
        public buyGoods_responseHandler buyGoods_response;

        public RPCC2UMallEx()
        {
            identity = "C2UMallEx";
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

            // Registers a single operation at index 0, the value buyGoods_async passes. Its
            // handlers are this class's own copies, so delegates assigned on an RPCC2UMall
            // instance are not reached.
            insert(0, new OperInfo(new ResponseHandler(__buyGoods_response),
                                   null,
                                   new ExceptionHandler(__buyGoods_exception)));
        }

        public delegate void buyGoods_responseHandler(msg.RetCode msg);
        public delegate void buyGoods_exceptionHandler(int error);

        /// <summary>
        /// Passes the BuyGoods message under index 0, unlike RPCC2UMall.buyGoods_async, which uses
        /// index 1.
        /// </summary>
        public void buyGoods_async(msg.BuyGoods msg, int time_out = 10)
             {
             __async(0, msg, this, time_out);
             }

        /// <summary>
        /// Parses a RetCode, reports it to ObjectMgr, then calls this instance's buyGoods_response
        /// if it is set; otherwise it writes a trace line.
        /// </summary>
        private void __buyGoods_response(ByteArray buf)
        {
            msg.RetCode retCode = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response((msg.RetCode)retCode);
            if (buyGoods_response != null)
            {
                buyGoods_response(retCode);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
        /// <summary>
        /// Forwards the int error to buyGoods_exception. When that field is null, only a trace line
        /// records the failure.
        /// </summary>
        private void __buyGoods_exception(int err)
        {
            if (buyGoods_exception != null)
            {
                buyGoods_exception(err);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
    }

    /// <summary>
    /// Receiving side of the U2CMall interface. It sends nothing; it registers remote handlers for
    /// updateStore at index 0 and updateBuyRecord at index 1, each taking a Context and a
    /// ByteArray.
    /// </summary>
    public class RPCU2CMall : RpcObject
    {
        public const string __identity = "U2CMall";

        public updateStoreHandler updateStore;
        public updateBuyRecordHandler updateBuyRecord;

        public RPCU2CMall()
        {
            identity = "U2CMall";
            // Uses (23, 1), the reverse of the (1, 23) pair on the C2U classes.
            netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

            // Only the middle, remote-handler slot is filled, so these indexes have no response or
            // exception path in this class.
            insert(0, new OperInfo(null,
                                   new RemoteHandler(__updateStore),
                                   null));
            insert(1, new OperInfo(null,
                                   new RemoteHandler(__updateBuyRecord),
                                   null));
        }

        /// <summary>
        /// Unlike the response delegates, these also receive the Context that arrives with the
        /// call, alongside the parsed message.
        /// </summary>
        public delegate void updateStoreHandler(Context cont, msg.Store msg);
        public delegate void updateBuyRecordHandler(Context cont, msg.BuyRecord msg);

        /// <summary>
        /// Parses the bytes as Store and forwards them with the Context. Unlike the request-side
        /// handlers, it does not call ObjectMgr.response. Parsing happens before the null check, so
        /// a cast failure throws even when no delegate is assigned.
        /// </summary>
        private int __updateStore(Context cont, ByteArray buf)
        {
            msg.Store store = (msg.Store)Protocol.parseFromArray("Store", buf);
            if (updateStore != null)
            {
                updateStore(cont, store);
            }
            else
                ObjectMgr.trace("function updateStore must override!");
            // Returns 0 on both branches, so a missing handler does not show up in the return
            // value.
            return 0;
        }
        /// <summary>
        /// Same pattern as __updateStore for a BuyRecord message. It returns 0 whether or not
        /// updateBuyRecord is assigned.
        /// </summary>
        private int __updateBuyRecord(Context cont, ByteArray buf)
        {
            msg.BuyRecord record = (msg.BuyRecord)Protocol.parseFromArray("BuyRecord", buf);
            if (updateBuyRecord != null)
            {
                updateBuyRecord(cont, record);
            }
            else
                ObjectMgr.trace("function updateBuyRecord must override!");
            return 0;
        }
    }
}

namespace idlrpc
{
  /// <summary>
  /// Receiving side of U2CFaction with ten remote operations at indexes 0 to 9, each forwarding to
  /// a delegate field that starts as null. Eight of them parse a typed message; sendRequest and
  /// notifyJoinBattle read no payload and forward only the Context.
  /// </summary>
  public class RPCU2CFaction : rpc.RpcObject
  {
    /// <summary>
    /// The constructor copies this constant into identity, so the interface name is written only
    /// once in this class.
    /// </summary>
    public new const string __identity = "U2CFaction";
    /******************************
    desc:请求帮派列表
    ******************************/
    public delegate void sendRequestHandler(rpc.Context cont);
    /// <summary>
    /// Starts as null, so until a handler is assigned, an incoming sendRequest produces only a
    /// trace line.
    /// </summary>
    public sendRequestHandler sendRequest = null;
    /******************************
    desc:离开帮派
    param:
    msg:状态
    ******************************/
    public delegate void leaveFactionHandler(rpc.Context cont, msg.RetCode msg);
    /// <summary>
    /// Receives a parsed RetCode as well as the Context; the handler at index 1 does the parsing
    /// before this delegate is called.
    /// </summary>
    public leaveFactionHandler leaveFaction = null;
    /******************************
    desc:帮派成员更新
    param:
    msg:帮派成员信息
    ******************************/
    public delegate void updateMemberHandler(rpc.Context cont, msg.FactionMemberEx msg);
    /// <summary>
    /// Receives a FactionMemberEx parsed by the handler at index 2.
    /// </summary>
    public updateMemberHandler updateMember = null;
    /******************************
    desc:帮派钱袋更新
    param:
    msg:数量
    ******************************/
    public delegate void updateFactionBagHandler(rpc.Context cont, msg.Int msg);
    /// <summary>
    /// updateFactionBag and updateAgainstRedPoint both carry msg.Int. Only their indexes, 3 and 8,
    /// tell them apart, not the payload type.
    /// </summary>
    public updateFactionBagHandler updateFactionBag = null;
    /******************************
    desc:帮派列表
    param:
    msg:帮派仇敌信息
    ******************************/
    public delegate void updateFactionAgainstHandler(rpc.Context cont, msg.FactionAgainstPanel msg);
    /// <summary>
    /// Receives a FactionAgainstPanel parsed by the handler at index 4.
    /// </summary>
    public updateFactionAgainstHandler updateFactionAgainst = null;
    /******************************
    desc:更新王城之战信息
    param:
    msg:王城之战信息
    ******************************/
    public delegate void updateKingTempleInfoHandler(rpc.Context cont, msg.KingTemplePanel msg);
    /// <summary>
    /// updateKingTempleInfo and notifyKingTemple both carry KingTemplePanel and differ only by
    /// index, 5 and 6. One method with this signature can serve both fields.
    /// </summary>
    public updateKingTempleInfoHandler updateKingTempleInfo = null;
    /******************************
    desc:王城通知
    param:
    msg:王城信息
    ******************************/
    public delegate void notifyKingTempleHandler(rpc.Context cont, msg.KingTemplePanel msg);
    public notifyKingTempleHandler notifyKingTemple = null;
    /******************************
    desc:通知参战
    ******************************/
    public delegate void notifyJoinBattleHandler(rpc.Context cont);
    /// <summary>
    /// Like sendRequest, this takes no message parameter; the handler at index 7 ignores the
    /// incoming bytes.
    /// </summary>
    public notifyJoinBattleHandler notifyJoinBattle = null;
    /******************************
    desc:更新仇敌红点
    param:
    msg:
    ******************************/
    public delegate void updateAgainstRedPointHandler(rpc.Context cont, msg.Int msg);
    public updateAgainstRedPointHandler updateAgainstRedPoint = null;
    /******************************
    desc:帮派邀请通知
    param:
    msg:
    ******************************/
    public delegate void sendInviteJoinFactionHandler(rpc.Context cont, msg.FactionInvite msg);
    /// <summary>
    /// Receives a FactionInvite parsed by the handler at index 9.
    /// </summary>
    public sendInviteJoinFactionHandler sendInviteJoinFaction = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCU2CFaction()
    {
      identity = __identity;
      // Uses the (23, 1) pair shared by the U2C classes.
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
      // The index order is the dispatch table: index 0 reaches __sendRequest and index 9 reaches
      // __sendInviteJoinFaction. Inserting an operation in the middle shifts which handler every
      // later index reaches.
      insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__sendRequest), null));
      insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__leaveFaction), null));
      insert(2, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateMember), null));
      insert(3, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateFactionBag), null));
      insert(4, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateFactionAgainst), null));
      insert(5, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateKingTempleInfo), null));
      insert(6, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyKingTemple), null));
      insert(7, new rpc.OperInfo(null, new rpc.RemoteHandler(__notifyJoinBattle), null));
      insert(8, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateAgainstRedPoint), null));
      insert(9, new rpc.OperInfo(null, new rpc.RemoteHandler(__sendInviteJoinFaction), null));
    }
    /******************************
    desc:请求处理函数
    ******************************/
    private int __sendRequest(rpc.Context cont, rpc.ByteArray buf)
    {
      // buf is never read here: this operation carries no message, so the delegate gets only the
      // Context.
      if (sendRequest != null)
      {
        sendRequest(cont);
      }
      else
      {
        rpc.ObjectMgr.trace("function sendRequest must override!");
      }
      // Returns 0 on both branches.
      return 0;
    }

    private int __leaveFaction(rpc.Context cont, rpc.ByteArray buf)
    {
      // Parses the bytes as RetCode before the null check, so a type mismatch throws even when
      // leaveFaction is unassigned.
      var p1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
      if (leaveFaction != null)
      {
        leaveFaction(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function leaveFaction must override!");
      }
      // Returns 0 whether or not a delegate handled the call.
      return 0;
    }

    private int __updateMember(rpc.Context cont, rpc.ByteArray buf)
    {
      // The string "FactionMemberEx" and the cast type must name the same message, or the cast
      // throws.
      var p1 = (msg.FactionMemberEx)rpc.Protocol.parseFromArray("FactionMemberEx", buf);
      if (updateMember != null)
      {
        updateMember(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateMember must override!");
      }
      return 0;
    }

    private int __updateFactionBag(rpc.Context cont, rpc.ByteArray buf)
    {
      // Parses an Int for the faction-bag update; __updateAgainstRedPoint parses the same type for
      // a different index.
      var p1 = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
      if (updateFactionBag != null)
      {
        updateFactionBag(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateFactionBag must override!");
      }
      return 0;
    }

    private int __updateFactionAgainst(rpc.Context cont, rpc.ByteArray buf)
    {
      // Parses a FactionAgainstPanel and forwards it unchanged with the Context.
      var p1 = (msg.FactionAgainstPanel)rpc.Protocol.parseFromArray("FactionAgainstPanel", buf);
      if (updateFactionAgainst != null)
      {
        updateFactionAgainst(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateFactionAgainst must override!");
      }
      return 0;
    }

    private int __updateKingTempleInfo(rpc.Context cont, rpc.ByteArray buf)
    {
      // Parses a KingTemplePanel; __notifyKingTemple below parses the same type and differs only
      // in which delegate it calls.
      var p1 = (msg.KingTemplePanel)rpc.Protocol.parseFromArray("KingTemplePanel", buf);
      if (updateKingTempleInfo != null)
      {
        updateKingTempleInfo(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateKingTempleInfo must override!");
      }
      return 0;
    }

    private int __notifyKingTemple(rpc.Context cont, rpc.ByteArray buf)
    {
      // Same parse as __updateKingTempleInfo, but the result goes to notifyKingTemple, so the two
      // fields can hold different handlers for the same payload type.
      var p1 = (msg.KingTemplePanel)rpc.Protocol.parseFromArray("KingTemplePanel", buf);
      if (notifyKingTemple != null)
      {
        notifyKingTemple(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function notifyKingTemple must override!");
      }
      return 0;
    }

    private int __notifyJoinBattle(rpc.Context cont, rpc.ByteArray buf)
    {
      // buf is not read here either; the delegate receives only the Context, as with
      // __sendRequest.
      if (notifyJoinBattle != null)
      {
        notifyJoinBattle(cont);
      }
      else
      {
        rpc.ObjectMgr.trace("function notifyJoinBattle must override!");
      }
      return 0;
    }

    private int __updateAgainstRedPoint(rpc.Context cont, rpc.ByteArray buf)
    {
      // Parses an Int as __updateFactionBag does; the delegate it calls is updateAgainstRedPoint.
      var p1 = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
      if (updateAgainstRedPoint != null)
      {
        updateAgainstRedPoint(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateAgainstRedPoint must override!");
      }
      return 0;
    }

    private int __sendInviteJoinFaction(rpc.Context cont, rpc.ByteArray buf)
    {
      // Parses a FactionInvite and forwards it. Like every handler in this class, it returns 0
      // even when no delegate is set.
      var p1 = (msg.FactionInvite)rpc.Protocol.parseFromArray("FactionInvite", buf);
      if (sendInviteJoinFaction != null)
      {
        sendInviteJoinFaction(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function sendInviteJoinFaction must override!");
      }
      return 0;
    }
  }

  /// <summary>
  /// Request side of C2UTitle with getTitle at index 0 and upgradeTitle at index 1. Neither request
  /// carries a message, so both *_async methods pass null.
  /// </summary>
  public class RPCC2UTitle : rpc.RpcObject
  {
    /// <summary>
    /// The constructor copies this into identity.
    /// </summary>
    public new const string __identity = "C2UTitle";
    /******************************
    desc:获取称号
    returns:
    msg:
    ******************************/
    public delegate void getTitle_responseHandler(msg.HumanTitle msg);
    public getTitle_responseHandler getTitle_response = null;
    /******************************
    desc:强化称号
    returns:
    msg:
    ******************************/
    public delegate void upgradeTitle_responseHandler(msg.RetCode msg);
    public upgradeTitle_responseHandler upgradeTitle_response = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCC2UTitle()
    {
      identity = __identity;
      // Uses the (1, 23) pair shared by the request-side classes.
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
      // Indexes 0 and 1 match the literals in getTitle_async and upgradeTitle_async. Each pairs a
      // reply parser with an error handler.
      insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getTitle_response), null, new rpc.ExceptionHandler(__getTitle_exception)));
      insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__upgradeTitle_response), null, new rpc.ExceptionHandler(__upgradeTitle_exception)));
    }
    /******************************
    desc:异步调用：获取称号
    ******************************/
    public void getTitle_async(int time_out = 10)
    {
      // Passes null as the message because getTitle takes no input. The reply arrives as a
      // HumanTitle through getTitle_response.
      __async(0, null, this, time_out);
    }

    /******************************
    desc:异步调用：强化称号
    ******************************/
    public void upgradeTitle_async(int time_out = 10)
    {
      // Also passes null; the reply for index 1 is parsed as RetCode, not HumanTitle.
      __async(1, null, this, time_out);
    }

    /******************************
    desc:响应处理：获取称号
    ******************************/
    public delegate void getTitle_exceptionHandler(int error);
    /// <summary>
    /// These exception delegate fields are declared next to their handlers rather than with the
    /// response fields, but like them they are public and start as null.
    /// </summary>
    public getTitle_exceptionHandler getTitle_exception = null;
    /// <summary>
    /// Parses HumanTitle, reports it to ObjectMgr, and only then offers it to getTitle_response.
    /// </summary>
    private void __getTitle_response(rpc.ByteArray buf)
    {
      var p1 = (msg.HumanTitle)rpc.Protocol.parseFromArray("HumanTitle", buf);
      rpc.ObjectMgr.response(p1);
      if (getTitle_response != null) getTitle_response(p1);
      else rpc.ObjectMgr.trace("function getTitle must override!");
    }

    /// <summary>
    /// Forwards the int error unchanged. The trace text matches the response path's text.
    /// </summary>
    private void __getTitle_exception(int err)
    {
      if (getTitle_exception != null) getTitle_exception(err);
      else rpc.ObjectMgr.trace("function getTitle must override!");
    }

    /******************************
    desc:响应处理：强化称号
    ******************************/
    public delegate void upgradeTitle_exceptionHandler(int error);
    /// <summary>
    /// Receives the int error for index 1.
    /// </summary>
    public upgradeTitle_exceptionHandler upgradeTitle_exception = null;
    /// <summary>
    /// Same steps as __getTitle_response, but the reply is a RetCode.
    /// </summary>
    private void __upgradeTitle_response(rpc.ByteArray buf)
    {
      var p1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
      rpc.ObjectMgr.response(p1);
      if (upgradeTitle_response != null) upgradeTitle_response(p1);
      else rpc.ObjectMgr.trace("function upgradeTitle must override!");
    }

    /// <summary>
    /// With upgradeTitle_exception unset, the error is reduced to a trace line.
    /// </summary>
    private void __upgradeTitle_exception(int err)
    {
      if (upgradeTitle_exception != null) upgradeTitle_exception(err);
      else rpc.ObjectMgr.trace("function upgradeTitle must override!");
    }
  }

  /// <summary>
  /// Receiving side of U2CTitle with a single remote operation at index 0. It carries HumanTitle,
  /// the same type that RPCC2UTitle.getTitle returns, so one handler can serve both paths if the
  /// Context parameter is absorbed.
  /// </summary>
  public class RPCU2CTitle : rpc.RpcObject
  {
    public new const string __identity = "U2CTitle";
    /******************************
    desc:称号更新
    param:
    msg:称号
    return:
    ******************************/
    public delegate void updateTitleHandler(rpc.Context cont, msg.HumanTitle msg);
    public updateTitleHandler updateTitle = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCU2CTitle()
    {
      identity = __identity;
      // Uses the reverse pair (23, 1).
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
      insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateTitle), null));
    }

    /// <summary>
    /// Parses HumanTitle and passes it with the Context to updateTitle. It does not call
    /// ObjectMgr.response and returns 0 on both branches.
    /// </summary>
    private int __updateTitle(rpc.Context cont, rpc.ByteArray buf)
    {
      var p1 = (msg.HumanTitle)rpc.Protocol.parseFromArray("HumanTitle", buf);
      if (updateTitle != null)
      {
        updateTitle(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateTitle must override!");
      }
      return 0;
    }
  }

  /// <summary>
  /// Request side of C2UChangeOcc with six operations at indexes 0 to 5. Three send a message
  /// (finishChangeOcc and lightingGird send msg.Int, addChangeOccSkillPoint sends
  /// addSkillPointList) and three send null. The replies are ChangeOccInfo for indexes 0 and 1,
  /// ChangeOccAttrInfo for index 3, and RetCode for the rest.
  /// </summary>
  public class RPCC2UChangeOcc : rpc.RpcObject
  {
    public new const string __identity = "C2UChangeOcc";
    /******************************
    desc:待转职幻影信息
    returns:
    msg:信息
    ******************************/
    public delegate void getChangeOcc_responseHandler(msg.ChangeOccInfo msg);
    public getChangeOcc_responseHandler getChangeOcc_response = null;
    /******************************
    desc:转职
    return:
    msg:转职信息
    ******************************/
    public delegate void finishChangeOcc_responseHandler(msg.ChangeOccInfo msg);
    public finishChangeOcc_responseHandler finishChangeOcc_response = null;
    /******************************
    desc:点亮转职格子
    return:
    msg:状态
    ******************************/
    public delegate void lightingGird_responseHandler(msg.RetCode msg);
    public lightingGird_responseHandler lightingGird_response = null;
    /******************************
    desc:转职属性信息
    returns:
    msg:信息
    ******************************/
    public delegate void getChangeOccAttrInfo_responseHandler(msg.ChangeOccAttrInfo msg);
    public getChangeOccAttrInfo_responseHandler getChangeOccAttrInfo_response = null;
    /******************************
    desc:添加转职技能点
    return:
    msg:状态
    ******************************/
    public delegate void addChangeOccSkillPoint_responseHandler(msg.RetCode msg);
    public addChangeOccSkillPoint_responseHandler addChangeOccSkillPoint_response = null;
    /******************************
    desc:重置转职技能点
    return:
    msg:状态
    ******************************/
    public delegate void cleanChangeOccSkillPoint_responseHandler(msg.RetCode msg);
    public cleanChangeOccSkillPoint_responseHandler cleanChangeOccSkillPoint_response = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCC2UChangeOcc()
    {
      identity = __identity;
      // Uses the (1, 23) pair shared by the request-side classes.
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
      // The six inserts fix the index that each *_async method below must pass. For example,
      // cleanChangeOccSkillPoint_async passes 5, which reaches the handlers in the last insert.
      insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getChangeOcc_response), null, new rpc.ExceptionHandler(__getChangeOcc_exception)));
      insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__finishChangeOcc_response), null, new rpc.ExceptionHandler(__finishChangeOcc_exception)));
      insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__lightingGird_response), null, new rpc.ExceptionHandler(__lightingGird_exception)));
      insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__getChangeOccAttrInfo_response), null, new rpc.ExceptionHandler(__getChangeOccAttrInfo_exception)));
      insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__addChangeOccSkillPoint_response), null, new rpc.ExceptionHandler(__addChangeOccSkillPoint_exception)));
      insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__cleanChangeOccSkillPoint_response), null, new rpc.ExceptionHandler(__cleanChangeOccSkillPoint_exception)));
    }
    /******************************
    desc:异步调用：待转职幻影信息
    ******************************/
    public void getChangeOcc_async(int time_out = 10)
    {
      // Takes no message; sends null under index 0.
      __async(0, null, this, time_out);
    }

    /******************************
    desc:异步调用：转职
    ******************************/
    public void finishChangeOcc_async(msg.Int msg, int time_out = 10)
    {
      // Sends a msg.Int under index 1. The reply is parsed as ChangeOccInfo, the same type
      // getChangeOcc returns.
      __async(1, msg, this, time_out);
    }

    /******************************
    desc:异步调用：点亮转职格子
    ******************************/
    public void lightingGird_async(msg.Int msg, int time_out = 10)
    {
      // Also sends a msg.Int, under index 2. The reply is only a RetCode.
      __async(2, msg, this, time_out);
    }

    /******************************
    desc:异步调用：转职属性信息
    ******************************/
    public void getChangeOccAttrInfo_async(int time_out = 10)
    {
      // Sends null under index 3. The reply is parsed as ChangeOccAttrInfo.
      __async(3, null, this, time_out);
    }

    /******************************
    desc:异步调用：添加转职技能点
    ******************************/
    public void addChangeOccSkillPoint_async(msg.addSkillPointList msg, int time_out = 10)
    {
      // Sends an addSkillPointList under index 4; the reply is a RetCode.
      __async(4, msg, this, time_out);
    }

    /******************************
    desc:异步调用：重置转职技能点
    ******************************/
    public void cleanChangeOccSkillPoint_async(int time_out = 10)
    {
      // Sends null under index 5; the reply is a RetCode.
      __async(5, null, this, time_out);
    }

    /******************************
    desc:响应处理：待转职幻影信息
    ******************************/
    public delegate void getChangeOcc_exceptionHandler(int error);
    /// <summary>
    /// Receives the int error for index 0.
    /// </summary>
    public getChangeOcc_exceptionHandler getChangeOcc_exception = null;
    /// <summary>
    /// Parses ChangeOccInfo, reports it to ObjectMgr, then calls getChangeOcc_response if it is
    /// set.
    /// </summary>
    private void __getChangeOcc_response(rpc.ByteArray buf)
    {
      var p1 = (msg.ChangeOccInfo)rpc.Protocol.parseFromArray("ChangeOccInfo", buf);
      rpc.ObjectMgr.response(p1);
      if (getChangeOcc_response != null) getChangeOcc_response(p1);
      else rpc.ObjectMgr.trace("function getChangeOcc must override!");
    }

    /// <summary>
    /// Forwards the error for index 0, or writes a trace line when no delegate is set.
    /// </summary>
    private void __getChangeOcc_exception(int err)
    {
      if (getChangeOcc_exception != null) getChangeOcc_exception(err);
      else rpc.ObjectMgr.trace("function getChangeOcc must override!");
    }

    /******************************
    desc:响应处理：转职
    ******************************/
    public delegate void finishChangeOcc_exceptionHandler(int error);
    public finishChangeOcc_exceptionHandler finishChangeOcc_exception = null;
    /// <summary>
    /// Parses the same ChangeOccInfo type as __getChangeOcc_response. One handler can therefore be
    /// assigned to both getChangeOcc_response and finishChangeOcc_response.
    /// </summary>
    private void __finishChangeOcc_response(rpc.ByteArray buf)
    {
      var p1 = (msg.ChangeOccInfo)rpc.Protocol.parseFromArray("ChangeOccInfo", buf);
      rpc.ObjectMgr.response(p1);
      if (finishChangeOcc_response != null) finishChangeOcc_response(p1);
      else rpc.ObjectMgr.trace("function finishChangeOcc must override!");
    }

    /// <summary>
    /// Forwards the error for index 1 unchanged.
    /// </summary>
    private void __finishChangeOcc_exception(int err)
    {
      if (finishChangeOcc_exception != null) finishChangeOcc_exception(err);
      else rpc.ObjectMgr.trace("function finishChangeOcc must override!");
    }

    /******************************
    desc:响应处理：点亮转职格子
    ******************************/
    public delegate void lightingGird_exceptionHandler(int error);
    public lightingGird_exceptionHandler lightingGird_exception = null;
    /// <summary>
    /// Parses a RetCode for index 2. ObjectMgr.response still runs when lightingGird_response is
    /// null.
    /// </summary>
    private void __lightingGird_response(rpc.ByteArray buf)
    {
      var p1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
      rpc.ObjectMgr.response(p1);
      if (lightingGird_response != null) lightingGird_response(p1);
      else rpc.ObjectMgr.trace("function lightingGird must override!");
    }

    /// <summary>
    /// Forwards the error for index 2 unchanged.
    /// </summary>
    private void __lightingGird_exception(int err)
    {
      if (lightingGird_exception != null) lightingGird_exception(err);
      else rpc.ObjectMgr.trace("function lightingGird must override!");
    }

    /******************************
    desc:响应处理：转职属性信息
    ******************************/
    public delegate void getChangeOccAttrInfo_exceptionHandler(int error);
    public getChangeOccAttrInfo_exceptionHandler getChangeOccAttrInfo_exception = null;
    /// <summary>
    /// The only operation here whose reply is ChangeOccAttrInfo. The string and the cast have to
    /// stay matched.
    /// </summary>
    private void __getChangeOccAttrInfo_response(rpc.ByteArray buf)
    {
      var p1 = (msg.ChangeOccAttrInfo)rpc.Protocol.parseFromArray("ChangeOccAttrInfo", buf);
      rpc.ObjectMgr.response(p1);
      if (getChangeOccAttrInfo_response != null) getChangeOccAttrInfo_response(p1);
      else rpc.ObjectMgr.trace("function getChangeOccAttrInfo must override!");
    }

    /// <summary>
    /// Forwards the error for index 3 unchanged.
    /// </summary>
    private void __getChangeOccAttrInfo_exception(int err)
    {
      if (getChangeOccAttrInfo_exception != null) getChangeOccAttrInfo_exception(err);
      else rpc.ObjectMgr.trace("function getChangeOccAttrInfo must override!");
    }

    /******************************
    desc:响应处理：添加转职技能点
    ******************************/
    public delegate void addChangeOccSkillPoint_exceptionHandler(int error);
    public addChangeOccSkillPoint_exceptionHandler addChangeOccSkillPoint_exception = null;
    /// <summary>
    /// Parses a RetCode for index 4, reports it to ObjectMgr, then offers it to the delegate.
    /// </summary>
    private void __addChangeOccSkillPoint_response(rpc.ByteArray buf)
    {
      var p1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
      rpc.ObjectMgr.response(p1);
      if (addChangeOccSkillPoint_response != null) addChangeOccSkillPoint_response(p1);
      else rpc.ObjectMgr.trace("function addChangeOccSkillPoint must override!");
    }

    /// <summary>
    /// Forwards the error for index 4 unchanged.
    /// </summary>
    private void __addChangeOccSkillPoint_exception(int err)
    {
      if (addChangeOccSkillPoint_exception != null) addChangeOccSkillPoint_exception(err);
      else rpc.ObjectMgr.trace("function addChangeOccSkillPoint must override!");
    }

    /******************************
    desc:响应处理：重置转职技能点
    ******************************/
    public delegate void cleanChangeOccSkillPoint_exceptionHandler(int error);
    public cleanChangeOccSkillPoint_exceptionHandler cleanChangeOccSkillPoint_exception = null;
    /// <summary>
    /// Parses a RetCode for index 5. It follows the same order as the other response handlers:
    /// parse, report to ObjectMgr, then call the delegate.
    /// </summary>
    private void __cleanChangeOccSkillPoint_response(rpc.ByteArray buf)
    {
      var p1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
      rpc.ObjectMgr.response(p1);
      if (cleanChangeOccSkillPoint_response != null) cleanChangeOccSkillPoint_response(p1);
      else rpc.ObjectMgr.trace("function cleanChangeOccSkillPoint must override!");
    }

    /// <summary>
    /// Forwards the error for index 5 unchanged.
    /// </summary>
    private void __cleanChangeOccSkillPoint_exception(int err)
    {
      if (cleanChangeOccSkillPoint_exception != null) cleanChangeOccSkillPoint_exception(err);
      else rpc.ObjectMgr.trace("function cleanChangeOccSkillPoint must override!");
    }
  }

  /// <summary>
  /// Receiving side of U2CChangeOcc with two remote operations. Index 0 carries ChangeOccInfo and
  /// index 1 carries ChangeOccAttrInfo, the same types that the request-side class returns.
  /// </summary>
  public class RPCU2CChangeOcc : rpc.RpcObject
  {
    public new const string __identity = "U2CChangeOcc";
    /******************************
    desc:更新转职幻影信息
    param:
    msg:幻影学习数据
    ******************************/
    public delegate void updateOccInfoHandler(rpc.Context cont, msg.ChangeOccInfo msg);
    public updateOccInfoHandler updateOccInfo = null;
    /******************************
    desc:更新转职属性
    param:
    msg:属性
    ******************************/
    public delegate void updateOccAttrInfoHandler(rpc.Context cont, msg.ChangeOccAttrInfo msg);
    public updateOccAttrInfoHandler updateOccAttrInfo = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCU2CChangeOcc()
    {
      identity = __identity;
      // Uses the reverse pair (23, 1).
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
      insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateOccInfo), null));
      insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateOccAttrInfo), null));
    }

    /// <summary>
    /// Parses ChangeOccInfo before checking updateOccInfo, so a mismatched payload throws even when
    /// no delegate is assigned. It returns 0 on both branches.
    /// </summary>
    private int __updateOccInfo(rpc.Context cont, rpc.ByteArray buf)
    {
      var p1 = (msg.ChangeOccInfo)rpc.Protocol.parseFromArray("ChangeOccInfo", buf);
      if (updateOccInfo != null)
      {
        updateOccInfo(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateOccInfo must override!");
      }
      return 0;
    }

    /// <summary>
    /// Same pattern as __updateOccInfo for ChangeOccAttrInfo. It returns 0 whether or not
    /// updateOccAttrInfo is set.
    /// </summary>
    private int __updateOccAttrInfo(rpc.Context cont, rpc.ByteArray buf)
    {
      var p1 = (msg.ChangeOccAttrInfo)rpc.Protocol.parseFromArray("ChangeOccAttrInfo", buf);
      if (updateOccAttrInfo != null)
      {
        updateOccAttrInfo(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateOccAttrInfo must override!");
      }
      return 0;
    }
  }

  /// <summary>
  /// Request side of C2UTrade with two operations. requestKey at index 0 sends null and gets a
  /// TradeLogin back; getItemTradePrice at index 1 sends a msg.Double and gets a TradeItemPrice
  /// back.
  /// </summary>
  public class RPCC2UTrade : rpc.RpcObject
  {
    public new const string __identity = "C2UTrade";
    /******************************
    desc:交易登录
    returns:
    msg:
    ******************************/
    public delegate void requestKey_responseHandler(msg.TradeLogin msg);
    public requestKey_responseHandler requestKey_response = null;
    /******************************
    desc:获取参考价
    returns:
    msg:
    ******************************/
    public delegate void getItemTradePrice_responseHandler(msg.TradeItemPrice msg);
    public getItemTradePrice_responseHandler getItemTradePrice_response = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCC2UTrade()
    {
      identity = __identity;
      // Uses the (1, 23) pair shared by the request-side classes.
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
      // Indexes 0 and 1 match the literals in requestKey_async and getItemTradePrice_async.
      insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__requestKey_response), null, new rpc.ExceptionHandler(__requestKey_exception)));
      insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__getItemTradePrice_response), null, new rpc.ExceptionHandler(__getItemTradePrice_exception)));
    }
    /******************************
    desc:异步调用：交易登录
    ******************************/
    public void requestKey_async(int time_out = 10)
    {
      // Takes no message and sends null under index 0.
      __async(0, null, this, time_out);
    }

    /******************************
    desc:异步调用：获取参考价
    ******************************/
    public void getItemTradePrice_async(msg.Double msg, int time_out = 10)
    {
      // Sends the msg.Double under index 1; the reply type is TradeItemPrice.
      __async(1, msg, this, time_out);
    }

    /******************************
    desc:响应处理：交易登录
    ******************************/
    public delegate void requestKey_exceptionHandler(int error);
    /// <summary>
    /// Receives the int error for index 0.
    /// </summary>
    public requestKey_exceptionHandler requestKey_exception = null;
    /// <summary>
    /// Parses TradeLogin, reports it to ObjectMgr, then calls requestKey_response if it is set.
    /// </summary>
    private void __requestKey_response(rpc.ByteArray buf)
    {
      var p1 = (msg.TradeLogin)rpc.Protocol.parseFromArray("TradeLogin", buf);
      rpc.ObjectMgr.response(p1);
      if (requestKey_response != null) requestKey_response(p1);
      else rpc.ObjectMgr.trace("function requestKey must override!");
    }

    /// <summary>
    /// Forwards the error for index 0, or writes a trace line when no delegate is set.
    /// </summary>
    private void __requestKey_exception(int err)
    {
      if (requestKey_exception != null) requestKey_exception(err);
      else rpc.ObjectMgr.trace("function requestKey must override!");
    }

    /******************************
    desc:响应处理：获取参考价
    ******************************/
    public delegate void getItemTradePrice_exceptionHandler(int error);
    public getItemTradePrice_exceptionHandler getItemTradePrice_exception = null;
    /// <summary>
    /// Parses TradeItemPrice for index 1 using the same steps as __requestKey_response.
    /// </summary>
    private void __getItemTradePrice_response(rpc.ByteArray buf)
    {
      var p1 = (msg.TradeItemPrice)rpc.Protocol.parseFromArray("TradeItemPrice", buf);
      rpc.ObjectMgr.response(p1);
      if (getItemTradePrice_response != null) getItemTradePrice_response(p1);
      else rpc.ObjectMgr.trace("function getItemTradePrice must override!");
    }

    /// <summary>
    /// Forwards the error for index 1 unchanged.
    /// </summary>
    private void __getItemTradePrice_exception(int err)
    {
      if (getItemTradePrice_exception != null) getItemTradePrice_exception(err);
      else rpc.ObjectMgr.trace("function getItemTradePrice must override!");
    }
  }

  /// <summary>
  /// Request side of C2UDesignation with four operations. adornDesignation (index 1) and
  /// disboardDesignation (index 2) both send msg.Designation and both return RetCode, so only the
  /// index separates them. getDesignation (index 0) and getDesignationAttr (index 3) send null.
  /// </summary>
  public class RPCC2UDesignation : rpc.RpcObject
  {
    public new const string __identity = "C2UDesignation";
    /******************************
    desc:获取称号
    returns:
    msg:
    ******************************/
    public delegate void getDesignation_responseHandler(msg.DesignationInfo msg);
    public getDesignation_responseHandler getDesignation_response = null;
    /******************************
    desc:装备称号(开启或者关闭称号属性)
    returns:
    msg:
    ******************************/
    public delegate void adornDesignation_responseHandler(msg.RetCode msg);
    public adornDesignation_responseHandler adornDesignation_response = null;
    /******************************
    desc:摘下称号(开启或者关闭称号属性)
    returns:
    msg:
    ******************************/
    public delegate void disboardDesignation_responseHandler(msg.RetCode msg);
    public disboardDesignation_responseHandler disboardDesignation_response = null;
    /******************************
    desc:仅获取道具称号，称号属性
    returns:
    msg:
    ******************************/
    public delegate void getDesignationAttr_responseHandler(msg.DesignationAttr msg);
    public getDesignationAttr_responseHandler getDesignationAttr_response = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCC2UDesignation()
    {
      identity = __identity;
      // Uses the (1, 23) pair shared by the request-side classes.
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
      // Swapping the inserts at indexes 1 and 2 would still type-check, because both operations
      // have the same request and reply types; the mistake would show only as the wrong operation
      // running.
      insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getDesignation_response), null, new rpc.ExceptionHandler(__getDesignation_exception)));
      insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__adornDesignation_response), null, new rpc.ExceptionHandler(__adornDesignation_exception)));
      insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__disboardDesignation_response), null, new rpc.ExceptionHandler(__disboardDesignation_exception)));
      insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__getDesignationAttr_response), null, new rpc.ExceptionHandler(__getDesignationAttr_exception)));
    }
    /******************************
    desc:异步调用：获取称号
    ******************************/
    public void getDesignation_async(int time_out = 10)
    {
      // Sends null under index 0; the reply is a DesignationInfo.
      __async(0, null, this, time_out);
    }

    /******************************
    desc:异步调用：装备称号(开启或者关闭称号属性)
    ******************************/
    public void adornDesignation_async(msg.Designation msg, int time_out = 10)
    {
      // Sends a Designation under index 1.
      __async(1, msg, this, time_out);
    }

    /******************************
    desc:异步调用：摘下称号(开启或者关闭称号属性)
    ******************************/
    public void disboardDesignation_async(msg.Designation msg, int time_out = 10)
    {
      // Sends a Designation under index 2. Its argument type matches adornDesignation_async, so
      // only the method called decides the index.
      __async(2, msg, this, time_out);
    }

    /******************************
    desc:异步调用：仅获取道具称号，称号属性
    ******************************/
    public void getDesignationAttr_async(int time_out = 10)
    {
      // Sends null under index 3; the reply is a DesignationAttr.
      __async(3, null, this, time_out);
    }

    /******************************
    desc:响应处理：获取称号
    ******************************/
    public delegate void getDesignation_exceptionHandler(int error);
    /// <summary>
    /// Receives the int error for index 0.
    /// </summary>
    public getDesignation_exceptionHandler getDesignation_exception = null;
    /// <summary>
    /// Parses DesignationInfo, reports it to ObjectMgr, then calls getDesignation_response if it is
    /// set.
    /// </summary>
    private void __getDesignation_response(rpc.ByteArray buf)
    {
      var p1 = (msg.DesignationInfo)rpc.Protocol.parseFromArray("DesignationInfo", buf);
      rpc.ObjectMgr.response(p1);
      if (getDesignation_response != null) getDesignation_response(p1);
      else rpc.ObjectMgr.trace("function getDesignation must override!");
    }

    /// <summary>
    /// Forwards the error for index 0 unchanged.
    /// </summary>
    private void __getDesignation_exception(int err)
    {
      if (getDesignation_exception != null) getDesignation_exception(err);
      else rpc.ObjectMgr.trace("function getDesignation must override!");
    }

    /******************************
    desc:响应处理：装备称号(开启或者关闭称号属性)
    ******************************/
    public delegate void adornDesignation_exceptionHandler(int error);
    public adornDesignation_exceptionHandler adornDesignation_exception = null;
    /// <summary>
    /// Parses a RetCode for index 1; the reply for index 2 has the same type.
    /// </summary>
    private void __adornDesignation_response(rpc.ByteArray buf)
    {
      var p1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
      rpc.ObjectMgr.response(p1);
      if (adornDesignation_response != null) adornDesignation_response(p1);
      else rpc.ObjectMgr.trace("function adornDesignation must override!");
    }

    /// <summary>
    /// Forwards the error for index 1 unchanged.
    /// </summary>
    private void __adornDesignation_exception(int err)
    {
      if (adornDesignation_exception != null) adornDesignation_exception(err);
      else rpc.ObjectMgr.trace("function adornDesignation must override!");
    }

    /******************************
    desc:响应处理：摘下称号(开启或者关闭称号属性)
    ******************************/
    public delegate void disboardDesignation_exceptionHandler(int error);
    public disboardDesignation_exceptionHandler disboardDesignation_exception = null;
    /// <summary>
    /// Parses a RetCode for index 2 and hands it to disboardDesignation_response, separate from the
    /// adorn delegate.
    /// </summary>
    private void __disboardDesignation_response(rpc.ByteArray buf)
    {
      var p1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
      rpc.ObjectMgr.response(p1);
      if (disboardDesignation_response != null) disboardDesignation_response(p1);
      else rpc.ObjectMgr.trace("function disboardDesignation must override!");
    }

    /// <summary>
    /// Forwards the error for index 2 unchanged.
    /// </summary>
    private void __disboardDesignation_exception(int err)
    {
      if (disboardDesignation_exception != null) disboardDesignation_exception(err);
      else rpc.ObjectMgr.trace("function disboardDesignation must override!");
    }

    /******************************
    desc:响应处理：仅获取道具称号，称号属性
    ******************************/
    public delegate void getDesignationAttr_exceptionHandler(int error);
    public getDesignationAttr_exceptionHandler getDesignationAttr_exception = null;
    /// <summary>
    /// Parses DesignationAttr for index 3, the same type that updateDesignationAttr receives in
    /// RPCU2CDesignation.
    /// </summary>
    private void __getDesignationAttr_response(rpc.ByteArray buf)
    {
      var p1 = (msg.DesignationAttr)rpc.Protocol.parseFromArray("DesignationAttr", buf);
      rpc.ObjectMgr.response(p1);
      if (getDesignationAttr_response != null) getDesignationAttr_response(p1);
      else rpc.ObjectMgr.trace("function getDesignationAttr must override!");
    }

    /// <summary>
    /// Forwards the error for index 3, or writes a trace line when the delegate is null.
    /// </summary>
    private void __getDesignationAttr_exception(int err)
    {
      if (getDesignationAttr_exception != null) getDesignationAttr_exception(err);
      else rpc.ObjectMgr.trace("function getDesignationAttr must override!");
    }
  }

  /// <summary>
  /// Receiving side of U2CDesignation with three remote operations. They carry Designation,
  /// DesignationInfo and DesignationAttr at indexes 0, 1 and 2.
  /// </summary>
  public class RPCU2CDesignation : rpc.RpcObject
  {
    public new const string __identity = "U2CDesignation";
    /******************************
    desc:更新称号
    param:
    msg:称号
    return:
    ******************************/
    public delegate void updateDesignationHandler(rpc.Context cont, msg.Designation msg);
    public updateDesignationHandler updateDesignation = null;
    /******************************
    desc:更新称号
    param:
    msg:称号
    return:
    ******************************/
    public delegate void updateDesignationInfoHandler(rpc.Context cont, msg.DesignationInfo msg);
    public updateDesignationInfoHandler updateDesignationInfo = null;
    /******************************
    desc:更新称号属性
    param:
    msg:称号属性
    return:
    ******************************/
    public delegate void updateDesignationAttrHandler(rpc.Context cont, msg.DesignationAttr msg);
    public updateDesignationAttrHandler updateDesignationAttr = null;
    /******************************
    desc:构造函数
    ******************************/
    public RPCU2CDesignation()
    {
      identity = __identity;
      // Uses the reverse pair (23, 1).
      netNumber = rpc.NetInfo.NET_NUMBER_toStruct(23, 1);
      // Each index selects one payload type; renumbering these inserts changes which parser a
      // given incoming index reaches.
      insert(0, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateDesignation), null));
      insert(1, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateDesignationInfo), null));
      insert(2, new rpc.OperInfo(null, new rpc.RemoteHandler(__updateDesignationAttr), null));
    }

    /// <summary>
    /// Parses Designation and forwards it with the Context. It returns 0 even when
    /// updateDesignation is null.
    /// </summary>
    private int __updateDesignation(rpc.Context cont, rpc.ByteArray buf)
    {
      var p1 = (msg.Designation)rpc.Protocol.parseFromArray("Designation", buf);
      if (updateDesignation != null)
      {
        updateDesignation(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateDesignation must override!");
      }
      return 0;
    }

    /// <summary>
    /// Parses DesignationInfo, the type that getDesignation returns on the request side, and
    /// forwards it.
    /// </summary>
    private int __updateDesignationInfo(rpc.Context cont, rpc.ByteArray buf)
    {
      var p1 = (msg.DesignationInfo)rpc.Protocol.parseFromArray("DesignationInfo", buf);
      if (updateDesignationInfo != null)
      {
        updateDesignationInfo(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateDesignationInfo must override!");
      }
      return 0;
    }

    /// <summary>
    /// Parses DesignationAttr and forwards it. Like the other remote handlers, it returns 0 on both
    /// branches and does not call ObjectMgr.response.
    /// </summary>
    private int __updateDesignationAttr(rpc.Context cont, rpc.ByteArray buf)
    {
      var p1 = (msg.DesignationAttr)rpc.Protocol.parseFromArray("DesignationAttr", buf);
      if (updateDesignationAttr != null)
      {
        updateDesignationAttr(cont, p1);
      }
      else
      {
        rpc.ObjectMgr.trace("function updateDesignationAttr must override!");
      }
      return 0;
    }
  }
}
