/*
 * Shared base for the serving-activity windows: subclasses set type before OnStart, which builds
 * the layout, registers ServingActivityMediator and requests panel info for that type. Replies
 * come back through the internal methods. setActivityButtonsInfo fills the left DragList of
 * SAButtonListItem buttons and opens the first activity, and setPanelInfo shows one of three
 * panels chosen by first_type. Reward replies turn each button's tips icon on or off by act_index.
 * destroy removes the mediator and releases the atlas widgets and the module atlas resource.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class ServingActivityBaseWindow : Window
{
    public static Int32 currButtonCount = 0;
    private UIAtlasSimpleBg rightBg;
    private UIAtlasSimpleBg titleBg;
    private UIAtlasSimpleBg title;
    private DragList dragList;
    private SANoLinePanel noLinePanel;
    private SAOneLinePanel oneLinePanel;
    private SAManyLinePanel manyLinePanel;
    private CustomInlayButton closeBtn;
    public Int32 type;

    protected override void OnStart()
    {
        // type must already be set here, because initUI uses it for the title image and the
        // request below sends it.
        initUI();
        AppFacade.getInstance().RegisterMediator(new ServingActivityMediator(this));
        AppFacade.getInstance().SendNotification("sGetActivityPanelInfo", type);
        PopupUtil.z = 100;
    }

    private void initUI()
    {
        setSize(1000, 570);

        noLinePanel = UICreate.create<SANoLinePanel>(content, 0, 0, 0);
        noLinePanel.name = "oneLinePanel";
        noLinePanel.gameObject.SetActive(false);

        oneLinePanel = UICreate.create<SAOneLinePanel>(content, 0, 0, 0);
        oneLinePanel.name = "oneLinePanel";
        oneLinePanel.gameObject.SetActive(false);

        manyLinePanel = UICreate.create<SAManyLinePanel>(content, 0, 0, 0);
        manyLinePanel.name = "manyLinePanel";

        // The base window's own close button is hidden and replaced by closeBtn, which calls
        // destroy.
        btnClose.gameObject.SetActive(false);

        closeBtn = UICreate.createCustomInlayButton(content, "closeBtn",
            "closebtn_up", "closebtn_press", "",
            975, 4 - 8,
            OnCloseClick, "MyUISettings", false);
        closeBtn.setDepth(10);
        titleBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("servingActivity", "titleBg"), 496, -6, 1, 1);
        rightBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("servingActivity", "bb4"), 580, -278, 778, 478);
        // The title sprite is named after type, so type 2 loads sprite "2" from the
        // servingActivity atlas.
        title = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("servingActivity", type.ToString()), 496, -6, 1, 1);
        title.setDepth(3);

        dragList = new DragList(base.gameObject, new Vector4(-2, -200, 168, 472), DragList.Horizontal, "dragList");
        dragList.setLocation(106, -129, 0);
        dragList.setCell<SAButtonListItem>(65, 168, 1, 1, 00, 0);
        dragList.depth = PopupUtil.getNewDepth();
    }

    void OnCloseClick(GameObject go)
    {
        destroy();
    }

    void Update()
    {
    }

    public override void destroy()
    {
        // The mediator is removed by NAME before the widgets are released and the base window is
        // destroyed.
        AppFacade.getInstance().RemoveMediator(ServingActivityMediator.NAME);
        if (titleBg != null)
        {
            titleBg.Clean();
            titleBg = null;
        }
        if (rightBg != null)
        {
            rightBg.Clean();
            rightBg = null;
        }
        if (closeBtn != null)
        {
            closeBtn.dispose();
            closeBtn = null;
        }
        if (title != null)
        {
            title.Clean();
            title = null;
        }
        base.destroy();
        // The module atlas resource is released only after base.destroy has run.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("servingActivity", "uiatlas"));
    }

    /// <summary>
    /// 领取奖励返回
    /// </summary>
    /// <param name="msg"></param>
    internal void rDrawActivityAward(Proto.Proto51400008 msg)
    {
        // Sums obj_value over all reward entries and shows the tips icon for any positive total:
        // for example, values 0, 1 and 0 give 1 and show it, while all zeros hide it.
        Int32 maxStatue = 0;
        for (int i = 0; i < msg.reward_info.Count;i++ )
        {
            maxStatue += msg.reward_info[i].obj_value;
        }
        setButtonTips(msg.act_index,maxStatue>0);
    }

    /// <summary>
    /// 初始化活动左侧滚动列表活动列表
    /// </summary>
    /// <param name="msg"></param>
    internal void setActivityButtonsInfo(Proto.Proto51400009 msg)
    {
        List<object> list = new List<object>();
        for (int i = 0; i < msg.act_list.Count; i++)
        {
            list.Add(msg.act_list[i]);
        }
        // With no activities, the one-line panel is hidden and nothing is opened, and the button
        // list keeps its previous data.
        if (list.Count == 0)
        {
            oneLinePanel.gameObject.SetActive(false);
            return;
        }
        dragList.setListData(list);
        // Scrolling is enabled only when there are more than seven buttons.
        dragList.uiDPanel.enabled = msg.act_list.Count > 7;
        //触发第一个
        AppFacade.getInstance().SendNotification("sOpenActivity", msg.act_list[0].act_index);
    }

    /// <summary>
    /// 根据活动类型显示不同的面板
    /// </summary>
    /// <param name="data"></param>
    internal void setPanelInfo(Proto.PActTypeItem data)
    {
        // The tips icon follows this activity's reward_count.
        this.setButtonTips(data.act_index, data.reward_count > 0);
        // This local type shadows the window's type field and is used only to pick the panel.
        Int32 type;
        // first_type 1017 uses the no-line panel, 1014 and 1015 use the one-line panel, and every
        // other value uses the many-line panel; afterwards exactly one of the three is active.
        if (data.first_type == 1017)
        {
            type = 0;
            noLinePanel.setData(data);
        }
        else if (data.first_type == 1014 || data.first_type == 1015)
        {
            type = 1;
            oneLinePanel.setData(data);
        }
        else
        {
            type = 2;
            manyLinePanel.setData(data);
        }
        noLinePanel.gameObject.SetActive(type == 0);
        oneLinePanel.gameObject.SetActive(type == 1);
        manyLinePanel.gameObject.SetActive(type == 2);
    }

    /// <summary>
    /// 协议中获取可领取状态的活动序号列表，设置每个按钮的状态
    /// </summary>
    /// <param name="actIndexList"></param>
    internal void showButtonsTips(List<int> actIndexList)
    {
        // Only turns icons on, and buttons not in the list keep their current state.
        for (int i = 0; i < actIndexList.Count; i++)
            this.setButtonTips(actIndexList[i],true);
    }

    /// <summary>
    /// 设置标签显示状态
    /// </summary>
    /// <param name="act_index"></param>
    /// <param name="show"></param>
    private void setButtonTips(int act_index, bool show)
    {
        // Stops at the first button with a matching act_index; buttons without data are skipped,
        // and when nothing matches, nothing changes.
        for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
        {
            SAButtonListItem button = dragList.getTileList.cellList[i] as SAButtonListItem;
            if (button.data != null && button.data.act_index == act_index)
            {
                button.ShowTips(show);
                break;
            }
        }
    }
}
