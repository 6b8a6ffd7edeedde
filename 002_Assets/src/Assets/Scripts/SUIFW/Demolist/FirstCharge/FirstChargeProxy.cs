/*
 * Handles the recharge RPC traffic for three activities: first recharge, continue recharge and
 * Wuxianhaoli. The constructor binds reply callbacks and server-push handlers. The public
 * s-methods send requests, and the private handlers turn each result into shared state and PureMVC
 * notifications. That state lives in the RechargeGiftManager, RepetRechargeData and
 * RedPointManager singletons and in two static flags. Claiming a first-charge award re-requests
 * the first-charge info, so the info reply decides whether the icon is hidden and the window
 * closed.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using rpc;
using ProtoBuf;
using idlrpc;
using AssemblyCSharp;
using msg;

public class FirstChargeProxy : Proxy
{
	IConnection con;

    RPCC2URecharge RPCC2URecharge;

    RPCU2CRecharge RPCU2CRecharge;

    /// <summary>
    /// Starts true in both first-charge handlers and stays true only when every state entry is 2.
    /// An empty list also leaves it true.
    /// </summary>
    public static bool isOverfirstAward;
    /// <summary>
    /// Turns false when any day has state 1, or has state 0 on or after the current day. If the
    /// continue-recharge code is nonzero, it stays true.
    /// </summary>
    public static bool isOverPayRepeat ;
    public static string NAME = "FirstChargeProxy";
    public FirstChargeProxy() : base(NAME)
    {
        con = ConnectionManager.getConnection("default");


        // Both RPC objects come from the ObjectMgr registry, so the constructor must run before
        // any s-method is called. Each callback slot is set with plain assignment, so constructing
        // another proxy replaces these handlers.
        RPCC2URecharge = ObjectMgr.getRegisterBy("C2URecharge") as RPCC2URecharge;
        RPCC2URecharge.getFirstRechare_response = rGetChargeInfo;
        RPCC2URecharge.getFirstRechareReward_response = rGetChargeAward;
        RPCC2URecharge.getContinueRecharge_response = rGetContinueRecharge;
        RPCC2URecharge.getContinueRechargeReward_response = rGetContinueRechargeReward;
        RPCC2URecharge.getWuxianhaoli_response = rGetWuxianhaoli;
        RPCC2URecharge.getHaoliFreeReward_response = rGetHaoliFreeReward;
        RPCC2URecharge.getHaoliCostReward_response = rGetHaoliCostReward;

        // Push handlers receive an rpc.Context along with the message, unlike the reply callbacks
        // above.
        RPCU2CRecharge = ObjectMgr.getRegisterBy("U2CRecharge") as RPCU2CRecharge;
        RPCU2CRecharge.updateFirstRecharge = UpdateFirstRecharge;
        RPCU2CRecharge.updateContinueRecharge = UpdateContinueRecharge;
        RPCU2CRecharge.updateWuxianhaoli = UpdateWuxianhaoli;
    }
    private void rGetHaoliCostReward(RetCode msg)
    {
        // Only code 0 is announced; any other code is dropped without a notification.
        if (msg.code == 0) SendNotification(NotifiName.rGet_CostReward);
    }
    private void rGetHaoliFreeReward(RetCode msg)
    {
        if (msg.code == 0) SendNotification(NotifiName.rGetFreeReward);
    }
    private void UpdateWuxianhaoli(rpc.Context cont, Wuxianhaoli msg)
    {
        RefreshRed(msg);
        AppFacade.getInstance().SendNotification("rGetWuXianHaoLi");
        // Unlike the reply path, a pushed Wuxianhaoli with a nonzero code also forwards a message
        // to the SDK layer.
        if (msg.code != 0)
        {
            SDKInterface.SendMessage("StartWorkBack", "9");
        }
    }
    private void rGetWuxianhaoli(Wuxianhaoli msg)
    {
        RefreshRed(msg);
        AppFacade.getInstance().SendNotification("rGetWuXianHaoLi");
    }
    /// <summary>
    /// Rebuilds haoliList from scratch, so no stale days survive a refresh. The red point is
    /// cleared first and set again if any entry has state 1 or extraState 1. For example, entries
    /// (2,0) and (0,1) turn it on through the second entry's extraState. The code is copied whether
    /// or not it is zero.
    /// </summary>
    private static void RefreshRed(Wuxianhaoli msg)
    {
        RechargeGiftManager rgm = RechargeGiftManager.getInstance();
        rgm.code = msg.code;
        rgm.day = msg.day;
        rgm.gold = msg.gold;
        rgm.haoliList = new List<HaoLiStateLsit>();
        RedPointManager.GetInstance().SetState(RedPointType.IconWuxianhaoli, false);
        for (int pp = 0; pp < msg.stateList.Count; pp++)
        {
            HaoLiStateLsit hll = new HaoLiStateLsit();
            hll.day = msg.stateList[pp].day;
            hll.state = msg.stateList[pp].state;
            hll.extraState = msg.stateList[pp].extraState;
            rgm.haoliList.Add(hll);
            if (msg.stateList[pp].state == 1 || msg.stateList[pp].extraState == 1)
            {
                RedPointManager.GetInstance().SetState(RedPointType.IconWuxianhaoli, true);
            }
        }
    }
    /// <summary>
    /// The s-methods only fire async requests; results arrive through the callbacks bound in the
    /// constructor.
    /// </summary>
    public void sGetWuxianhaoli()
    {
        RPCC2URecharge.getWuxianhaoli_async(10);
    }
    public void sGetHaoliFreeReward()
    {
        RPCC2URecharge.getHaoliFreeReward_async(10);
    }
    public void sGetHaoliCostReward()
    {
        RPCC2URecharge.getHaoliCostReward_async(10);
    }

    private void rGetContinueRechargeReward(RetCode msg)
    {
        if (msg.code == 0)
        {
            SendNotification("RGetContinueRechargeReward");
        }
    }
    /// <summary>
    /// Pushed counterpart of rGetContinueRecharge with the same day mapping. State 1 is kept and
    /// lights the PayRepeat red point only while that function is open. State 2 is kept. State 0
    /// before the current day stays 0, and state 0 on or after it becomes 3. For example, with
    /// day=3, day 2 with state 0 gives 0, while day 3 with state 0 gives 3 and clears
    /// isOverPayRepeat. Any other state leaves data.state at its default.
    /// </summary>
    private void UpdateContinueRecharge(rpc.Context cont, ContinueRechargeInfo msg)
    {
        isOverPayRepeat = true;
        if (msg.code == 0)
        {
            RedPointManager.GetInstance().SetState(RedPointType.PayRepeat, false);
            RepetRechargeData.getInstance().number = msg.num - 1;
            // A day of 0 or less is clamped to 1.
            RepetRechargeData.getInstance().currentDay = msg.day > 0 ? msg.day : 1;
            RepetRechargeData.getInstance().ListRecharge = new List<RepetRechargeData.everDayData>();
            for (int pp = 0; pp < msg.stateList.Count; pp++)
            {
                RepetRechargeData.everDayData data = new RepetRechargeData.everDayData();
                data.day = msg.stateList[pp].day;
                if (msg.stateList[pp].state == 1)
                {
                    if (FunctionManager.GetInstance().IsOpenedFunction("PayRepeat"))
                    {
                        RedPointManager.GetInstance().SetState(RedPointType.PayRepeat, true);
                    }
                    isOverPayRepeat = false;
                    data.state = msg.stateList[pp].state;
                }
                else if (msg.stateList[pp].state == 2)
                {
                    data.state = msg.stateList[pp].state;
                }
                else if (msg.stateList[pp].state == 0 && msg.stateList[pp].day < msg.day)
                {
                    
                    data.state = 0;
                }
                else if (msg.stateList[pp].state == 0 && msg.stateList[pp].day >= msg.day)
                {
                    data.state = 3;
                    isOverPayRepeat = false;
                }
                RepetRechargeData.getInstance().ListRecharge.Add(data);
            }
            SendNotification("rGetContinueRecharge");
        }
    }

    /// <summary>
    /// Pushed counterpart of rGetChargeInfo. It has no code check, always notifies the window, and
    /// never sends R_closefriview.
    /// </summary>
    private void UpdateFirstRecharge(rpc.Context cont, FirstRechareInfo msg)
    {
        isOverfirstAward = true;
        RedPointManager.GetInstance().SetState(RedPointType.FirstPayAward, false);
        for (int pp = 0; pp < msg.stateList.Count; pp++)
        {
            // The loop breaks at the first state-1 entry. So the SDK FirstCharge message is sent
            // only when the entry with index 1 is the first state-1 entry in the list.
            if (msg.stateList[pp].index == 1 && msg.stateList[pp].state == 1)
            {
                SDKInterface.SendMessage("FirstCharge", "");
            }
            if (msg.stateList[pp].state == 1)
            {
                RedPointManager.GetInstance().SetState(RedPointType.FirstPayAward, true);
                isOverfirstAward = false;
                break;
            }
            else if (msg.stateList[pp].state == 2)
            {
                continue;
            }
            else
            {
                isOverfirstAward = false;
            }
        }
        // Sent before the flag is stored, so the window receives the message through the
        // mediator's rSetFirstInfo regardless of the outcome.
        SendNotification("rGetFirstChargeInfo",msg);
        RepetRechargeData.getInstance().setIsFristOver(isOverfirstAward);
        if (isOverfirstAward) SendNotification("HIDE_FCHARGE_ICON");
    }

    /// <summary>
    /// Same mapping as UpdateContinueRecharge; only the order of the number and currentDay
    /// assignments differs.
    /// </summary>
    private void rGetContinueRecharge(ContinueRechargeInfo msg)
    {
        isOverPayRepeat = true;
        if (msg.code == 0)
        {
            RedPointManager.GetInstance().SetState(RedPointType.PayRepeat, false);
            RepetRechargeData.getInstance().currentDay = msg.day > 0 ? msg.day : 1;
            RepetRechargeData.getInstance().number = msg.num - 1;
            RepetRechargeData.getInstance().ListRecharge = new List<RepetRechargeData.everDayData>();
            for (int pp = 0; pp < msg.stateList.Count; pp++)
            {
                RepetRechargeData.everDayData data = new RepetRechargeData.everDayData();
                data.day = msg.stateList[pp].day;
                if (msg.stateList[pp].state == 1)
                {
                    if (FunctionManager.GetInstance().IsOpenedFunction("PayRepeat"))
                    {
                        RedPointManager.GetInstance().SetState(RedPointType.PayRepeat, true);
                    }

                    isOverPayRepeat = false;
                    data.state = msg.stateList[pp].state;
                }
                else if (msg.stateList[pp].state == 2)
                {
                    data.state = msg.stateList[pp].state;
                }
                else if(msg.stateList[pp].state==0&&msg.stateList[pp].day <msg.day)
                {
                    
                    data.state = 0;
                }
                else if (msg.stateList[pp].state == 0 && msg.stateList[pp].day >=msg.day )
                {
                    data.state = 3;
                    isOverPayRepeat = false;
                }
                RepetRechargeData.getInstance().ListRecharge.Add(data);
            }
            SendNotification("rGetContinueRecharge");
        }
        
    }
    public void sGetContinueRecharge()
    {
        RPCC2URecharge.getContinueRecharge_async(10);
    }
    /// <summary>
    /// The argument is parsed from its ToString text. A non-numeric value throws FormatException
    /// before any request is sent.
    /// </summary>
    public void sGetContinueRechargeReward(object data)
    {
        Int val = new Int();
        val.val = int.Parse(data.ToString());
        RPCC2URecharge.getContinueRechargeReward_async(val,10);
        
    }
    /// <summary>
    /// On success, clears the red marker of whichever window panel is open. It reads the static
    /// FirstChargeWindow.instance, which must be set. It then re-requests info, and that reply
    /// refreshes the red point and may close the window.
    /// </summary>
    private void rGetChargeAward(RetCode msg)
    {
        if (msg.code == 0)
        {
            if (FirstChargeWindow.instance.getMaxOpen())
            {
                FirstChargeWindow.instance.setmaxred();
            }
            if (FirstChargeWindow.instance.getMinOpen())
            {
                FirstChargeWindow.instance.setminred();
            }
            sGetChargeInfo();
        }
    }

    private void rGetChargeInfo(FirstRechareInfo msg)
    {
        isOverfirstAward = true;
        // A nonzero code skips the scan, so isOverfirstAward stays true and the hide-icon and
        // close notifications below are sent.
        if (msg.code == 0)
        {
            RedPointManager.GetInstance().SetState(RedPointType.FirstPayAward, false);
            for (int pp = 0; pp < msg.stateList.Count; pp++)
            {
                if (msg.stateList[pp].state == 1)
                {
                    RedPointManager.GetInstance().SetState(RedPointType.FirstPayAward, true);
                    isOverfirstAward = false;
                    break;
                }
                else if (msg.stateList[pp].state == 2)
                {
                    continue;
                }
                else
                {
                    isOverfirstAward = false;
                }
            }
            SendNotification("rGetFirstChargeInfo", msg);
        }
        RepetRechargeData.getInstance().setIsFristOver(isOverfirstAward);
        if (isOverfirstAward)
        {
            SendNotification("HIDE_FCHARGE_ICON");
            SendNotification("R_closefriview");
        }
    }

    public void sGetChargeInfo()
    {
        RPCC2URecharge.getFirstRechare_async(10);
    }

    /// <summary>
    /// Same parsing as sGetContinueRechargeReward, applied to the first-recharge reward request.
    /// </summary>
    public void sGetChargeAward(object data)
    {
        Int val = new Int();
        val.val = int.Parse(data.ToString());
        RPCC2URecharge.getFirstRechareReward_async(val, 10);
    }

}
