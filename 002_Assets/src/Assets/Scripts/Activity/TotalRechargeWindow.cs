/*
 * Holiday-activity window listing cumulative recharge tiers in a horizontal drag list, with the
 * player's total, the activity period and a button that opens the charge window. OnStart sets the
 * panel type, registers a TotalRechargeMediator, builds the UI and then publishes itself in the
 * static instance, which tier cells use to record the cell that sent a claim. Initdata reads tiers
 * and claim values from the activity manager and orders them. The mediator calls Toupdata after a
 * claim reply, which rebuilds the whole list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TotalRechargeWindow : HoliDayBasePanel {
    private DragList dragList;
    private UILabel stateLabel;

    private UILabel Timelabel;
    private UILabel Totallabel;

    private TotalRechargeMediator mediator;
    private LuaButtonList buttonList;
    private int time = 0;

    public static TotalRechargeWindow instance;
    public TotalRechargeCell _TotalRechargeCell;

    protected override void OnStart()
    {
        // Assigned before base.OnStart runs.
        type = HoliDayActivity_Enum.TotalRecharge;
        base.OnStart();
        transform.name = "TotalRechargeWindow";
        mediator = new TotalRechargeMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        OnInitUI();
 
        // Cleared again by destroy.
        instance = this;
    }

    private void OnInitUI()
    {
        Timelabel = UICreate.createLabelType(gameObject, "",
            101024, 22, -280, 700, 100, 20);
        Timelabel.name = "Timelabel";
        Timelabel.pivot = UIWidget.Pivot.TopLeft;
        Timelabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        Timelabel.transform.localPosition = new Vector3(20, -472);
        Timelabel.depth = 3;
        Timelabel.effectStyle = UILabel.Effect.None;

        Totallabel = UICreate.createLabelType(gameObject, "",
            101024, 808, -481, 1, 1, 20);
        Totallabel.name = "Totallabel";
        Totallabel.pivot = UIWidget.Pivot.Right;
        Totallabel.depth = 3;
        Totallabel.effectStyle = UILabel.Effect.None;

        dragList = new DragList(gameObject, new Vector4(-3f, -131f, 722f, 424f), DragList.Horizontal, "dragList");
        dragList.setCell<TotalRechargeCell>(163, 720, 1, 1);

        dragList.setLocation(610, -99, 0);
        dragList.setBarVisible(false);
        // Needs BaseHoliDayWindow.instance to exist, or this line throws.
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;


        Button chargeBtn = UICreate.createButton(gameObject, LanUtil.getValue(266030), 900, -86, 154, 56, 28);
        chargeBtn.transform.localPosition = new Vector3(900, -480);
        chargeBtn.name = "Cbtn";
        chargeBtn.setDepth(3);
        chargeBtn.onClick = onClickHandler;
        chargeBtn.setSize(155, 55);
        chargeBtn.styleName = "ButtonOrange";

        Initdata();

    }
    private void onClickHandler(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow"));
    }

    public void Initdata()
    {
        // Without tier data the list and labels keep their previous contents.
        if (ActivityManager.GetInstance().TotalActivityRecharge == null)
            return;
        
        if (ActivityManager.GetInstance().ActivityRechargeTValue != null)
        {
            // The [3c646e]...[-] pair is NGUI color markup, so only the caption is tinted while
            // the total and suffix keep the label's own color.
            Totallabel.text = "[3c646e]" + LanUtil.getValue(266115) + "[-]" + ActivityManager.GetInstance().ActivityRechargeTValue.total + LanUtil.getValue(266116);
        }
        List<object> cydata = new List<object>();
        List<object> list = new List<object>();
        List<object> noCandata = new List<object>();
        List<object> canGetData = new List<object>();
        foreach (msg.ActivityRechargeItem rechargeItem in ActivityManager.GetInstance().TotalActivityRecharge.itemList)
        {
  
            // A null result or value 0 means not yet reachable, 1 means claimable, and any other
            // value is grouped last; the lookup may run up to three times per item.
            if (ActivityManager.GetInstance().CheckiscanGet(rechargeItem.index) == null)
                noCandata.Add(rechargeItem);
            else
            {
                if (ActivityManager.GetInstance().CheckiscanGet(rechargeItem.index).value == 0)
                     noCandata.Add(rechargeItem);
                else if (ActivityManager.GetInstance().CheckiscanGet(rechargeItem.index).value == 1)
                    canGetData.Add(rechargeItem);
                else
                    cydata.Add(rechargeItem);
            }  
        }

        // Final order is claimable tiers, then unreachable ones, then the rest, each ascending by
        // index. Example: indexes 1 (value 2), 2 (value 1), 3 (no value) give 2, 3, 1.
        canGetData.Sort(GradeSort);
        noCandata.Sort(GradeSort);
        cydata.Sort(GradeSort);
        noCandata.AddRange(cydata);

        canGetData.AddRange(noCandata);
        dragList.setListData(canGetData);

        Timelabel.text = LanUtil.getValue(266032) + Gettime(ActivityManager.GetInstance().TotalActivityRecharge.baseInfo.startTm) + " - " + Gettime(ActivityManager.GetInstance().TotalActivityRecharge.baseInfo.closeTm);
    }

    public void Toupdata()
    {
        Initdata();
    }

    /// <summary>
    /// Appending seven zeros multiplies seconds by 10,000,000, the tick count of one second. For
    /// example, 90 becomes 900000000 ticks, which is 1 min 30 s after the local-time epoch,
    /// formatted as month-day hour:minute. The parameter hides the time field.
    /// </summary>
    public string Gettime(int time)
    {
        DateTime epochStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long ticks = long.Parse(time + "0000000");
        TimeSpan sinceEpoch = new TimeSpan(ticks);
        return epochStart.Add(sinceEpoch).ToString("MM-dd HH:mm");
    }

    public void destroy()
    {
        instance = null;
        // Releases the vip atlas resource; the mediator is removed here and again in OnDestroy.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(ResConst.vip, ResConst.uiatlas));
         AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    void OnDestroy()
    {
        // The null check covers a window destroyed before OnStart created the mediator.
        if (mediator != null)
            AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    /// <summary>
    /// Ascending comparer by tier index; an item that is not an ActivityRechargeItem makes the cast
    /// yield null and the access throw.
    /// </summary>
    private int GradeSort(object a, object b)
    {
        if ((a as msg.ActivityRechargeItem).index > (b as msg.ActivityRechargeItem).index)
        {
            return 1;
        }
        else if ((a as msg.ActivityRechargeItem).index == (b as msg.ActivityRechargeItem).index)
        {
            return 0;
        }
        return -1;
    }


}
