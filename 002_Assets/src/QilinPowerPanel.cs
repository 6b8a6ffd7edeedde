/*
 * Shows the QilinPower activity window. On start it registers a QilinMediator, caches the
 * "100000002.QilinPower" config section and builds the window: a button strip, backgrounds, a
 * horizontal DragList of QilinPowerCell rows, and a footer with progress text, two badges and a
 * claim button. Initdata takes the nodes from ActivityManager's YulingList and drops those without
 * a config entry. It orders the rest claimable first, then unmet, then claimed, each group by
 * ascending id. GetisGetqilinPower decides the footer's look, its button sends "S_getYulingAward"
 * with ActivityManager's current id, and OnDestroy removes the mediator again.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class QilinPowerPanel : ActvityBaseWindow
{
    private DragList dragList;

    private UILabel Mes;

    private UISprite state;

    private UISprite finishState;

    private UISprite power;

    private LuaActvityButtonList buttonList;

    private GameObject myWight;

    private QilinMediator mediator;

    private Button GetGradereward;

    private Dictionary<string, object> config;

    protected override void OnStart()
    {
        // The mediator is kept in a field so OnDestroy can remove it by name.
        mediator = new QilinMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        base.OnStart();
        transform.name = "QilinPowerPanel";
        // Initdata tests node ids against this dictionary's keys, so it has to be loaded before
        // OnInitUI runs.
        config = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(),"100000002.QilinPower") as Dictionary<string, object>;
        OnInitUI();
    }

    private void OnInitUI()
    {
        titleRes = LanUtil.getValue(266156);

        myWight = UICreate.createGameObject(gameObject, -500, 225);
        GameObject ButtonList = new GameObject("ButtonList");
        buttonList = ButtonList.AddComponent<LuaActvityButtonList>();
        ButtonList.name = "ButtonList";
        ButtonList.layer = content.layer;
        ButtonList.transform.parent = myWight.transform;
        buttonList.setType(4, "QilinPowerPanel", "ButtonSwitch", 22, 0);
        buttonList.setLocation(-23, 23, 0);
        UISprite board2 = UICreate.createUISprite(myWight, "board2", 500, -235);
        board2.SetDimensions(980, 440);
        board2.depth = -2;
        var image1 = UICreate.createImage(myWight, UrlManager.GetImagesPath("activity/kf_bg1.png"), 206, -268, 396, 512);
        image1.setEnable(false);
        image1.setGray(false);
        dragList = new DragList(myWight,new Vector4(7,-140,784, 442),DragList.Horizontal,"dragList");
        dragList.setCell<QilinPowerCell>(162, 760, 1, 1, 0, 0);
        dragList.setLocation(596, -95, 0);
        // The horizontal drag bar is hidden.
        dragList.setBarVisible(false);//水平拖拽条
        dragList.depth = getParentDepth() + 1;
        dragList.onComplete = OnComplete;

        Mes = UICreate.createLabelType(myWight, "", 101022, 400, -490, 1, 1, 20);
        Mes.pivot = UIWidget.Pivot.Left;
        Mes.depth = 3;

        state = UICreate.createUISprite(myWight, "kf_bq_weidacheng", 890, -487);
        state.depth = 3;
        state.gameObject.SetActive(false);

        // Parented to the window object rather than myWight, unlike the other footer widgets.
        GetGradereward = UICreate.createButton(gameObject, LanUtil.getValue(266021), 386, -264, 154, 56, 28);
        GetGradereward.transform.localPosition = new Vector3(386, -264, -10);
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
        GetGradereward.isHaveGetEffect = true;
        GetGradereward.gameObject.SetActive(false);

        finishState = UICreate.createUISprite(myWight, "kf_bq_yilingqu", 890, -487);
        finishState.depth = 3;
        finishState.gameObject.SetActive(false);

        power = UICreate.createUISprite(myWight, "kf_icon5", 300, -487);
        power.depth = 3;
        Initdata();
    }

    private void onClickHandler(GameObject go)
    {
        // Sends ActivityManager's current id, which Initdata sets to a node that has no config
        // entry.
        AppFacade.getInstance().SendNotification("S_getYulingAward", ActivityManager.GetInstance().getNowId());
    }

    public void Initdata()
    {
        // Does nothing until the manager holds a YulingList and the list widget exists.
        if (ActivityManager.GetInstance().YulingList == null || dragList == null)
        {
            return;
        }
        // Works on a copy, so removing nodes leaves the manager's kylin list untouched.
        List<YulingNode> datalist = new List<YulingNode>(ActivityManager.GetInstance().YulingList.kylin);

        for (int i = 0; i < datalist.Count; i++)
        {
            // Each node with no config key is removed and its id becomes the current id; the last
            // such node wins. The i-- keeps the loop from skipping the element that shifts into
            // the freed slot.
            if (!config.ContainsKey(datalist[i].id.ToString()))
            {
                ActivityManager.GetInstance().setNowId(datalist[i].id);
                datalist.Remove(datalist[i]);
                i--;
            }
        }
        

        List<object> ListState_2 = new List<object>();
        List<object> ListState_0 = new List<object>();
        List<object> ListState_1 = new List<object>();
        foreach (YulingNode yulingnode in datalist)
        {
            if (yulingnode.state == 2)
            {
                ListState_2.Add(yulingnode);
            }
            else if (yulingnode.state == 1)
            {
                ListState_1.Add(yulingnode);
            }
            else
            {
                ListState_0.Add(yulingnode);
            }
        }
        // Groups are sorted, then state 2 is appended to state 0, and that to state 1; for
        // example, ids 1(0), 2(2), 3(0), 4(1) become 4, 1, 3, 2.
        ListState_1.Sort(idSort);
        ListState_2.Sort(idSort);
        ListState_0.Sort(idSort);
        ListState_0.AddRange(ListState_2);
        ListState_1.AddRange(ListState_0);
        this.dragList.setListData(ListState_1);
        // Value 0 shows the not-reached badge, 1 shows the claim button, and any other value shows
        // the claimed badge.
        if (ActivityManager.GetInstance().GetisGetqilinPower() == 0)
        {
            state.gameObject.SetActive(true);
            finishState.gameObject.SetActive(false);
            GetGradereward.gameObject.SetActive(false);
        }else if (ActivityManager.GetInstance().GetisGetqilinPower() == 1)
        {
            GetGradereward.gameObject.SetActive(true);
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(false);
        }
        else
        {
            state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(true);
            GetGradereward.gameObject.SetActive(false);
        }
        // Progress counts against one less than the full, unfiltered kylin list; 6 nodes give
        // "/5".
        Mes.text = LanUtil.getValue(266152) + "(" + ActivityManager.GetInstance().getkylinfinchnum + "/" +
                   (ActivityManager.GetInstance().YulingList.kylin.Count-1) + ")";
    }

    /// <summary>
    /// Orders rows by ascending id, returning 0 for equal ids.
    /// </summary>
    private int idSort(object a,object b)
    {
        if ((a as YulingNode).id > (b as YulingNode).id)
        {
            return 1;
        }
        else if ((a as YulingNode).id == (b as YulingNode).id)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    private void OnComplete(GameObject go)
    {
        // When the list reports completion, it jumps to page 1 with the flag set to true.
        dragList.jumpToPage(1, true);
    }

    public void OnDestroy()
    {
        // Unregisters the mediator that OnStart registered.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }
}
