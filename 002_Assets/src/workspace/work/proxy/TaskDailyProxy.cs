/*
 * Connects the daily-task screens to the server over the rpc layer. The constructor fetches two
 * registered RPC objects by name and assigns handlers to their push and response delegates. Each
 * handler writes the received message into the TaskDailyManager singleton, and most then broadcast
 * it as a PureMVC notification so views can redraw. The s-prefixed methods go the other way,
 * turning notification bodies into request messages. The small classes after the proxy are plain
 * data holders passed between the manager, the views and this proxy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using idlrpc;
using rpc;
using msg;
using PureMVC.Patterns;
using AssemblyCSharp;


public class TaskDailyProxy : Proxy
{
    IComparer con;
    public static string NAME = "TaskDailyProxy";

    RPCC2UDaily RPCC2UDaily;
    RPCU2CDailyEx RPCU2CDailyEx;

    /// <summary>
    /// Both lookups cast with as, so a missing or differently typed registration gives null and the
    /// delegate assignments below throw. The proxy therefore has to be created after both RPC
    /// objects are registered.
    /// </summary>
    public TaskDailyProxy() : base(NAME)
    {
        RPCC2UDaily = ObjectMgr.getRegisterBy("C2UDaily") as RPCC2UDaily;
        RPCU2CDailyEx = ObjectMgr.getRegisterBy("U2CDailyEx") as RPCU2CDailyEx;
        RPCU2CDailyEx.updateActiveAward = rupdateActiveAward;
        RPCU2CDailyEx.updateDailyScore = rUpdateDailyScore;
        RPCU2CDailyEx.updateDailyTask = rUpdateDailyTask;
        RPCU2CDailyEx.updateOfflineTm = rUpdateOfflineTm;
        RPCU2CDailyEx.updateLimitTask = rUpdateLimitTask;
        RPCU2CDailyEx.updateRetrieve = rUpdateResourceTask;
        RPCU2CDailyEx.updateActiveAward = rupdateActiveAward;
       

        // Replies to the requests sent by sGetDaily and sGetResource arrive here; this constructor
        // attaches no reply handler for getActiveAward.
        RPCC2UDaily.getDaily_response = rGetDaily;
        RPCC2UDaily.retrieve_response = rGetBuyResourse;
    }

    /// <summary>
    /// The manager is updated before the notification, so listeners that read TaskDailyManager
    /// already see the new limited task.
    /// </summary>
    void rUpdateLimitTask(Context cont, LimitTask msg)
    {
        TaskDailyManager.GetInstance().SetOneLimiteData(msg);
        AppFacade.getInstance().SendNotification("rUpdateLimitScore", msg);
    }

    void rupdateActiveAward(Context cont, DailyAward msg)
    {
        TaskDailyManager.GetInstance().SetActivity(msg.activeAwards);
        AppFacade.getInstance().SendNotification("rupdateActiveAward",msg);
    }
    /// <summary>
    /// Forwards the offline-time value unchanged; nothing is cached in the manager.
    /// </summary>
    void rUpdateOfflineTm(Context cont, msg.Double msg)
    {
        AppFacade.getInstance().SendNotification("rUpdateOfflineTm", msg);
    }
    // 任务活动刷新
    void rUpdateDailyTask(Context cont, DailyTask msg)
    {
        // Only the manager is updated here; unlike the other push handlers, no notification
        // follows.
        TaskDailyManager.GetInstance().SetOneDailyData(msg);
    }
    void rUpdateDailyScore(Context cont, Int msg)
    {
        TaskDailyManager.GetInstance().SetScore(msg.val);
        AppFacade.getInstance().SendNotification("rUpdateDailyScore", msg);
    }
    /// <summary>
    /// Updates one retrieve entry in the manager, then notifies with the same RetrieveInfo so a
    /// single cell can be refreshed by its key.
    /// </summary>
    void rUpdateResourceTask(Context cont, RetrieveInfo msg)
    {
        TaskDailyManager.GetInstance().updataOneGet(msg);
        AppFacade.getInstance().SendNotification("RefreshTaskResourceOne", msg);
    }

    /// <summary>
    /// Full daily snapshot: both the manager and TipsData are filled before LRefreshDailyTaskInfo
    /// is sent, so views refreshed by that notification read current data.
    /// </summary>
    void rGetDaily(DailyInfo msg)
    {
        TaskDailyManager.GetInstance().SetDailyData(msg);
        TipsData.getInstance().Setdata(msg);
        AppFacade.getInstance().SendNotification("LRefreshDailyTaskInfo", msg);
    }

    void rGetBuyResourse(RetCode msg)
    {
        // Only a zero code counts as success and shows a floating text; other codes show nothing
        // here.
        if (msg.code==0)
        {
            FloatTextControl.Show(LanUtil.getValue(102163));
        }

    }
    #region 请求

    public void sGetDaily()
    {
        RPCC2UDaily.getDaily_async(10);
    }

 

    /// <summary>
    /// body must be a boxed int, because the unboxing cast throws for any other type, including
    /// null.
    /// </summary>
    internal void sGetActiveAward(object body)
    {

        msg.Int d = new msg.Int();
        d.val =(int) body;
        RPCC2UDaily.getActiveAward_async(d, 10);
       
    }

    /// <summary>
    /// body must be a TaskResourceBuy, as built by TaskDailyResourceCell.getNum. With any other
    /// type aResquest is null and the next line throws. Its fields map to the Retrieve message as
    /// id to key, currency flag to gold and amount to count.
    /// </summary>
    internal void sGetResource(object body)
    {

        msg.Retrieve b = new msg.Retrieve();
        TaskResourceBuy aResquest = body as TaskResourceBuy;
        b.key = aResquest.m_stringId;
        b.gold = aResquest.m_isYuanBao;
        b.count = aResquest.m_buyCount;
        RPCC2UDaily.retrieve_async(b, 10);
    }

    #endregion 
}

/// <summary>
/// Request payload for one retrieve purchase; m_isYuanBao is true when the entry's money type is 2.
/// </summary>
public class TaskResourceBuy
{
    public string m_stringId;
    public bool m_isYuanBao;
    public int m_buyCount;
  }

/// <summary>
/// Holder for one daily task row; m_dailySeverData keeps the raw server DailyTask next to the
/// display fields.
/// </summary>
public class DailyDoData
{

    public string m_taskId;

    public bool m_isTeam;

    public int m_copyId;

    public int m_maxNumber;

    public int m_state;

    public int m_shortId;

    public DailyTask m_dailySeverData;
}

/// <summary>
/// Holder for one limited-time task row that combines display settings with the server LimitTask in
/// m_limiteSeverData.
/// </summary>
public class DailyLimiteData
{
    public string m_taskId;

    public bool m_isTeam;

    public int m_copyId;

    public string icon_id;

    public string activityName;

    public string windowName;

    public string openData;

    public int m_maxTime;

    public List<int> m_week;

    public string hintImage;

    public DateTime overTime;

    public LimitTask m_limiteSeverData;
}

public class DailyActivityData
{
    public int m_activityCont;
    public int m_get;
}
