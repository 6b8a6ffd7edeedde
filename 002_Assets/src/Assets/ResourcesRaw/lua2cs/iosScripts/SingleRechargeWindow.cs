/*
 * Shows the single-recharge activity as a holiday window page. OnStart sets the activity type,
 * registers a SingleRechargeMediator and requests the vip atlas. OnInitUI then adds the period
 * label and a DragList of SingleRechargeCell rows and calls Initdata, which loads
 * ActivityManager's SingleActivityRecharge items sorted by tier index. A clicked row stores itself
 * in _SingleRechargeCell, and the mediator's "R_SingleRecharge" calls Toupdata to refresh that
 * row. The static instance stays set from OnStart until destroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SingleRechargeWindow : HoliDayBasePanel
{

    private DragList dragList;
    private UILabel stateLabel;
    private UILabel Timelabel;
    private int time;
    public UIAtlas vipAtlas;
    public static SingleRechargeWindow instance;
    /// <summary>
    /// Set by SingleRechargeCell.onClickHandler just before the claim request; Toupdata refreshes
    /// only this row.
    /// </summary>
    public SingleRechargeCell _SingleRechargeCell;

    private SingleRechargeMediator mediator;
    private LuaButtonList buttonList;
    protected override void OnStart()
    {
        type = HoliDayActivity_Enum.SingleRecharge;
        base.OnStart();

        transform.name = "SingleRechargeWindow";
        mediator = new SingleRechargeMediator(this);
        // Registering the mediator is what routes "R_SingleRecharge" to Toupdata.
        AppFacade.getInstance().RegisterMediator(mediator);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("vip", "").Replace("?", ""), this.OnInitUI, null, null,null,2);
        instance = this;
    }

    private void OnInitUI(LoadParam param)
    {
        vipAtlas = param.uiatlas;
        Timelabel = UICreate.createLabelType(base.gameObject, "", 101024, 22, -280, 700, 100, 20);
        Timelabel.name = "Timelabel";
        Timelabel.pivot = UIWidget.Pivot.TopLeft;
        Timelabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        Timelabel.transform.localPosition = new Vector3(20f, -472f);
        Timelabel.effectStyle = UILabel.Effect.None;
        dragList = new DragList(base.gameObject, new Vector4(-3f, -131f, 722f, 424f), DragList.Horizontal, "dragList");
        dragList.setCell<SingleRechargeCell>(163, 720, 1, 1, 0f, 0);
        dragList.setLocation(618, -99, 0);
        dragList.setBarVisible(false);
        // Reads BaseHoliDayWindow.instance, which must exist when the atlas load completes.
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;
        Initdata();


    }

    public void Initdata()
    {
        // Without activity data, the list and the time label stay empty.
        if (ActivityManager.GetInstance().SingleActivityRecharge == null)
        {
            return;
        }
        List<object> data = new List<object>();
        foreach (msg.ActivityRechargeItem item in ActivityManager.GetInstance().SingleActivityRecharge.itemList )
        {
            data.Add(item);
        }
        data.Sort(GradeSort);
        dragList.setListData(data);
        Timelabel.text = LanUtil.getValue(266032) + Gettime(ActivityManager.GetInstance().SingleActivityRecharge.baseInfo.startTm) + " - " + Gettime(ActivityManager.GetInstance().SingleActivityRecharge.baseInfo.closeTm);

    }

    public void Toupdata()
    {
        if (_SingleRechargeCell  != null)
        {
            _SingleRechargeCell.Toupdata();
        }
    }

    public string Gettime(int time)
    {
        System.DateTime nowdate = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Seconds become ticks by appending seven zeros; for example, 60 becomes 600000000 ticks,
        // which is one minute.
        long lTime = long.Parse(time + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        nowdate = nowdate.Add(toNow);
        return nowdate.ToString("MM-dd HH:mm");
    }

    public void destroy()
    {
        instance = null;
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("vip", "uiatlas"));
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    void OnDestroy()
    {
        // Runs when the Unity object is destroyed; the null check covers a window destroyed before
        // OnStart created the mediator.
        if (mediator != null)
            AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    private int GradeSort(object a, object b)
    {
        // Orders tiers ascending by index, returning 1 for greater, 0 for equal and -1 for
        // smaller.
        if ((a as msg.ActivityRechargeItem).index > (b as msg.ActivityRechargeItem).index)
        {
            return 1;
        }
        else if ((a as msg.ActivityRechargeItem).index == (b as msg.ActivityRechargeItem).index)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }
}
