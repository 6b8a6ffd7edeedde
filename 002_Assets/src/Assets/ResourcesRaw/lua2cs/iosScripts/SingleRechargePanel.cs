/*
 * Builds a single-recharge panel inside the activity window. OnStart requests the vip atlas, and
 * OnInitUI, run when the load completes, adds the background, the notice and period labels and a
 * horizontal DragList of SingleRechargeCell rows. Initdata fills the list from ActivityManager's
 * SingleActivityRecharge, sorted by tier index, and shows the activity's start and close times.
 * The static _SingleRechargePanel points at the live panel between OnStart and dispose, and
 * Toupdata refreshes whichever cell is stored in _SingleRechargeCell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SingleRechargePanel : BasePanel
{

    private DragList dragList;
    private UILabel stateLabel;
    private UILabel Timelabel;
    private int time;
    public UIAtlas vipAtlas;
    /// <summary>
    /// Static handle to the current panel; assigned in OnStart and cleared in dispose.
    /// </summary>
    public static SingleRechargePanel _SingleRechargePanel;

    /// <summary>
    /// Toupdata refreshes only this cell and does nothing while it is null.
    /// </summary>
    public SingleRechargeCell _SingleRechargeCell;

    protected override void OnStart()
    {
        base.OnStart();
        transform.name = "SingleRechargePanel";
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("vip", "").Replace("?", ""), this.OnInitUI, null, null,null,2);
        // The handle is set right after the load request, so it can be non-null before OnInitUI
        // has built the list.
        _SingleRechargePanel = this;
    }

    private void OnInitUI(LoadParam param)
    {
        vipAtlas = param.uiatlas;
        UISprite boardspr = UICreate.createUISprite(base.gameObject, "board9", 500f, -262f, null,null);
        boardspr.SetDimensions(962, 500);
        boardspr.depth = -1;
        Image bgimg = UICreate.createImage(base.gameObject, UrlManager.GetImagesPath("bg/VIP_bg2.png"), 456, -260, 1048, 497);
        bgimg.setEnable(false);
        bgimg.setGray(false);
        UILabel Notice = UICreate.createLabelType(base.gameObject, "", 101021, 22, -280, 700, 100, 20);
        Notice.name = "Notice";
        Notice.pivot = UIWidget.Pivot.TopLeft;
        Notice.overflowMethod = UILabel.Overflow.ResizeFreely;
        Notice.spacingY = 2;
        Notice.transform.localPosition = new Vector3(270f, -30f);
        Notice.text = LanUtil.getValue(266129);
        Notice.effectStyle = UILabel.Effect.Outline;
        Timelabel = UICreate.createLabelType(base.gameObject, "", 101021, 22, -280, 700, 100, 20);
        Timelabel.name = "Timelabel";
        Timelabel.pivot = UIWidget.Pivot.TopLeft;
        Timelabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        Timelabel.transform.localPosition = new Vector3(270f, -78f);
        Timelabel.effectStyle = UILabel.Effect.Outline;
        dragList = new DragList(base.gameObject, new Vector4(-3f, -143f, 722f, 400f), DragList.Horizontal, "dragList");
        dragList.setCell<SingleRechargeCell>(115, 725, 1, 1, 0f, 0);
        dragList.setLocation(618, -165, 0);
        dragList.setBarVisible(false);
        // Reads ActivityWindow.instance, so that window must exist when the atlas load finishes.
        dragList.depth = ActivityWindow.instance.getParentDepth() + 1;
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
        // Sorted ascending by tier index; for example, indices 3, 1, 2 show as 1, 2, 3.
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
        // Appending seven zeros turns seconds into 100-nanosecond ticks; for example, 3600 becomes
        // 36000000000 ticks, which is one hour.
        long lTime = long.Parse(time + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        nowdate = nowdate.Add(toNow);
        // Only month, day, hour and minute are shown; the year is dropped.
        return nowdate.ToString("MM-dd HH:mm");
    }

    public override void dispose()
    {
        _SingleRechargePanel = null;
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("vip", "uiatlas"));
        base.dispose();
    }

    private int GradeSort(object a, object b)
    {
        // Returns 1, 0 or -1 for a greater, equal or smaller index, which gives ascending order
        // for List.Sort.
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
