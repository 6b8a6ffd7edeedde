/*
 * Recharge activity panel with a list of reward groups and a list of the selected group's items.
 * OnStart requests the vip atlas and builds the UI only in the load callback. That callback then
 * calls Initdata to fill the group list, the total label and the start–end time. When the group
 * list completes, its first cell is clicked after a short delay. Toinitdata refills the item list
 * from the group cell held by ActivityManager, and Toupdata refreshes the current item cell and
 * that group cell's red mark. The static _GroupRechargePanel exposes the live panel until dispose
 * clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using msg;
using AssemblyCSharp;

public class GroupRechargePanel : BasePanel
{
    /// <summary>
    /// Set in OnStart and cleared in dispose; other code reaches the open panel through it.
    /// </summary>
    public static GroupRechargePanel _GroupRechargePanel;

    private DragList dragList;
    private DragList GroupdragList;
    private UILabel stateLabel;
    private UILabel Timelabel;
    private UILabel Totallabel;
    private int time;
    public UIAtlas vipAtlas;

    /// <summary>
    /// Item cell refreshed by Toupdata; it is assigned outside this class.
    /// </summary>
    public RechargeFCell _RechargeFCell;

    protected override void OnStart()
    {   
        base.OnStart();
        this.transform.name = "GroupRechargePanel"; 
        // Labels and lists exist only after OnInitUI runs in this callback. Initdata and
        // Toinitdata must therefore not be called before the atlas has loaded.
        LoadManager.getInstance().LoadModuleResource(
            UrlManager.ModuleAtlasPath("vip", "").Replace("?", ""),
            this.OnInitUI, null, null, null, 2);
        _GroupRechargePanel = this;
    }

    private void OnInitUI(LoadParam param)
    {
        vipAtlas = param.uiatlas;

        UISprite boardSprite = UICreate.createUISprite(this.gameObject, "board9", 612, -262, null, null);
        boardSprite.SetDimensions(735, 500);
        boardSprite.depth = -1;

        Image BG = UICreate.createImage(this.gameObject,
               UrlManager.GetImagesPath("bg/VIP_bg3.png"),
               501, -260, 960, 497);
        BG.setEnable(false);
        BG.setGray(false);

        UILabel NoticeLabel = UICreate.createLabelType(this.gameObject, "", 101021, 22, -280, 700, 100, 20);
        NoticeLabel.name = "Notice";
        NoticeLabel.pivot = UIWidget.Pivot.TopLeft;
        NoticeLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        NoticeLabel.spacingY = 2;
        NoticeLabel.transform.localPosition = new Vector3(270, -30);
        NoticeLabel.text =  LanUtil.getValue(LanUtil.getValue(310126));
        NoticeLabel.depth = 3;
        NoticeLabel.effectStyle = UILabel.Effect.Outline;
        Timelabel = UICreate.createLabelType(this.gameObject, "", 101021, 22, -280, 700, 100, 20);
        Timelabel.name = "Timelabel";
        Timelabel.pivot = UIWidget.Pivot.TopLeft;
        Timelabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        Timelabel.transform.localPosition = new Vector3(270, -78);
        Timelabel.depth = 3;
        Timelabel.effectStyle = UILabel.Effect.Outline;

        Totallabel = UICreate.createLabelType(this.gameObject, "", 101021, 830, -88, 1, 1, 20);
        Totallabel.name = "Totallabel";
        Totallabel.pivot = UIWidget.Pivot.Right;
        Totallabel.depth = 3;
        Totallabel.effectStyle = UILabel.Effect.Outline;
        
        dragList = new DragList(this.gameObject, new Vector4(-3f, -143, 722f, 400), DragList.Horizontal, "dragList");
        dragList.setCell<RechargeFCell>(115, 725, 1, 1, 0, 0);
        dragList.setLocation(618, -165, 0);
        dragList.setBarVisible(false);
        dragList.depth = ActivityWindow.instance.getParentDepth() + 1;
        Button chargeBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(266030), 900, -86, 154, 56, 28);
        chargeBtn.transform.localPosition = new Vector3(900f, -86f);
        chargeBtn.name = "Cbtn";
        chargeBtn.setDepth(3);
        chargeBtn.onClick = onClickHandler;
        chargeBtn.setSize(116, 45);
        chargeBtn.styleName = "ButtonOrange";

        // Group list; its onComplete triggers the automatic selection of the first group.
        GroupdragList = new DragList(this.gameObject, new Vector4(-1f, -220, 213, 490), DragList.Horizontal, "dragList");
        GroupdragList.setCell<GroupRechargeCell>(56, 200, 1, 1, 0, 0);
        GroupdragList.setLocation(129, -45, 0);
        GroupdragList.setBarVisible(false);
        GroupdragList.dragable(true);  
        GroupdragList.onComplete = OnComplete;
        GroupdragList.depth = ActivityWindow.instance.getParentDepth() + 1;

        Initdata();
    }

    void onClickHandler(GameObject go)
    {
        // Opens the charge window.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow",0,0,null,null));
    }

    public void Initdata()
    {
        // Nothing is shown without ActivityRechargeF. The total label is written only when
        // ActivityRechargeFValue is also present.
        if (ActivityManager.GetInstance().ActivityRechargeF == null)
        {
            return;
        }
        if (ActivityManager.GetInstance().ActivityRechargeFValue != null)
        {
            Totallabel.text =  LanUtil.getValue(266031) + ActivityManager.GetInstance().ActivityRechargeFValue.objCount.ToString();
        }

        List<object> groups = new List<System.Object>();
        foreach (ActivityRechargeFItemList itemGroup in ActivityManager.GetInstance().ActivityRechargeF.list)
        {
            groups.Add(itemGroup);
        }
        // Groups are shown in ascending index order, whatever order they arrived in.
        groups.Sort(GradeSort);
        GroupdragList.setListData(groups);
        // Start and close times are formatted by Gettime as "MM-dd HH:mm" and joined with " - ".
        Timelabel.text =LanUtil.getValue( 266032)+ Gettime(ActivityManager.GetInstance().ActivityRechargeF.baseInfo.startTm) + " - " + Gettime(ActivityManager.GetInstance().ActivityRechargeF.baseInfo.closeTm);
    }

    void OnComplete(GameObject go)
    {
        // The delay lets the list create its cells before Choicefirst reads cellList[0].
        Invoke("Choicefirst", 0.1f);
    }

    void Choicefirst()
    {
        // Calls the first group cell's click handler as if it had been tapped.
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
        List<object> items = new List<System.Object>();
        // Items come from the group cell stored in ActivityManager and are sorted by ascending
        // index before display.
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
            // Each refresh is skipped silently when its target is not set.
            _RechargeFCell.Toupdata();
        }
        if (ActivityManager.GetInstance().GroupRechargeCell != null)
        {
            ActivityManager.GetInstance().GroupRechargeCell.checkred();
        }
    }



    /// <summary>
    /// Converts Unix seconds to local time. Appending seven zeros multiplies by 10,000,000, the
    /// number of ticks in one second; for example, time = 90 gives 900000000 ticks, which is 90 s
    /// after the Unix epoch shifted to local time.
    /// </summary>
    public string Gettime(int time)
    {

        DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

        long lTime = long.Parse(time + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dt.Add(toNow).ToString("MM-dd HH:mm");
    }

    public override void dispose()
    {
        // Releases the vip atlas resource and clears the static reference before base cleanup.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("vip", "uiatlas"));
        _GroupRechargePanel = null;
        base.dispose();
    }

    /// <summary>
    /// Orders groups by ascending index. Equal indexes return 0, and List.Sort is not stable, so
    /// their relative order is not fixed.
    /// </summary>
    private int GradeSort(object a, object b)
    {
        if ((a as ActivityRechargeFItemList).index < (b as ActivityRechargeFItemList).index)
            return -1;
        else if ((a as ActivityRechargeFItemList).index == (b as ActivityRechargeFItemList).index)
            return 0;

        return 1;
    }
    /// <summary>
    /// Same ascending-index ordering, applied to items.
    /// </summary>
    private int GradeSort1(object a, object b)
    {
        if ((a as ActivityRechargeFItem).index < (b as ActivityRechargeFItem).index)
            return -1;
        else if ((a as ActivityRechargeFItem).index == (b as ActivityRechargeFItem).index)
            return 0;

        return 1;
    }
}
