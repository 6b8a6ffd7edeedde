/*
 * Declares RPC endpoint classes for team, honor store, daily, girl god and pet ride messages, each
 * a subclass of RpcObject that sets an identity string and a netNumber and then registers one
 * OperInfo per operation index in its constructor. The C2U classes send requests through __async
 * with an index and get the reply buffer back in a private response method, which parses it,
 * passes it to ObjectMgr.response and then to a public delegate; failures reach a paired exception
 * method. The U2C classes only receive: each private method parses the buffer and forwards it with
 * its Context to a public delegate. Delegates must be assigned before traffic arrives, or the
 * message is only traced.
 */
using System;
using rpc;
using msg;
using idlrpc;
using System.Runtime.InteropServices;

// U2c team
namespace idlrpc
{
  /// <summary>
  /// Receive-only endpoint for eleven team operations at indices 0 through 10. Each insert fills
  /// only the middle OperInfo slot with a RemoteHandler and leaves the response and exception slots
  /// null, since this class sends no requests and so has no replies to route.
  /// </summary>
  public class RPCU2cTeam : RpcObject
  {
    /// <summary>
    /// Being const, this name is readable as RPCU2cTeam.__identity without an instance; the
    /// constructor copies it into the inherited identity field.
    /// </summary>
    public const string __identity = "U2cTeam";
    public RPCU2cTeam()
    {
      identity = __identity;
      // The argument order (23, 1) is the reverse of the (1, 23) used by every C2U class here, and
      // every receive-only class in this document uses the same (23, 1) pair.
      netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
      // The index given to insert is the operation number that selects the handler, so a buffer
      // sent on index 0 is parsed as a TeamList. Renumbering an insert would hand that buffer to a
      // different parser and cast.
      insert(0,
             new OperInfo(null,
                          new RemoteHandler(__updateTeam),
                          null));
      insert(1,
             new OperInfo(null,
                          new RemoteHandler(__sendRequest),
                          null));
      insert(2,
             new OperInfo(null,
                          new RemoteHandler(__sendAsk),
                          null));
      insert(3,
             new OperInfo(null,
                          new RemoteHandler(__leaveTeam),
                          null));
      insert(4,
             new OperInfo(null,
                          new RemoteHandler(__setMatchingState),
                          null));
      insert(5,
             new OperInfo(null,
                          new RemoteHandler(__sendEnterCopy),
                          null));
      insert(6,
             new OperInfo(null,
                          new RemoteHandler(__refuseEnterCopy),
                          null));
      // Indices 7 and 8 lead to the two handlers that take no payload, so whatever bytes arrive on
      // them are never parsed.
      insert(7,
             new OperInfo(null,
                          new RemoteHandler(__clearEnterCopy),
                          null));
      insert(8,
             new OperInfo(null,
                          new RemoteHandler(__sendRemind),
                          null));
      insert(9,
             new OperInfo(null,
                          new RemoteHandler(__pushCopy),
                          null));
      insert(10,
             new OperInfo(null,
                          new RemoteHandler(__sendPushCopyCode),
                          null));
    }

    /// <summary>
    /// Parses buf by the type name "TeamList" and casts the result. If the parser returns an object
    /// of another type, the explicit cast throws InvalidCastException before the delegate runs; a
    /// null result passes the cast and reaches the delegate as null.
    /// </summary>
    private int __updateTeam(Context cont,
                             ByteArray buf)
    {
       TeamList a = (TeamList)Protocol.parseFromArray("TeamList", buf);
       // With no delegate assigned, the parsed message is dropped after a trace, so updateTeam
       // must be set before this object can receive traffic.
       if (updateTeam != null) 
          updateTeam(cont, a);
       else
          ObjectMgr.trace("function updateTeam must override!");
        // Returns 0 on both branches, so a missing delegate shows only in the trace and never in
        // the return value.
        return 0;
    }
    public delegate void updateTeamHandler(Context cont,
                                           TeamList msg);
    /// <summary>
    /// A public delegate field rather than an event: += chains several handlers that run in the
    /// order added, while = replaces any already attached, including from outside this class.
    /// </summary>
    public updateTeamHandler updateTeam;

    /// <summary>
    /// Index 1 receives a TeamMember; the handling is the same parse, check, forward and return 0
    /// sequence as __updateTeam.
    /// </summary>
    private int __sendRequest(Context cont,
                              ByteArray buf)
    {
       TeamMember a = (TeamMember)Protocol.parseFromArray("TeamMember", buf);
       if (sendRequest != null) 
          sendRequest(cont, a);
       else
          ObjectMgr.trace("function sendRequest must override!");
        return 0;
    }
    public delegate void sendRequestHandler(Context cont,
                                            TeamMember msg);
    public sendRequestHandler sendRequest;

    /// <summary>
    /// Index 2 receives a TeamInfo, forwarded with the Context to sendAsk.
    /// </summary>
    private int __sendAsk(Context cont,
                          ByteArray buf)
    {
       TeamInfo a = (TeamInfo)Protocol.parseFromArray("TeamInfo", buf);
       if (sendAsk != null) 
          sendAsk(cont, a);
       else
          ObjectMgr.trace("function sendAsk must override!");
        return 0;
    }
    public delegate void sendAskHandler(Context cont,
                                        TeamInfo msg);
    public sendAskHandler sendAsk;

    /// <summary>
    /// Index 3 parses a RetCode. Index 10 parses the same type, so the two can be told apart only
    /// by the index they arrive on.
    /// </summary>
    private int __leaveTeam(Context cont,
                            ByteArray buf)
    {
       RetCode a = (RetCode)Protocol.parseFromArray("RetCode", buf);
       if (leaveTeam != null) 
          leaveTeam(cont, a);
       else
          ObjectMgr.trace("function leaveTeam must override!");
        return 0;
    }
    public delegate void leaveTeamHandler(Context cont,
                                          RetCode msg);
    public leaveTeamHandler leaveTeam;

    /// <summary>
    /// Index 4 receives a TeamMatching for setMatchingState.
    /// </summary>
    private int __setMatchingState(Context cont,
                                   ByteArray buf)
    {
       TeamMatching a = (TeamMatching)Protocol.parseFromArray("TeamMatching", buf);
       if (setMatchingState != null) 
          setMatchingState(cont, a);
       else
          ObjectMgr.trace("function setMatchingState must override!");
        return 0;
    }
    public delegate void setMatchingStateHandler(Context cont,
                                                 TeamMatching msg);
    public setMatchingStateHandler setMatchingState;

    /// <summary>
    /// Index 5 receives a TeamCopyList.
    /// </summary>
    private int __sendEnterCopy(Context cont,
                                ByteArray buf)
    {
       TeamCopyList a = (TeamCopyList)Protocol.parseFromArray("TeamCopyList", buf);
       if (sendEnterCopy != null) 
          sendEnterCopy(cont, a);
       else
          ObjectMgr.trace("function sendEnterCopy must override!");
        return 0;
    }
    public delegate void sendEnterCopyHandler(Context cont,
                                              TeamCopyList msg);
    public sendEnterCopyHandler sendEnterCopy;

    /// <summary>
    /// Index 6 receives an ObjIdEx for refuseEnterCopy.
    /// </summary>
    private int __refuseEnterCopy(Context cont,
                                  ByteArray buf)
    {
       ObjIdEx a = (ObjIdEx)Protocol.parseFromArray("ObjIdEx", buf);
       if (refuseEnterCopy != null) 
          refuseEnterCopy(cont, a);
       else
          ObjectMgr.trace("function refuseEnterCopy must override!");
        return 0;
    }
    public delegate void refuseEnterCopyHandler(Context cont,
                                                ObjIdEx msg);
    public refuseEnterCopyHandler refuseEnterCopy;

    /// <summary>
    /// No payload type: buf is never read, so the delegate gets only the Context and any bytes sent
    /// on index 7 are ignored.
    /// </summary>
    private int __clearEnterCopy(Context cont,
                                 ByteArray buf)
    {
       if (clearEnterCopy != null) 
          clearEnterCopy(cont);
       else
          ObjectMgr.trace("function clearEnterCopy must override!");
        return 0;
    }
    /// <summary>
    /// The signature has no message parameter, matching the handler above, which parses nothing.
    /// </summary>
    public delegate void clearEnterCopyHandler(Context cont);
    public clearEnterCopyHandler clearEnterCopy;

    /// <summary>
    /// Like __clearEnterCopy, this ignores buf and invokes its delegate with the Context alone; it
    /// is the handler for index 8.
    /// </summary>
    private int __sendRemind(Context cont,
                             ByteArray buf)
    {
       if (sendRemind != null) 
          sendRemind(cont);
       else
          ObjectMgr.trace("function sendRemind must override!");
        return 0;
    }
    public delegate void sendRemindHandler(Context cont);
    public sendRemindHandler sendRemind;

    /// <summary>
    /// Index 9 receives a TeamPush for pushCopy.
    /// </summary>
    private int __pushCopy(Context cont,
                           ByteArray buf)
    {
       TeamPush a = (TeamPush)Protocol.parseFromArray("TeamPush", buf);
       if (pushCopy != null) 
          pushCopy(cont, a);
       else
          ObjectMgr.trace("function pushCopy must override!");
        return 0;
    }
    public delegate void pushCopyHandler(Context cont,
                                         TeamPush msg);
    public pushCopyHandler pushCopy;

    /// <summary>
    /// Index 10 parses a RetCode, the same type as leaveTeam on index 3; handlers assigned to the
    /// two delegates receive identical message types.
    /// </summary>
    private int __sendPushCopyCode(Context cont,
                                   ByteArray buf)
    {
       RetCode a = (RetCode)Protocol.parseFromArray("RetCode", buf);
       if (sendPushCopyCode != null) 
          sendPushCopyCode(cont, a);
       else
          ObjectMgr.trace("function sendPushCopyCode must override!");
        return 0;
    }
    public delegate void sendPushCopyCodeHandler(Context cont,
                                                 RetCode msg);
    public sendPushCopyCodeHandler sendPushCopyCode;


  }
}

// C2U HonorStore
namespace idlrpc
{
  /// <summary>
  /// Request side of the honor store: four operations at indices 0 to 3. Each OperInfo fills the
  /// response and exception slots and leaves the remote-handler slot null, the reverse of the
  /// receive-only classes.
  /// </summary>
  public class RPCC2UHonorStore : RpcObject
  {
    public const string __identity = "C2UHonorStore";
    public RPCC2UHonorStore()
    {
      identity = __identity;
      // (1, 23) is the same pair every C2U class in this document uses, and the reverse of the U2C
      // classes' (23, 1).
      netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
      // The index pairs this reply handler with getHonorStore_async, which sends with __async(0,
      // ...); the index in each sender must match the index of its insert, or replies would be
      // parsed as the wrong type.
      insert(0,
             new OperInfo(new ResponseHandler(__getHonorStore_response),
                          null,
                          new ExceptionHandler(__getHonorStore_exception)));
      insert(1,
             new OperInfo(new ResponseHandler(__buyGoods_response),
                          null,
                          new ExceptionHandler(__buyGoods_exception)));
      insert(2,
             new OperInfo(new ResponseHandler(__getHonorTask_response),
                          null,
                          new ExceptionHandler(__getHonorTask_exception)));
      insert(3,
             new OperInfo(new ResponseHandler(__getTaskAward_response),
                          null,
                          new ExceptionHandler(__getTaskAward_exception)));
    }

    /// <summary>
    /// Sends on index 0 with a null payload, because this request has no body. It passes this, so
    /// the reply is handled by this object's OperInfo at index 0, and time_out defaults to 10 here
    /// as in every sender in this document.
    /// </summary>
    public void getHonorStore_async(int time_out = 10)
    {
      __async(0, null, this, time_out);
    }
    /// <summary>
    /// Sends the BuyHonorGoods on index 1; the reply arrives as a RetCode in __buyGoods_response.
    /// </summary>
    public void buyGoods_async(BuyHonorGoods msg, int time_out = 10)
    {
      __async(1, msg, this, time_out);
    }
    /// <summary>
    /// Index 2 again carries no payload; the reply is parsed as a HonorTaskList.
    /// </summary>
    public void getHonorTask_async(int time_out = 10)
    {
      __async(2, null, this, time_out);
    }
    /// <summary>
    /// Sends an Int on index 3; its reply is also a RetCode, like buyGoods, so the two differ only
    /// by index.
    /// </summary>
    public void getTaskAward_async(Int msg, int time_out = 10)
    {
      __async(3, msg, this, time_out);
    }


    /// <summary>
    /// Parses the reply as HonorStore and gives it to ObjectMgr.response before the user delegate.
    /// ObjectMgr.response is therefore called for every parsed reply, including when
    /// getHonorStore_response is unset and only a trace follows.
    /// </summary>
    private void __getHonorStore_response(ByteArray buf) 
    {
       HonorStore msg = (HonorStore)Protocol.parseFromArray("HonorStore", buf);
       ObjectMgr.response(msg);
       if (getHonorStore_response != null) 
          getHonorStore_response(msg);
       else
          ObjectMgr.trace("function getHonorStore must override!");
    }
    /// <summary>
    /// Gets the int error for operation 0 and forwards it unchanged. Nothing is parsed and
    /// ObjectMgr.response is not called on this path; the trace text is the same as the response
    /// path's, so the log alone does not say which delegate was missing.
    /// </summary>
    private void __getHonorStore_exception(int err)
    {
       if (getHonorStore_exception != null)
          getHonorStore_exception(err);
       else
          ObjectMgr.trace("function getHonorStore must override!");
    }
    public delegate void getHonorStore_responseHandler(HonorStore msg);
    public delegate void getHonorStore_exceptionHandler(int error);
    /// <summary>
    /// Assign both this and getHonorStore_exception: each one covers only its own path, and the
    /// other path falls back to a trace.
    /// </summary>
    public getHonorStore_responseHandler getHonorStore_response;
    public getHonorStore_exceptionHandler getHonorStore_exception;

    /// <summary>
    /// Same order as __getHonorStore_response: parse as RetCode, call ObjectMgr.response, then the
    /// delegate or a trace.
    /// </summary>
    private void __buyGoods_response(ByteArray buf) 
    {
       RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
       ObjectMgr.response(msg);
       if (buyGoods_response != null) 
          buyGoods_response(msg);
       else
          ObjectMgr.trace("function buyGoods must override!");
    }
    private void __buyGoods_exception(int err)
    {
       if (buyGoods_exception != null)
          buyGoods_exception(err);
       else
          ObjectMgr.trace("function buyGoods must override!");
    }
    public delegate void buyGoods_responseHandler(RetCode msg);
    public delegate void buyGoods_exceptionHandler(int error);
    public buyGoods_responseHandler buyGoods_response;
    public buyGoods_exceptionHandler buyGoods_exception;

    /// <summary>
    /// The reply type HonorTaskList is the same one RPCU2CHonorStore receives unprompted on its
    /// index 1, so one handler method can serve both delegates.
    /// </summary>
    private void __getHonorTask_response(ByteArray buf) 
    {
       HonorTaskList msg = (HonorTaskList)Protocol.parseFromArray("HonorTaskList", buf);
       ObjectMgr.response(msg);
       if (getHonorTask_response != null) 
          getHonorTask_response(msg);
       else
          ObjectMgr.trace("function getHonorTask must override!");
    }
    private void __getHonorTask_exception(int err)
    {
       if (getHonorTask_exception != null)
          getHonorTask_exception(err);
       else
          ObjectMgr.trace("function getHonorTask must override!");
    }
    public delegate void getHonorTask_responseHandler(HonorTaskList msg);
    public delegate void getHonorTask_exceptionHandler(int error);
    public getHonorTask_responseHandler getHonorTask_response;
    public getHonorTask_exceptionHandler getHonorTask_exception;

    /// <summary>
    /// Parses a RetCode for the reply to index 3.
    /// </summary>
    private void __getTaskAward_response(ByteArray buf) 
    {
       RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
       ObjectMgr.response(msg);
       if (getTaskAward_response != null) 
          getTaskAward_response(msg);
       else
          ObjectMgr.trace("function getTaskAward must override!");
    }
    private void __getTaskAward_exception(int err)
    {
       if (getTaskAward_exception != null)
          getTaskAward_exception(err);
       else
          ObjectMgr.trace("function getTaskAward must override!");
    }
    public delegate void getTaskAward_responseHandler(RetCode msg);
    public delegate void getTaskAward_exceptionHandler(int error);
    public getTaskAward_responseHandler getTaskAward_response;
    public getTaskAward_exceptionHandler getTaskAward_exception;


  }
}

// U2C HonorStore
namespace idlrpc
{
  /// <summary>
  /// Receive-only counterpart to RPCC2UHonorStore, with two pushed operations at indices 0 and 1
  /// that carry the same types the request side gets as replies.
  /// </summary>
  public class RPCU2CHonorStore : RpcObject
  {
    public const string __identity = "U2CHonorStore";
    public RPCU2CHonorStore()
    {
      identity = __identity;
      netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
      insert(0,
             new OperInfo(null,
                          new RemoteHandler(__updateHonorStore),
                          null));
      insert(1,
             new OperInfo(null,
                          new RemoteHandler(__updateHonorTask),
                          null));
    }

    /// <summary>
    /// Parses a HonorStore and forwards it with the Context; it returns 0 whether or not
    /// updateHonorStore is set.
    /// </summary>
    private int __updateHonorStore(Context cont,
                                   ByteArray buf)
    {
       HonorStore a = (HonorStore)Protocol.parseFromArray("HonorStore", buf);
       if (updateHonorStore != null) 
          updateHonorStore(cont, a);
       else
          ObjectMgr.trace("function updateHonorStore must override!");
        return 0;
    }
    public delegate void updateHonorStoreHandler(Context cont,
                                                 HonorStore msg);
    public updateHonorStoreHandler updateHonorStore;

    /// <summary>
    /// Index 1 parses a HonorTaskList for updateHonorTask.
    /// </summary>
    private int __updateHonorTask(Context cont,
                                  ByteArray buf)
    {
       HonorTaskList a = (HonorTaskList)Protocol.parseFromArray("HonorTaskList", buf);
       if (updateHonorTask != null) 
          updateHonorTask(cont, a);
       else
          ObjectMgr.trace("function updateHonorTask must override!");
        return 0;
    }
    public delegate void updateHonorTaskHandler(Context cont,
                                                HonorTaskList msg);
    public updateHonorTaskHandler updateHonorTask;


  }
}

// C2U Daily
namespace idlrpc
{
  /// <summary>
  /// Request side of the daily feature: four operations at indices 0 to 3, each with response and
  /// exception handlers and no remote handler.
  /// </summary>
  public class RPCC2UDaily : RpcObject
  {
    public const string __identity = "C2UDaily";
    public RPCC2UDaily()
    {
      identity = __identity;
      netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
      insert(0,
             new OperInfo(new ResponseHandler(__getDaily_response),
                          null,
                          new ExceptionHandler(__getDaily_exception)));
      insert(1,
             new OperInfo(new ResponseHandler(__getActiveAward_response),
                          null,
                          new ExceptionHandler(__getActiveAward_exception)));
      insert(2,
             new OperInfo(new ResponseHandler(__retrieve_response),
                          null,
                          new ExceptionHandler(__retrieve_exception)));
      insert(3,
             new OperInfo(new ResponseHandler(__oneKeyRetrieve_response),
                          null,
                          new ExceptionHandler(__oneKeyRetrieve_exception)));
    }

    /// <summary>
    /// Sends on index 0 with a null payload; the reply is parsed as DailyInfo.
    /// </summary>
    public void getDaily_async(int time_out = 10)
    {
      __async(0, null, this, time_out);
    }
    /// <summary>
    /// Index 1 carries an Int. Three of the four operations here, indices 1 to 3, all reply with
    /// RetCode.
    /// </summary>
    public void getActiveAward_async(Int msg, int time_out = 10)
    {
      __async(1, msg, this, time_out);
    }
    /// <summary>
    /// Index 2 is the only sender in this class that takes a Retrieve payload.
    /// </summary>
    public void retrieve_async(Retrieve msg, int time_out = 10)
    {
      __async(2, msg, this, time_out);
    }
    /// <summary>
    /// Index 3 sends an Int, the same payload type as getActiveAward_async, so the index alone
    /// decides which operation runs.
    /// </summary>
    public void oneKeyRetrieve_async(Int msg, int time_out = 10)
    {
      __async(3, msg, this, time_out);
    }


    /// <summary>
    /// Parses DailyInfo, passes it to ObjectMgr.response, then to getDaily_response or a trace.
    /// </summary>
    private void __getDaily_response(ByteArray buf) 
    {
       DailyInfo msg = (DailyInfo)Protocol.parseFromArray("DailyInfo", buf);
       ObjectMgr.response(msg);
       if (getDaily_response != null) 
          getDaily_response(msg);
       else
          ObjectMgr.trace("function getDaily must override!");
    }
    /// <summary>
    /// Forwards the int error for index 0; no parse and no ObjectMgr.response call take place on
    /// this path.
    /// </summary>
    private void __getDaily_exception(int err)
    {
       if (getDaily_exception != null)
          getDaily_exception(err);
       else
          ObjectMgr.trace("function getDaily must override!");
    }
    public delegate void getDaily_responseHandler(DailyInfo msg);
    public delegate void getDaily_exceptionHandler(int error);
    public getDaily_responseHandler getDaily_response;
    public getDaily_exceptionHandler getDaily_exception;

    /// <summary>
    /// The reply to index 1, parsed as RetCode and reported to ObjectMgr.response before the
    /// delegate.
    /// </summary>
    private void __getActiveAward_response(ByteArray buf) 
    {
       RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
       ObjectMgr.response(msg);
       if (getActiveAward_response != null) 
          getActiveAward_response(msg);
       else
          ObjectMgr.trace("function getActiveAward must override!");
    }
    private void __getActiveAward_exception(int err)
    {
       if (getActiveAward_exception != null)
          getActiveAward_exception(err);
       else
          ObjectMgr.trace("function getActiveAward must override!");
    }
    public delegate void getActiveAward_responseHandler(RetCode msg);
    public delegate void getActiveAward_exceptionHandler(int error);
    public getActiveAward_responseHandler getActiveAward_response;
    public getActiveAward_exceptionHandler getActiveAward_exception;

    /// <summary>
    /// The reply to index 2, handled the same way as the other RetCode replies.
    /// </summary>
    private void __retrieve_response(ByteArray buf) 
    {
       RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
       ObjectMgr.response(msg);
       if (retrieve_response != null) 
          retrieve_response(msg);
       else
          ObjectMgr.trace("function retrieve must override!");
    }
    private void __retrieve_exception(int err)
    {
       if (retrieve_exception != null)
          retrieve_exception(err);
       else
          ObjectMgr.trace("function retrieve must override!");
    }
    public delegate void retrieve_responseHandler(RetCode msg);
    public delegate void retrieve_exceptionHandler(int error);
    public retrieve_responseHandler retrieve_response;
    public retrieve_exceptionHandler retrieve_exception;

    /// <summary>
    /// The reply to index 3; delegates assigned to retrieve_response and oneKeyRetrieve_response
    /// receive identical RetCode types.
    /// </summary>
    private void __oneKeyRetrieve_response(ByteArray buf) 
    {
       RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
       ObjectMgr.response(msg);
       if (oneKeyRetrieve_response != null) 
          oneKeyRetrieve_response(msg);
       else
          ObjectMgr.trace("function oneKeyRetrieve must override!");
    }
    private void __oneKeyRetrieve_exception(int err)
    {
       if (oneKeyRetrieve_exception != null)
          oneKeyRetrieve_exception(err);
       else
          ObjectMgr.trace("function oneKeyRetrieve must override!");
    }
    public delegate void oneKeyRetrieve_responseHandler(RetCode msg);
    public delegate void oneKeyRetrieve_exceptionHandler(int error);
    public oneKeyRetrieve_responseHandler oneKeyRetrieve_response;
    public oneKeyRetrieve_exceptionHandler oneKeyRetrieve_exception;


  }
}

// U2C Daily
namespace idlrpc
{
  /// <summary>
  /// Receive-only daily endpoint with seven operations at indices 0 to 6, each parsed to its own
  /// message type and forwarded with the Context.
  /// </summary>
  public class RPCU2CDaily : RpcObject
  {
    public const string __identity = "U2CDaily";
    public RPCU2CDaily()
    {
      identity = __identity;
      netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
      insert(0,
             new OperInfo(null,
                          new RemoteHandler(__updateDailyTask),
                          null));
      insert(1,
             new OperInfo(null,
                          new RemoteHandler(__updateActiveAward),
                          null));
      insert(2,
             new OperInfo(null,
                          new RemoteHandler(__updateOfflineTm),
                          null));
      insert(3,
             new OperInfo(null,
                          new RemoteHandler(__updateDailyScore),
                          null));
      insert(4,
             new OperInfo(null,
                          new RemoteHandler(__updateLimitTask),
                          null));
      insert(5,
             new OperInfo(null,
                          new RemoteHandler(__updateRetrieve),
                          null));
      insert(6,
             new OperInfo(null,
                          new RemoteHandler(__updateAllRetrieve),
                          null));
    }

    /// <summary>
    /// Parses a DailyTask for index 0 and returns 0 on both branches.
    /// </summary>
    private int __updateDailyTask(Context cont,
                                  ByteArray buf)
    {
       DailyTask a = (DailyTask)Protocol.parseFromArray("DailyTask", buf);
       if (updateDailyTask != null) 
          updateDailyTask(cont, a);
       else
          ObjectMgr.trace("function updateDailyTask must override!");
        return 0;
    }
    public delegate void updateDailyTaskHandler(Context cont,
                                                DailyTask msg);
    public updateDailyTaskHandler updateDailyTask;

    /// <summary>
    /// Index 1 parses a DailyAward.
    /// </summary>
    private int __updateActiveAward(Context cont,
                                    ByteArray buf)
    {
       DailyAward a = (DailyAward)Protocol.parseFromArray("DailyAward", buf);
       if (updateActiveAward != null) 
          updateActiveAward(cont, a);
       else
          ObjectMgr.trace("function updateActiveAward must override!");
        return 0;
    }
    public delegate void updateActiveAwardHandler(Context cont,
                                                  DailyAward msg);
    public updateActiveAwardHandler updateActiveAward;

    /// <summary>
    /// Index 2 parses the type registered under the name "Double".
    /// </summary>
    private int __updateOfflineTm(Context cont,
                                  ByteArray buf)
    {
       // msg.Double is written out in full because both System and msg are imported, so a bare
       // Double would be ambiguous between System.Double and msg.Double and would not compile.
       msg.Double a = (msg.Double)Protocol.parseFromArray("Double", buf);
       if (updateOfflineTm != null) 
          updateOfflineTm(cont, a);
       else
          ObjectMgr.trace("function updateOfflineTm must override!");
        return 0;
    }
    public delegate void updateOfflineTmHandler(Context cont,
                                                msg.Double msg);
    public updateOfflineTmHandler updateOfflineTm;

    /// <summary>
    /// Index 3 parses an Int. The bare name compiles because System declares Int32, not Int, so
    /// nothing collides.
    /// </summary>
    private int __updateDailyScore(Context cont,
                                   ByteArray buf)
    {
       Int a = (Int)Protocol.parseFromArray("Int", buf);
       if (updateDailyScore != null) 
          updateDailyScore(cont, a);
       else
          ObjectMgr.trace("function updateDailyScore must override!");
        return 0;
    }
    public delegate void updateDailyScoreHandler(Context cont,
                                                 Int msg);
    public updateDailyScoreHandler updateDailyScore;

    /// <summary>
    /// Index 4 parses a LimitTask.
    /// </summary>
    private int __updateLimitTask(Context cont,
                                  ByteArray buf)
    {
       LimitTask a = (LimitTask)Protocol.parseFromArray("LimitTask", buf);
       if (updateLimitTask != null) 
          updateLimitTask(cont, a);
       else
          ObjectMgr.trace("function updateLimitTask must override!");
        return 0;
    }
    public delegate void updateLimitTaskHandler(Context cont,
                                                LimitTask msg);
    public updateLimitTaskHandler updateLimitTask;

    /// <summary>
    /// Index 5 carries a single RetrieveInfo, and index 6 a RetrieveInfoList, so the handlers
    /// assigned to these two delegates should expect different shapes.
    /// </summary>
    private int __updateRetrieve(Context cont,
                                 ByteArray buf)
    {
       RetrieveInfo a = (RetrieveInfo)Protocol.parseFromArray("RetrieveInfo", buf);
       if (updateRetrieve != null) 
          updateRetrieve(cont, a);
       else
          ObjectMgr.trace("function updateRetrieve must override!");
        return 0;
    }
    public delegate void updateRetrieveHandler(Context cont,
                                               RetrieveInfo msg);
    public updateRetrieveHandler updateRetrieve;

    /// <summary>
    /// Index 6 parses a RetrieveInfoList for updateAllRetrieve.
    /// </summary>
    private int __updateAllRetrieve(Context cont,
                                    ByteArray buf)
    {
       RetrieveInfoList a = (RetrieveInfoList)Protocol.parseFromArray("RetrieveInfoList", buf);
       if (updateAllRetrieve != null) 
          updateAllRetrieve(cont, a);
       else
          ObjectMgr.trace("function updateAllRetrieve must override!");
        return 0;
    }
    public delegate void updateAllRetrieveHandler(Context cont,
                                                  RetrieveInfoList msg);
    public updateAllRetrieveHandler updateAllRetrieve;


  }
}

// U2C DailyEx
namespace idlrpc
{
  /// <summary>
  /// Has the same seven indices, payload types and member names as RPCU2CDaily; the two classes
  /// differ only in the identity string they set.
  /// </summary>
  public class RPCU2CDailyEx : RpcObject
  {
    /// <summary>
    /// This string is the only value that tells this class apart from RPCU2CDaily.
    /// </summary>
    public const string __identity = "U2CDailyEx";
    public RPCU2CDailyEx()
    {
      identity = __identity;
      netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
      insert(0,
             new OperInfo(null,
                          new RemoteHandler(__updateDailyTask),
                          null));
      insert(1,
             new OperInfo(null,
                          new RemoteHandler(__updateActiveAward),
                          null));
      insert(2,
             new OperInfo(null,
                          new RemoteHandler(__updateOfflineTm),
                          null));
      insert(3,
             new OperInfo(null,
                          new RemoteHandler(__updateDailyScore),
                          null));
      insert(4,
             new OperInfo(null,
                          new RemoteHandler(__updateLimitTask),
                          null));
      insert(5,
             new OperInfo(null,
                          new RemoteHandler(__updateRetrieve),
                          null));
      insert(6,
             new OperInfo(null,
                          new RemoteHandler(__updateAllRetrieve),
                          null));
    }

    /// <summary>
    /// Index 0 parses a DailyTask, as in RPCU2CDaily.
    /// </summary>
    private int __updateDailyTask(Context cont,
                                  ByteArray buf)
    {
       DailyTask a = (DailyTask)Protocol.parseFromArray("DailyTask", buf);
       if (updateDailyTask != null) 
          updateDailyTask(cont, a);
       else
          ObjectMgr.trace("function updateDailyTask must override!");
        return 0;
    }
    public delegate void updateDailyTaskHandler(Context cont,
                                                DailyTask msg);
    public updateDailyTaskHandler updateDailyTask;

    private int __updateActiveAward(Context cont,
                                    ByteArray buf)
    {
       DailyAward a = (DailyAward)Protocol.parseFromArray("DailyAward", buf);
       if (updateActiveAward != null) 
          updateActiveAward(cont, a);
       else
          ObjectMgr.trace("function updateActiveAward must override!");
        return 0;
    }
    public delegate void updateActiveAwardHandler(Context cont,
                                                  DailyAward msg);
    public updateActiveAwardHandler updateActiveAward;

    /// <summary>
    /// Index 2 also spells out msg.Double, because System is imported here too.
    /// </summary>
    private int __updateOfflineTm(Context cont,
                                  ByteArray buf)
    {
       msg.Double a = (msg.Double)Protocol.parseFromArray("Double", buf);
       if (updateOfflineTm != null) 
          updateOfflineTm(cont, a);
       else
          ObjectMgr.trace("function updateOfflineTm must override!");
        return 0;
    }
    public delegate void updateOfflineTmHandler(Context cont,
                                                msg.Double msg);
    public updateOfflineTmHandler updateOfflineTm;

    private int __updateDailyScore(Context cont,
                                   ByteArray buf)
    {
       Int a = (Int)Protocol.parseFromArray("Int", buf);
       if (updateDailyScore != null) 
          updateDailyScore(cont, a);
       else
          ObjectMgr.trace("function updateDailyScore must override!");
        return 0;
    }
    public delegate void updateDailyScoreHandler(Context cont,
                                                 Int msg);
    public updateDailyScoreHandler updateDailyScore;

    private int __updateLimitTask(Context cont,
                                  ByteArray buf)
    {
       LimitTask a = (LimitTask)Protocol.parseFromArray("LimitTask", buf);
       if (updateLimitTask != null) 
          updateLimitTask(cont, a);
       else
          ObjectMgr.trace("function updateLimitTask must override!");
        return 0;
    }
    public delegate void updateLimitTaskHandler(Context cont,
                                                LimitTask msg);
    public updateLimitTaskHandler updateLimitTask;

    private int __updateRetrieve(Context cont,
                                 ByteArray buf)
    {
       RetrieveInfo a = (RetrieveInfo)Protocol.parseFromArray("RetrieveInfo", buf);
       if (updateRetrieve != null) 
          updateRetrieve(cont, a);
       else
          ObjectMgr.trace("function updateRetrieve must override!");
        return 0;
    }
    public delegate void updateRetrieveHandler(Context cont,
                                               RetrieveInfo msg);
    public updateRetrieveHandler updateRetrieve;

    /// <summary>
    /// Index 6 parses a RetrieveInfoList and returns 0 whether or not updateAllRetrieve is set.
    /// </summary>
    private int __updateAllRetrieve(Context cont,
                                    ByteArray buf)
    {
       RetrieveInfoList a = (RetrieveInfoList)Protocol.parseFromArray("RetrieveInfoList", buf);
       if (updateAllRetrieve != null) 
          updateAllRetrieve(cont, a);
       else
          ObjectMgr.trace("function updateAllRetrieve must override!");
        return 0;
    }
    public delegate void updateAllRetrieveHandler(Context cont,
                                                  RetrieveInfoList msg);
    public updateAllRetrieveHandler updateAllRetrieve;


  }
}

namespace idlrpc
{
	/// <summary>
	///GirlGod
	/// </summary> 
	public class RPCC2UGirlGod : RpcObject
	{
		/// <summary>
		/// Copied into identity by the constructor, as in the classes above.
		/// </summary>
		public const string __identity = "C2UGirlGod";
		public RPCC2UGirlGod()
		{
			identity = __identity;
			// Uses the same (1, 23) pair as the other request-side classes.
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Method groups are passed directly here, and C# converts each one to the delegate type of
		// the OperInfo parameter; this is the same wiring the earlier classes spell out with new
		// ResponseHandler and new ExceptionHandler.
		insert(0, new OperInfo(__getGirlGod_response, null, __getGirlGod_exception));

		insert(1, new OperInfo(__promoteGirlGod_response, null, __promoteGirlGod_exception));

		insert(2, new OperInfo(__useXianDan_response, null, __useXianDan_exception));

		insert(3, new OperInfo(__activateHuanxing_response, null, __activateHuanxing_exception));

		insert(4, new OperInfo(__promoteHuanxing_response, null, __promoteHuanxing_exception));

		insert(5, new OperInfo(__changeMode_response, null, __changeMode_exception));

		// Index 6 is registered with all three slots null. isShowMode_async sends on this index,
		// and this class has no handler to route any reply or failure for it.
		insert(6, new OperInfo(null, null, null));

		insert(7, new OperInfo(__resolve_response, null, __resolve_exception));

		// Index 8 gets its own handlers even though its reply type, GirlGodExp, is the same as
		// index 1's.
		insert(8, new OperInfo(__autoPromoteGirlGod_response, null, __autoPromoteGirlGod_exception));


		}
		
		///_应答处理
		/// <param name="msg">GirlGod返回结果</param>
		public delegate void getGirlGod_responseHandler(msg.GirlGod msg);
		/// <summary>
		/// The explicit null only restates the default for a field; the response method tests for
		/// it and traces instead of invoking.
		/// </summary>
		public getGirlGod_responseHandler getGirlGod_response = null;
		///_异常处理
		public getGirlGod_exceptionHandler getGirlGod_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void getGirlGod_exceptionHandler(int error);
		///_ 获得
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void getGirlGod_async(int time_out=10)
		{
			// Sends on index 0 with no payload and this as the reply target; the reply is parsed
			// as GirlGod.
			__async(0, null, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">GirlGodExp返回结果</param>
		public delegate void promoteGirlGod_responseHandler(msg.GirlGodExp msg);
		public promoteGirlGod_responseHandler promoteGirlGod_response = null;
		///_异常处理
		public promoteGirlGod_exceptionHandler promoteGirlGod_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void promoteGirlGod_exceptionHandler(int error);
		///_ 培养
		/// <param name="msg">type参数

		///:1 元神培养丹</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void promoteGirlGod_async(msg.Double msg, int time_out=10)
		{
			// Index 1 sends a Double and gets a GirlGodExp back in __promoteGirlGod_response.
			__async(1, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void useXianDan_responseHandler(msg.RetCode msg);
		public useXianDan_responseHandler useXianDan_response = null;
		///_异常处理
		public useXianDan_exceptionHandler useXianDan_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void useXianDan_exceptionHandler(int error);
		///_ 使用
		/// <param name="msg">group参数

		///1:元神    pos

		///:dbId

		///数量
		///group参数

		///,2:幻形    pos

		///0</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void useXianDan_async(msg.Double msg, int time_out=10)
		{
			// Index 2 sends a Double; the reply is a RetCode.
			__async(2, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void activateHuanxing_responseHandler(msg.RetCode msg);
		public activateHuanxing_responseHandler activateHuanxing_response = null;
		///_异常处理
		public activateHuanxing_exceptionHandler activateHuanxing_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void activateHuanxing_exceptionHandler(int error);
		///_ 激活幻形
		/// <param name="msg">激活的幻形id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void activateHuanxing_async(msg.Int msg, int time_out=10)
		{
			// Index 3 sends an Int; the reply is handled by __activateHuanxing_response.
			__async(3, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void promoteHuanxing_responseHandler(msg.RetCode msg);
		public promoteHuanxing_responseHandler promoteHuanxing_response = null;
		///_异常处理
		public promoteHuanxing_exceptionHandler promoteHuanxing_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void promoteHuanxing_exceptionHandler(int error);
		///_ 突破幻形
		/// <param name="msg">突破的幻形id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void promoteHuanxing_async(msg.Int msg, int time_out=10)
		{
			// Index 4 sends an Int, the same payload type as index 3, so the index alone selects
			// activate or promote.
			__async(4, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void changeMode_responseHandler(msg.RetCode msg);
		public changeMode_responseHandler changeMode_response = null;
		///_异常处理
		public changeMode_exceptionHandler changeMode_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void changeMode_exceptionHandler(int error);
		///_ 切换状态
		/// <param name="msg">状态

		///1元神状态

		///0幻形状态</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void changeMode_async(msg.Int msg, int time_out=10)
		{
			// Index 5 sends an Int.
			__async(5, msg, this, time_out);
		}
		
		///_ 是否显示模式
		/// <param name="msg">是否显示</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void isShowMode_async(msg.Bool msg, int time_out=10)
		{
			// Unlike every other sender in this class, this one passes null instead of this as the
			// third argument to __async, and no isShowMode response or exception delegate is
			// declared, so callers get no callback for it.
			__async(6, msg, null, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void resolve_responseHandler(msg.RetCode msg);
		public resolve_responseHandler resolve_response = null;
		///_异常处理
		public resolve_exceptionHandler resolve_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void resolve_exceptionHandler(int error);
		///_ 分解物品
		/// <param name="msg">分解物品信息</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void resolve_async(msg.ResolveItem msg, int time_out=10)
		{
			// Index 7 sends a ResolveItem; the reply is a RetCode.
			__async(7, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">GirlGodExp返回结果</param>
		public delegate void autoPromoteGirlGod_responseHandler(msg.GirlGodExp msg);
		public autoPromoteGirlGod_responseHandler autoPromoteGirlGod_response = null;
		///_异常处理
		public autoPromoteGirlGod_exceptionHandler autoPromoteGirlGod_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void autoPromoteGirlGod_exceptionHandler(int error);
		///_ 一键培养
		/// <param name="msg">type传入1</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void autoPromoteGirlGod_async(msg.Double msg, int time_out=10)
		{
			// Index 8 sends a Double, like index 1, and its reply is parsed by its own
			// __autoPromoteGirlGod_response.
			__async(8, msg, this, time_out);
		}
		/// <summary>
		/// Uses an early return instead of else, with the same outcome as the if/else form earlier
		/// in this document: parse, ObjectMgr.response, then the delegate or a trace.
		/// </summary>
		private void __getGirlGod_response(ByteArray buf)
		{
			msg.GirlGod msg = (msg.GirlGod) Protocol.parseFromArray("GirlGod",buf);
			ObjectMgr.response(msg);
			if (getGirlGod_response != null)
			{
				getGirlGod_response(msg);
				return;
			}
			ObjectMgr.trace("function getGirlGod must override!");
		}

		/// <summary>
		/// Forwards the int error for index 0 unchanged; there is no parse and no
		/// ObjectMgr.response call on this path.
		/// </summary>
		private void __getGirlGod_exception(int err)
		{
			if (getGirlGod_exception != null)
			{
				getGirlGod_exception(err);
				return ;
			}
			ObjectMgr.trace("function getGirlGod must override!");
		}

		/// <summary>
		/// Parses the reply to index 1 as GirlGodExp.
		/// </summary>
		private void __promoteGirlGod_response(ByteArray buf)
		{
			msg.GirlGodExp msg = (msg.GirlGodExp) Protocol.parseFromArray("GirlGodExp",buf);
			ObjectMgr.response(msg);
			if (promoteGirlGod_response != null)
			{
				promoteGirlGod_response(msg);
				return;
			}
			ObjectMgr.trace("function promoteGirlGod must override!");
		}

		/// <summary>
		/// The error path for index 1; its trace text matches the response path's.
		/// </summary>
		private void __promoteGirlGod_exception(int err)
		{
			if (promoteGirlGod_exception != null)
			{
				promoteGirlGod_exception(err);
				return ;
			}
			ObjectMgr.trace("function promoteGirlGod must override!");
		}

		/// <summary>
		/// Parses the reply to index 2 as RetCode.
		/// </summary>
		private void __useXianDan_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (useXianDan_response != null)
			{
				useXianDan_response(msg);
				return;
			}
			ObjectMgr.trace("function useXianDan must override!");
		}

		private void __useXianDan_exception(int err)
		{
			if (useXianDan_exception != null)
			{
				useXianDan_exception(err);
				return ;
			}
			ObjectMgr.trace("function useXianDan must override!");
		}

		/// <summary>
		/// The reply to index 3, as a RetCode.
		/// </summary>
		private void __activateHuanxing_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (activateHuanxing_response != null)
			{
				activateHuanxing_response(msg);
				return;
			}
			ObjectMgr.trace("function activateHuanxing must override!");
		}

		private void __activateHuanxing_exception(int err)
		{
			if (activateHuanxing_exception != null)
			{
				activateHuanxing_exception(err);
				return ;
			}
			ObjectMgr.trace("function activateHuanxing must override!");
		}

		/// <summary>
		/// The reply to index 4, as a RetCode.
		/// </summary>
		private void __promoteHuanxing_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (promoteHuanxing_response != null)
			{
				promoteHuanxing_response(msg);
				return;
			}
			ObjectMgr.trace("function promoteHuanxing must override!");
		}

		private void __promoteHuanxing_exception(int err)
		{
			if (promoteHuanxing_exception != null)
			{
				promoteHuanxing_exception(err);
				return ;
			}
			ObjectMgr.trace("function promoteHuanxing must override!");
		}

		/// <summary>
		/// The reply to index 5, as a RetCode.
		/// </summary>
		private void __changeMode_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (changeMode_response != null)
			{
				changeMode_response(msg);
				return;
			}
			ObjectMgr.trace("function changeMode must override!");
		}

		private void __changeMode_exception(int err)
		{
			if (changeMode_exception != null)
			{
				changeMode_exception(err);
				return ;
			}
			ObjectMgr.trace("function changeMode must override!");
		}

		/// <summary>
		/// The reply to index 7. Index 6 has no counterpart, because its OperInfo holds no response
		/// handler.
		/// </summary>
		private void __resolve_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (resolve_response != null)
			{
				resolve_response(msg);
				return;
			}
			ObjectMgr.trace("function resolve must override!");
		}

		private void __resolve_exception(int err)
		{
			if (resolve_exception != null)
			{
				resolve_exception(err);
				return ;
			}
			ObjectMgr.trace("function resolve must override!");
		}

		/// <summary>
		/// The reply to index 8, parsed as GirlGodExp; a delegate written for
		/// promoteGirlGod_response has the same shape and could be reused here.
		/// </summary>
		private void __autoPromoteGirlGod_response(ByteArray buf)
		{
			msg.GirlGodExp msg = (msg.GirlGodExp) Protocol.parseFromArray("GirlGodExp",buf);
			ObjectMgr.response(msg);
			if (autoPromoteGirlGod_response != null)
			{
				autoPromoteGirlGod_response(msg);
				return;
			}
			ObjectMgr.trace("function autoPromoteGirlGod must override!");
		}

		/// <summary>
		/// The error path for index 8, the last registered operation.
		/// </summary>
		private void __autoPromoteGirlGod_exception(int err)
		{
			if (autoPromoteGirlGod_exception != null)
			{
				autoPromoteGirlGod_exception(err);
				return ;
			}
			ObjectMgr.trace("function autoPromoteGirlGod must override!");
		}

	}

	/// <summary>
	///GirlGod
	/// </summary> 
	public class RPCU2CGirlGod : RpcObject
	{
		public const string __identity = "U2CGirlGod";
		/// <summary>
		/// Receive-only girl god endpoint with six operations at indices 0 to 5. Method groups fill
		/// only the middle OperInfo slot.
		/// </summary>
		public RPCU2CGirlGod()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		insert(0, new OperInfo(null, __upGirlGod, null));

		insert(1, new OperInfo(null, __upGirlGodBase, null));

		insert(2, new OperInfo(null, __upXianDan, null));

		insert(3, new OperInfo(null, __upGirlGodHuanXing, null));

		insert(4, new OperInfo(null, __upShowId, null));

		// Index 5 receives a Bool for upIsShowMode; it is the only operation in this class without
		// a doc comment on its delegate.
		insert(5, new OperInfo(null, __upIsShowMode, null));


		}
		

		///_ GirlGod信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">GirlGod</param>
		public delegate void upGirlGodHandler(Context cont, msg.GirlGod msg);

		///_ GirlGod信息
		public upGirlGodHandler upGirlGod = null;

		///_ 元神信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">GirlGodBase</param>
		public delegate void upGirlGodBaseHandler(Context cont, msg.GirlGodBase msg);

		///_ 元神信息
		public upGirlGodBaseHandler upGirlGodBase = null;

		///_ 仙丹信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Items</param>
		public delegate void upXianDanHandler(Context cont, msg.Items msg);

		///_ 仙丹信息
		public upXianDanHandler upXianDan = null;

		///_ 幻形信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">GirlGodHuanXing</param>
		public delegate void upGirlGodHuanXingHandler(Context cont, msg.GirlGodHuanXing msg);

		///_ 幻形信息
		public upGirlGodHuanXingHandler upGirlGodHuanXing = null;

		///_ 原身id
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Int</param>
		public delegate void upShowIdHandler(Context cont, msg.Int msg);

		///_ 原身id
		public upShowIdHandler upShowId = null;

		public delegate void upIsShowModeHandler(Context cont, msg.Bool msg);

		/// <summary>
		/// As with the other delegate fields, = null is the default; __upIsShowMode traces when it
		/// is still unset.
		/// </summary>
		public upIsShowModeHandler upIsShowMode = null;
		/// <summary>
		/// Parses a GirlGod and forwards it with the Context, returning 0 on both branches.
		/// </summary>
		private int __upGirlGod(Context cont, ByteArray buf)
		{
			msg.GirlGod msg = (msg.GirlGod) Protocol.parseFromArray("GirlGod",buf);
				if (upGirlGod != null)
				{
					upGirlGod(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upGirlGod must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 1 parses a GirlGodBase.
		/// </summary>
		private int __upGirlGodBase(Context cont, ByteArray buf)
		{
			msg.GirlGodBase msg = (msg.GirlGodBase) Protocol.parseFromArray("GirlGodBase",buf);
				if (upGirlGodBase != null)
				{
					upGirlGodBase(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upGirlGodBase must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 2 parses the type named "Items" for upXianDan.
		/// </summary>
		private int __upXianDan(Context cont, ByteArray buf)
		{
			msg.Items msg = (msg.Items) Protocol.parseFromArray("Items",buf);
				if (upXianDan != null)
				{
					upXianDan(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upXianDan must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 3 parses a GirlGodHuanXing.
		/// </summary>
		private int __upGirlGodHuanXing(Context cont, ByteArray buf)
		{
			msg.GirlGodHuanXing msg = (msg.GirlGodHuanXing) Protocol.parseFromArray("GirlGodHuanXing",buf);
				if (upGirlGodHuanXing != null)
				{
					upGirlGodHuanXing(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upGirlGodHuanXing must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 4 parses an Int for upShowId.
		/// </summary>
		private int __upShowId(Context cont, ByteArray buf)
		{
			msg.Int msg = (msg.Int) Protocol.parseFromArray("Int",buf);
				if (upShowId != null)
				{
					upShowId(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upShowId must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 5 parses a Bool, the same type the request side sends with isShowMode_async on its
		/// index 6.
		/// </summary>
		private int __upIsShowMode(Context cont, ByteArray buf)
		{
			msg.Bool msg = (msg.Bool) Protocol.parseFromArray("Bool",buf);
				if (upIsShowMode != null)
				{
					upIsShowMode(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upIsShowMode must override!");
				}
			return 0;

		}
	}

	/// <summary>
	///PetRide
	/// </summary> 
	public class RPCC2UPetRide : RpcObject
	{
		public const string __identity = "C2UPetRide";
		/// <summary>
		/// Request side of the pet ride feature: six operations at indices 0 to 5, and every slot
		/// has both a response and an exception handler.
		/// </summary>
		public RPCC2UPetRide()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		insert(0, new OperInfo(__getPetRideInfo_response, null, __getPetRideInfo_exception));

		insert(1, new OperInfo(__activateRide_response, null, __activateRide_exception));

		insert(2, new OperInfo(__resolveItem_response, null, __resolveItem_exception));

		insert(3, new OperInfo(__addGrade_response, null, __addGrade_exception));

		insert(4, new OperInfo(__changeState_response, null, __changeState_exception));

		insert(5, new OperInfo(__changeRide_response, null, __changeRide_exception));


		}
		
		///_应答处理
		/// <param name="msg">PetRideInfo返回结果</param>
		public delegate void getPetRideInfo_responseHandler(msg.PetRideInfo msg);
		public getPetRideInfo_responseHandler getPetRideInfo_response = null;
		///_异常处理
		public getPetRideInfo_exceptionHandler getPetRideInfo_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void getPetRideInfo_exceptionHandler(int error);
		///_ 同步坐骑信息
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void getPetRideInfo_async(int time_out=10)
		{
			// Sends on index 0 with no payload; the reply is parsed as PetRideInfo.
			__async(0, null, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void activateRide_responseHandler(msg.RetCode msg);
		public activateRide_responseHandler activateRide_response = null;
		///_异常处理
		public activateRide_exceptionHandler activateRide_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void activateRide_exceptionHandler(int error);
		///_ 激活坐骑
		/// <param name="msg">激活

		///id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void activateRide_async(msg.Int msg, int time_out=10)
		{
			// Index 1 sends an Int; replies on indices 1 to 5 are all RetCode.
			__async(1, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void resolveItem_responseHandler(msg.RetCode msg);
		public resolveItem_responseHandler resolveItem_response = null;
		///_异常处理
		public resolveItem_exceptionHandler resolveItem_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void resolveItem_exceptionHandler(int error);
		///_ 分解
		/// <param name="msg">分解物品信息</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void resolveItem_async(msg.ResolveItem msg, int time_out=10)
		{
			// Index 2 sends a ResolveItem, the same payload type as RPCC2UGirlGod.resolve_async.
			__async(2, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void addGrade_responseHandler(msg.RetCode msg);
		public addGrade_responseHandler addGrade_response = null;
		///_异常处理
		public addGrade_exceptionHandler addGrade_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void addGrade_exceptionHandler(int error);
		///_ 进阶坐骑
		/// <param name="msg">消耗

		///索引</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void addGrade_async(msg.Int msg, int time_out=10)
		{
			// Index 3 sends an Int.
			__async(3, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void changeState_responseHandler(msg.RetCode msg);
		public changeState_responseHandler changeState_response = null;
		///_异常处理
		public changeState_exceptionHandler changeState_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void changeState_exceptionHandler(int error);
		///_ 幻化状态
		/// <param name="msg">状态

		///0正常状态

		///1幻化状态</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void changeState_async(msg.Bool msg, int time_out=10)
		{
			// Index 4 takes a Bool, so the two states in its doc comment map to false and true.
			__async(4, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void changeRide_responseHandler(msg.RetCode msg);
		public changeRide_responseHandler changeRide_response = null;
		///_异常处理
		public changeRide_exceptionHandler changeRide_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void changeRide_exceptionHandler(int error);
		///_ 切换坐骑
		/// <param name="msg">切换坐骑

		///id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void changeRide_async(msg.Int msg, int time_out=10)
		{
			// Index 5 sends an Int, like indices 1 and 3; only the index tells these three
			// operations apart.
			__async(5, msg, this, time_out);
		}
		/// <summary>
		/// Parses PetRideInfo, passes it to ObjectMgr.response, then to the delegate or a trace.
		/// </summary>
		private void __getPetRideInfo_response(ByteArray buf)
		{
			msg.PetRideInfo msg = (msg.PetRideInfo) Protocol.parseFromArray("PetRideInfo",buf);
			ObjectMgr.response(msg);
			if (getPetRideInfo_response != null)
			{
				getPetRideInfo_response(msg);
				return;
			}
			ObjectMgr.trace("function getPetRideInfo must override!");
		}

		/// <summary>
		/// Forwards the int error for index 0; no parse and no ObjectMgr.response call.
		/// </summary>
		private void __getPetRideInfo_exception(int err)
		{
			if (getPetRideInfo_exception != null)
			{
				getPetRideInfo_exception(err);
				return ;
			}
			ObjectMgr.trace("function getPetRideInfo must override!");
		}

		/// <summary>
		/// The reply to index 1, as a RetCode.
		/// </summary>
		private void __activateRide_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (activateRide_response != null)
			{
				activateRide_response(msg);
				return;
			}
			ObjectMgr.trace("function activateRide must override!");
		}

		private void __activateRide_exception(int err)
		{
			if (activateRide_exception != null)
			{
				activateRide_exception(err);
				return ;
			}
			ObjectMgr.trace("function activateRide must override!");
		}

		/// <summary>
		/// The reply to index 2, as a RetCode.
		/// </summary>
		private void __resolveItem_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (resolveItem_response != null)
			{
				resolveItem_response(msg);
				return;
			}
			ObjectMgr.trace("function resolveItem must override!");
		}

		private void __resolveItem_exception(int err)
		{
			if (resolveItem_exception != null)
			{
				resolveItem_exception(err);
				return ;
			}
			ObjectMgr.trace("function resolveItem must override!");
		}

		/// <summary>
		/// The reply to index 3, as a RetCode.
		/// </summary>
		private void __addGrade_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (addGrade_response != null)
			{
				addGrade_response(msg);
				return;
			}
			ObjectMgr.trace("function addGrade must override!");
		}

		private void __addGrade_exception(int err)
		{
			if (addGrade_exception != null)
			{
				addGrade_exception(err);
				return ;
			}
			ObjectMgr.trace("function addGrade must override!");
		}

		/// <summary>
		/// The reply to index 4, as a RetCode.
		/// </summary>
		private void __changeState_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (changeState_response != null)
			{
				changeState_response(msg);
				return;
			}
			ObjectMgr.trace("function changeState must override!");
		}

		private void __changeState_exception(int err)
		{
			if (changeState_exception != null)
			{
				changeState_exception(err);
				return ;
			}
			ObjectMgr.trace("function changeState must override!");
		}

		/// <summary>
		/// The reply to index 5, as a RetCode.
		/// </summary>
		private void __changeRide_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (changeRide_response != null)
			{
				changeRide_response(msg);
				return;
			}
			ObjectMgr.trace("function changeRide must override!");
		}

		/// <summary>
		/// The error path for index 5, the last registered operation in this class.
		/// </summary>
		private void __changeRide_exception(int err)
		{
			if (changeRide_exception != null)
			{
				changeRide_exception(err);
				return ;
			}
			ObjectMgr.trace("function changeRide must override!");
		}

	}

	/// <summary>
	///PetRide
	/// </summary> 
	public class RPCU2CPetRide : RpcObject
	{
		public const string __identity = "U2CPetRide";
		/// <summary>
		/// Receive-only pet ride endpoint with five operations at indices 0 to 4.
		/// </summary>
		public RPCU2CPetRide()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		insert(0, new OperInfo(null, __upPetRideInfo, null));

		insert(1, new OperInfo(null, __upPetRide, null));

		insert(2, new OperInfo(null, __upState, null));

		// Indices 3 and 4 both carry an Int, so only the registration index decides whether
		// upRideId or upPetRideExp receives it.
		insert(3, new OperInfo(null, __upRideId, null));

		insert(4, new OperInfo(null, __upPetRideExp, null));


		}
		

		///_ PetRide信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">PetRideInfo</param>
		public delegate void upPetRideInfoHandler(Context cont, msg.PetRideInfo msg);

		///_ PetRide信息
		public upPetRideInfoHandler upPetRideInfo = null;

		///_ 坐骑信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">PetRide</param>
		public delegate void upPetRideHandler(Context cont, msg.PetRide msg);

		///_ 坐骑信息
		public upPetRideHandler upPetRide = null;

		///_ 状态信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Bool</param>
		public delegate void upStateHandler(Context cont, msg.Bool msg);

		///_ 状态信息
		public upStateHandler upState = null;

		///_ 坐骑id
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Int</param>
		public delegate void upRideIdHandler(Context cont, msg.Int msg);

		///_ 坐骑id
		public upRideIdHandler upRideId = null;

		///_ 坐骑经验的改变
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Int</param>
		public delegate void upPetRideExpHandler(Context cont, msg.Int msg);

		///_ 坐骑经验的改变
		public upPetRideExpHandler upPetRideExp = null;
		/// <summary>
		/// Parses a PetRideInfo, the same type the request side gets as its index 0 reply, and
		/// forwards it with the Context.
		/// </summary>
		private int __upPetRideInfo(Context cont, ByteArray buf)
		{
			msg.PetRideInfo msg = (msg.PetRideInfo) Protocol.parseFromArray("PetRideInfo",buf);
				if (upPetRideInfo != null)
				{
					upPetRideInfo(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upPetRideInfo must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 1 parses a single PetRide, not the PetRideInfo of index 0.
		/// </summary>
		private int __upPetRide(Context cont, ByteArray buf)
		{
			msg.PetRide msg = (msg.PetRide) Protocol.parseFromArray("PetRide",buf);
				if (upPetRide != null)
				{
					upPetRide(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upPetRide must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 2 parses a Bool for upState.
		/// </summary>
		private int __upState(Context cont, ByteArray buf)
		{
			msg.Bool msg = (msg.Bool) Protocol.parseFromArray("Bool",buf);
				if (upState != null)
				{
					upState(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upState must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 3 parses an Int for upRideId.
		/// </summary>
		private int __upRideId(Context cont, ByteArray buf)
		{
			msg.Int msg = (msg.Int) Protocol.parseFromArray("Int",buf);
				if (upRideId != null)
				{
					upRideId(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upRideId must override!");
				}
			return 0;

		}

		/// <summary>
		/// Index 4 parses an Int for upPetRideExp and returns 0 whether or not the delegate is set.
		/// </summary>
		private int __upPetRideExp(Context cont, ByteArray buf)
		{
			msg.Int msg = (msg.Int) Protocol.parseFromArray("Int",buf);
				if (upPetRideExp != null)
				{
					upPetRideExp(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upPetRideExp must override!");
				}
			return 0;

		}
	}
}
