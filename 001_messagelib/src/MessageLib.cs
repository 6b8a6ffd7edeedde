using System;
using rpc;
using msg;

// U2c team
namespace idlrpc
{
  public class RPCU2cTeam : RpcObject
  {
    public const string __identity = "U2cTeam";
    public RPCU2cTeam()
    {
      identity = __identity;
      netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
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

    private int __updateTeam(Context cont,
                             ByteArray buf)
    {
       TeamList a = (TeamList)Protocol.parseFromArray("TeamList", buf);
       if (updateTeam != null) 
          updateTeam(cont, a);
       else
          ObjectMgr.trace("function updateTeam must override!");
        return 0;
    }
    public delegate void updateTeamHandler(Context cont,
                                           TeamList msg);
    public updateTeamHandler updateTeam;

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

    private int __clearEnterCopy(Context cont,
                                 ByteArray buf)
    {
       if (clearEnterCopy != null) 
          clearEnterCopy(cont);
       else
          ObjectMgr.trace("function clearEnterCopy must override!");
        return 0;
    }
    public delegate void clearEnterCopyHandler(Context cont);
    public clearEnterCopyHandler clearEnterCopy;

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
  public class RPCC2UHonorStore : RpcObject
  {
    public const string __identity = "C2UHonorStore";
    public RPCC2UHonorStore()
    {
      identity = __identity;
      netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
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

    public void getHonorStore_async(int time_out = 10)
    {
      __async(0, null, this, time_out);
    }
    public void buyGoods_async(BuyHonorGoods msg, int time_out = 10)
    {
      __async(1, msg, this, time_out);
    }
    public void getHonorTask_async(int time_out = 10)
    {
      __async(2, null, this, time_out);
    }
    public void getTaskAward_async(Int msg, int time_out = 10)
    {
      __async(3, msg, this, time_out);
    }


    private void __getHonorStore_response(ByteArray buf) 
    {
       HonorStore msg = (HonorStore)Protocol.parseFromArray("HonorStore", buf);
       ObjectMgr.response(msg);
       if (getHonorStore_response != null) 
          getHonorStore_response(msg);
       else
          ObjectMgr.trace("function getHonorStore must override!");
    }
    private void __getHonorStore_exception(int err)
    {
       if (getHonorStore_exception != null)
          getHonorStore_exception(err);
       else
          ObjectMgr.trace("function getHonorStore must override!");
    }
    public delegate void getHonorStore_responseHandler(HonorStore msg);
    public delegate void getHonorStore_exceptionHandler(int error);
    public getHonorStore_responseHandler getHonorStore_response;
    public getHonorStore_exceptionHandler getHonorStore_exception;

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

    public void getDaily_async(int time_out = 10)
    {
      __async(0, null, this, time_out);
    }
    public void getActiveAward_async(Int msg, int time_out = 10)
    {
      __async(1, msg, this, time_out);
    }
    public void retrieve_async(Retrieve msg, int time_out = 10)
    {
      __async(2, msg, this, time_out);
    }
    public void oneKeyRetrieve_async(Int msg, int time_out = 10)
    {
      __async(3, msg, this, time_out);
    }


    private void __getDaily_response(ByteArray buf) 
    {
       DailyInfo msg = (DailyInfo)Protocol.parseFromArray("DailyInfo", buf);
       ObjectMgr.response(msg);
       if (getDaily_response != null) 
          getDaily_response(msg);
       else
          ObjectMgr.trace("function getDaily must override!");
    }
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
  public class RPCU2CDailyEx : RpcObject
  {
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
