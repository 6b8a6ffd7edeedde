/*
 * Activity panel listing cumulative recharge tiers ascending by index, with a notice, the period,
 * the total and a charge button. OnStart asks the load manager for the vip atlas and builds the UI
 * only in the load callback, so the widgets do not exist until then. The static
 * _TotalRechargePanel is set right after the request. Toupdata refreshes only the cell stored in
 * _TotalRechargeCell, not the whole list. dispose clears the static, releases the atlas and calls
 * the base.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public class TotalRechargePanel : BasePanel
{

    private DragList dragList;
    private UILabel stateLabel;

    private UILabel Timelabel;
    private UILabel Totallabel;

    private int time = 0;


    public UIAtlas vipAtlas;


    public static TotalRechargePanel _TotalRechargePanel;
    public TotalRechargeCell _TotalRechargeCell;

    protected override void OnStart()
    {
        base.OnStart();
		transform.name = "TotalRechargePanel";

        // Question marks are removed from the atlas path before loading; OnInitUI runs when the
        // prefab arrives.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath(ResConst.vip, ResConst.uiatlas).Replace("?", ""), OnInitUI, null, null, null, LoadRequest.ResourceType.PREFAB);

        _TotalRechargePanel = this;
    }
    void OnInitUI(LoadParam param)
    {
        // Keeps the atlas delivered in the load parameters.
        vipAtlas = param.uiatlas;

        UISprite darkBG = UICreate.createUISprite(this.gameObject, "board9", 500, -262);
        darkBG.SetDimensions(962, 500);
        darkBG.depth = -1;

        Image bg = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/VIP_bg2.png"), 456, -260, 1048, 497);
        bg.setEnable(false);
        bg.setGray(false);

        UILabel Notice = UICreate.createLabelType(this.gameObject, "",
      101021, 22, -280, 700, 100, 20);
        Notice.name = "Notice";
        Notice.pivot = UIWidget.Pivot.TopLeft;
        Notice.overflowMethod = UILabel.Overflow.ResizeHeight;
        Notice.spacingY = 2;
        Notice.transform.localPosition = new Vector3(270, -30);
        Notice.text = LanUtil.getValue(266128);
        Notice.depth = 3;
        Notice.effectStyle = UILabel.Effect.Outline;

        Timelabel = UICreate.createLabelType(this.gameObject, "",
            101021, 22, -280, 700, 100, 20);
        Timelabel.name = "Timelabel";
        Timelabel.pivot = UIWidget.Pivot.TopLeft;
        Timelabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        Timelabel.transform.localPosition = new Vector3(270, -78);
        Timelabel.depth = 3;
        Timelabel.effectStyle = UILabel.Effect.Outline;

        Totallabel = UICreate.createLabelType(this.gameObject, "",
            101021, 830, -88, 1, 1, 20);
        Totallabel.name = "Totallabel";
        Totallabel.pivot = UIWidget.Pivot.Right;
        Totallabel.depth = 3;
        Totallabel.effectStyle = UILabel.Effect.Outline;

        dragList = new DragList(gameObject, new Vector4(-3f, -143f, 722f, 400f), DragList.Horizontal, "dragList");
        dragList.setCell<TotalRechargeCell>(115, 745, 1, 1);

        dragList.setLocation(618, -165, 0);
        dragList.setBarVisible(false);
        // Needs ActivityWindow.instance to exist when the callback runs.
        dragList.depth = ActivityWindow.instance.getParentDepth() + 1;


        Button chargeBtn = UICreate.createButton(gameObject, LanUtil.getValue(266030), 900, -86, 154, 56, 28);
        chargeBtn.transform.localPosition = new Vector3(900, -86);
        chargeBtn.name = "Cbtn";
        chargeBtn.setDepth(3);
        chargeBtn.onClick = onClickHandler;
        chargeBtn.setSize(116, 45);
        chargeBtn.styleName = "ButtonOrange";
        Initdata();

    }
    private void onClickHandler(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow"));
    }

    public void Initdata()
    {
        // Without tier data nothing is filled; the total label is updated only when a value record
        // exists.
        if (ActivityManager.GetInstance().TotalActivityRecharge == null)
            return;

        if (ActivityManager.GetInstance().ActivityRechargeTValue != null)
        {
            Totallabel.text = LanUtil.getValue(266115) + ActivityManager.GetInstance().ActivityRechargeTValue.total + LanUtil.getValue(266116);
        }
        List<object> data = new List<object>();
        // Tiers are not grouped by claim state here; all are listed ascending by index.
        foreach (msg.ActivityRechargeItem rechargeItem in ActivityManager.GetInstance().TotalActivityRecharge.itemList)
        {
            data.Add(rechargeItem);
        }
        data.Sort(GradeSort);

        dragList.setListData(data);

        Timelabel.text = LanUtil.getValue(266032) + Gettime(ActivityManager.GetInstance().TotalActivityRecharge.baseInfo.startTm) + " - " + Gettime(ActivityManager.GetInstance().TotalActivityRecharge.baseInfo.closeTm);

    }

    public void Toupdata()
    {
        // Refreshes only when a cell has been stored in _TotalRechargeCell.
        if (_TotalRechargeCell != null)
        {
            _TotalRechargeCell.Toupdata();
        }
    }

    /// <summary>
    /// Converts seconds to ticks by appending seven zeros (e.g. 120 becomes 1200000000 ticks, 2
    /// min). The result is added to the local-time epoch and shown as month-day hour:minute.
    /// </summary>
    public string Gettime(int time)
    {
        DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long ticks = long.Parse(time + "0000000");
        TimeSpan toNow = new TimeSpan(ticks);
        DateTime date = epoch.Add(toNow);
        return date.ToString("MM-dd HH:mm");
    }


    public override void dispose()
    {

        _TotalRechargePanel = null;
        // Releases the vip atlas before the base dispose.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(ResConst.vip, ResConst.uiatlas));
        base.dispose();

    }

    /// <summary>
    /// Ascending comparer by tier index for List.Sort.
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
