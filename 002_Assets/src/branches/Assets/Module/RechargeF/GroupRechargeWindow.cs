/*
 * Holiday-window version of the group recharge view, built on HoliDayBasePanel. OnStart sets its
 * activity type before base.OnStart, registers a GroupRechargeMediator for this window and
 * requests the vip atlas. OnInitUI runs when that load finishes: it builds the labels, item list,
 * charge button and group list, then calls Initdata. When the group list completes, its first cell
 * is clicked after a short delay; Toinitdata and Toupdata refill the items and refresh the marks.
 * destroy and OnDestroy both remove the mediator, but only destroy also clears the static instance
 * and the atlas.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using msg;
using AssemblyCSharp;

public class GroupRechargeWindow : HoliDayBasePanel
{
    public static GroupRechargeWindow instance;

    private DragList dragList;
    private DragList GroupdragList;
    private UILabel stateLabel;
    private UILabel Timelabel;
    private UILabel Totallabel;
    private int time;
    public UIAtlas vipAtlas;
    public RechargeFCell _RechargeFCell;
    private GroupRechargeMediator mediator;

    private LuaButtonList buttonList;

    protected override void OnStart()
    {
        // Must come before base.OnStart, which looks up the holiday config by type.
        type = HoliDayActivity_Enum.GroupRecharge;
        base.OnStart();
        this.transform.name = "GroupRechargeWindow";
        mediator = new GroupRechargeMediator(this);
        // Registered before the atlas load, so the mediator is active while the labels and lists
        // are still null.
        AppFacade.getInstance().RegisterMediator(mediator);
        LoadManager.getInstance().LoadModuleResource(
            UrlManager.ModuleAtlasPath("vip", "").Replace("?", ""),
            this.OnInitUI, null, null, null, 2);

        instance = this;
    }

    private void OnInitUI(LoadParam param)
    {
        vipAtlas = param.uiatlas;

        Timelabel = UICreate.createLabelType(this.gameObject, "", 101024, 22, -280, 700, 100, 20);
        Timelabel.name = "Timelabel";
        Timelabel.pivot = UIWidget.Pivot.TopLeft;
        Timelabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        Timelabel.transform.localPosition = new Vector3(15, -472);
        Timelabel.depth = 3;
        Timelabel.effectStyle = UILabel.Effect.None;

        Totallabel = UICreate.createLabelType(this.gameObject, "", 101024, 756, -482, 1, 1, 20);
        Totallabel.name = "Totallabel";
        Totallabel.pivot = UIWidget.Pivot.Right;
        Totallabel.depth = 3;
        Totallabel.effectStyle = UILabel.Effect.None;
      

        dragList = new DragList(this.gameObject, new Vector4(-3f, -95, 722f, 348), DragList.Horizontal, "dragList");
        dragList.setCell<RechargeFCell>(163, 725, 1, 1, 0, 0);
        dragList.setLocation(608, -170, 0);
        dragList.setBarVisible(false);
        // Depths are offset from the holiday window's depth: the item list sits at +2 and the
        // group list at +10.
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 2;
        Button chargeBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(266030), 900, -86, 154, 56, 28);
        chargeBtn.transform.localPosition = new Vector3(900, -480);
        chargeBtn.name = "Cbtn";
        chargeBtn.setDepth(3);
        chargeBtn.onClick = onClickHandler;
        chargeBtn.setSize(155, 55);
        chargeBtn.styleName = "ButtonOrange";

        GroupdragList = new DragList(this.gameObject, new Vector4(189f, -5, 594, 60), DragList.Horizontal, "dragList");
        GroupdragList.setCell<GroupRechargeCell>(580, 132, 4, 1, 0, 0);
        GroupdragList.setLocation(410, -50, 0);
        GroupdragList.setBarVisible(false);
        GroupdragList.dragable(true);
        GroupdragList.onComplete = OnComplete;
        GroupdragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 10;
        UIPanel panel = GroupdragList.uiPanel;
        // The group list's panel starts its render queue at a fixed value rather than following
        // its parent panels.
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 3420;
        Initdata();
    }

    void onClickHandler(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
    }

    public void Initdata()
    {
        // Nothing is shown without ActivityRechargeF. The total is written only when
        // ActivityRechargeFValue is also present.
        if (ActivityManager.GetInstance().ActivityRechargeF == null)
        {
            return;
        }
        if (ActivityManager.GetInstance().ActivityRechargeFValue != null)
        {
            Totallabel.text = LanUtil.getValue(266031) + ActivityManager.GetInstance().ActivityRechargeFValue.objCount.ToString();
        }

        List<object> groups = new List<object>();
        foreach (ActivityRechargeFItemList itemGroup in ActivityManager.GetInstance().ActivityRechargeF.list)
        {
            groups.Add(itemGroup);
        }
        // Groups are displayed in ascending index order.
        groups.Sort(GradeSort);
        GroupdragList.setListData(groups);
        Timelabel.text = LanUtil.getValue(266032) + Gettime(ActivityManager.GetInstance().ActivityRechargeF.baseInfo.startTm) + " -" + Gettime(ActivityManager.GetInstance().ActivityRechargeF.baseInfo.closeTm);
    }

    void OnComplete(GameObject go)
    {
        // The short delay lets the list build its cells before Choicefirst uses cellList[0].
        Invoke("Choicefirst", 0.1f);
    }

    void Choicefirst()
    {
        GroupdragList.getTileList.cellList[0].GetComponent<GroupRechargeCell>().onAllClick(GroupdragList.getTileList.cellList[0].gameObject);
    }

    /// <summary>
    /// 刷新Toggle按钮
    /// </summary>
    public void Toinitdata()
    {
        if (ActivityManager.GetInstance().GroupRechargeCell == null)
        {
            return;
        }
        List<object> items = new List<object>();
        // Items come from the group cell held by ActivityManager and are shown by ascending index.
        foreach (ActivityRechargeFItem item in ActivityManager.GetInstance().GroupRechargeCell._ActivityRechargeFItemList.itemList)
        {
            items.Add(item);
        }
        items.Sort(GradeSort1);
        dragList.setListData(items);

    }

    /// <summary>
    /// 刷新整个窗口
    /// </summary>
    public void Toupdata()
    {
        if (_RechargeFCell != null)
        {
            _RechargeFCell.Toupdata();
        }
        if (ActivityManager.GetInstance().GroupRechargeCell != null)
        {
            ActivityManager.GetInstance().GroupRechargeCell.checkred();
        }
    }



    /// <summary>
    /// Converts Unix seconds to local "MM/dd HH:mm". Appending seven zeros turns seconds into ticks
    /// (×10,000,000); for example, 60 becomes 600000000 ticks, one minute after the epoch in local
    /// time.
    /// </summary>
    public string Gettime(int time)
    {

        DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

        long lTime = long.Parse(time + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dt.Add(toNow).ToString("MM/dd HH:mm");
    }

    /// <summary>
    /// Explicit teardown: clears instance, unregisters the mediator and releases the vip atlas
    /// resource.
    /// </summary>
    public void destroy()
    {
        instance = null;
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("vip", "uiatlas"));
    }

    void OnDestroy()
    {
        // Runs on destruction even if destroy was not called. It removes only the mediator and
        // leaves instance and the atlas as they are.
        if (mediator != null)
            AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }

    /// <summary>
    /// Orders by ascending index. Equal indexes return 0, and List.Sort is not stable, so their
    /// order is not fixed.
    /// </summary>
    private int GradeSort(object a, object b)
    {
        if ((a as ActivityRechargeFItemList).index < (b as ActivityRechargeFItemList).index)
            return -1;
        else if ((a as ActivityRechargeFItemList).index == (b as ActivityRechargeFItemList).index)
            return 0;

        return 1;
    }
    private int GradeSort1(object a, object b)
    {
        if ((a as ActivityRechargeFItem).index < (b as ActivityRechargeFItem).index)
            return -1;
        else if ((a as ActivityRechargeFItem).index == (b as ActivityRechargeFItem).index)
            return 0;

        return 1;
    }
}
