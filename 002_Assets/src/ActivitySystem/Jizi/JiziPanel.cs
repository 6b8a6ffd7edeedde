/*
 * Shows the exchange list and the activity countdown. OnInitUI builds the board, a list of
 * JiziCell rows, a help icon and a time label, then posts "S_getJiziInfo". Initdata is meant to
 * run once ActivityManager holds JiziInfo: it fills the list with that data's exchanges and starts
 * a once-per-second countdown from remainTime. dispose, also reached through OnDestroy, stops the
 * countdown.
 */
using AssemblyCSharp;
using msg;
using System.Collections.Generic;
using UnityEngine;

public class JiziPanel : BasePanel
{
    private DragList dragList;
    private DragList TotaldragList;
    private UILabel stateLabel;
    private UILabel Timelabel;
    private int time;
    protected override void OnStart()
    {
        base.OnStart();
        this.transform.name = "JiziPanel";
        OnInitUI();
    }

    private void OnInitUI()
    {

        UISprite boardSprite = UICreate.createUISprite(this.gameObject, "board2", 500, -206, null, null);
        boardSprite.SetDimensions(966, 500);

        dragList = new DragList(this.gameObject, new Vector4(-2f, -164, 950, 430), DragList.Horizontal, "dragList");
        dragList.setCell<JiziCell>(110, 945, 1, 1, 0, 0);
        dragList.setLocation(500, -16, 0);
        dragList.setBarVisible(false);
        dragList.depth = ActivityWindow.instance.getParentDepth() + 1;
        // When the list finishes, OnComplete jumps it to page 1.
        dragList.onComplete = OnComplete;

        UISprite yiwensprite = UICreate.createUISprite(this.gameObject, "yiwen", 36, -485, seyiwenClick, null);
        yiwensprite.name = "yiwen";
        yiwensprite.depth = boardSprite.depth + 1;

        Timelabel = UICreate.createLabelType(this.gameObject, "", 124022, 65, -485, 1, 1, 20);
        Timelabel.pivot = UIWidget.Pivot.Left;
        Timelabel.depth = 3;
        Timelabel.transform.localPosition = new Vector3(65, -485, 0);

        AppFacade.getInstance().SendNotification("S_getJiziInfo");
    }
    /// <summary>
    /// Opens the shared message window with help text 266148.
    /// </summary>
    private void seyiwenClick(GameObject go)
    {
        SystemMsgData msgData = new SystemMsgData(LanUtil.getValue(266148), "",
            "SubWindowActvity", 580, 363, 0);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, msgData));
    }
    public void Initdata()
    {
        // Cancelling first keeps repeated calls from running several countdowns at once. If
        // JiziInfo is missing, the old timer stays stopped and nothing is refilled.
        CancelInvoke("Gettime");
        if (ActivityManager.GetInstance().JiziInfo == null)
        {
            return;
        }

        List<object> mylist = new List<object>();
        foreach (JiziExchange temp in ActivityManager.GetInstance().JiziInfo.exchanges)
        {
            mylist.Add(temp);
        }
        dragList.setListData(mylist);
        time = (int)ActivityManager.GetInstance().JiziInfo.remainTime;
        // The zero delay makes the first tick run immediately.
        InvokeRepeating("Gettime", 0f, 1);
    }

    public void Gettime()
    {
        // The counter is decremented before it is shown. With remainTime = 3 the label shows 2,
        // then 1; on the third tick it shows text 266036 and the timer stops.
        time--;
        if (time <= 0)
        {
            CancelInvoke("Gettime");
            Timelabel.text = LanUtil.getValue(266036);
        }
        else
        {
            Timelabel.text =LanUtil.getValue(266037) + TimeTransform.getInstance().transSeconds1(time, true);
        }
    }

    public override void dispose()
    {
        CancelInvoke("Gettime");
        base.dispose();
    }

    void OnComplete(GameObject go)
    {
        dragList.jumpToPage(1, true);
    }

    public void OnDestroy()
    {
        dispose();
    }

    private int GradeSort(object a, object b)
    {
        if ((a as GiftPackState).index < (b as GiftPackState).index)
            return -1;
        else if ((a as GiftPackState).index == (b as GiftPackState).index)
            return 0;

        return 1;
    }
}
