/*
 * Builds and drives a task window: the main-line task sits in a clickable block on the left, the
 * branch tasks sit in a scrollable pooled list below it, and a right-hand pane shows the details
 * of whichever task is selected. initUI creates every widget once and then calls SetTask to fill
 * both sections. Selecting a task, by click or by auto-selecting the first branch, ends in
 * SetContent, which rebuilds the description, tracking text, button label and award slots and
 * records curTaskID. OnBtnClick later acts on that ID and closes the window. The window subscribes
 * to TaskListenerManager when built and unsubscribes in destroy, and isCreated keeps refreshes
 * from running before the widgets exist.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 任务窗口
/// </summary>
public class TaskWindow : Window
{
    private GameObject containerLeft; // 左侧容器
    private GameObject containerRight;// 右侧容器
    private GameObject containerMain; // 主线容器
    private GameObject containerBranch;// 支线容器

    private UILabel labTitle;       // 当前任务标题
    private UILabel labDesc;        // 当前任务描述
    private UILabel labTrack;       // 追踪任务说明

    private UILabel labMainName;    // 主线任务标题
    private UILabel labMainDesc;    // 主线任务描述
    private UILabel labMainOpenDesc;// 主线开启说明

    private UISprite selecteMaindGo; // 箭头选择图片
    private GameObject selectedBranchGo; // 框框选择图片

    private List<BranchItem> branchItems; // 支线条条
    private List<ToolImage> awardItems; // 奖励
    private UIAtlasSimpleBg sprIcon; // 主线图标
    private UIScrollView scrollView; // 支线滚动条

    private Button btnOK; // 第一个按钮（当 任务完成的状态或一些奇怪的不需要按钮的任务switch 会隐藏第一个按钮）
    private string curTaskID; // 用来还原关闭窗口时候 正在被选中的子任务 按钮

    protected override void OnStart()
    {
        base.OnStart();
        initUI();
    }
    public override void destroy()
    {
        base.destroy();
        // Unsubscribing here keeps the manager from calling OnTaskChange on a window whose widgets
        // are gone.
        TaskListenerManager.GetInstance().removeEventListener(OnTaskChange);
    }

    protected void initUI()
    {
        setSize(870, 530);
        name = "TaskWindow";
        branchItems = new List<BranchItem>();
        awardItems = new List<ToolImage>();

        // switch 任务需要的东西
        var go = new GameObject();
        var luab= go.AddComponent<LuaButtonList>();
        go.transform.name = "ButtonList";
        go.layer = this.content.layer;
        go.transform.parent = this.content.transform;
        // Attaches a LuaButtonList to the content root, configured with this window's name and a
        // switch button style.
        luab.setType(16, "TaskWindow", "ButtonSwitch");

        // 拆分
        var container = UICreate.createGameObject(content.gameObject, 435, -235, 0);
        var myWidget = container.AddComponent<UIWidget>();
        myWidget.name = "myWidget";
        myWidget.SetDimensions(900, 550);
        // The frame widget sits at depth -1, the left board one above it, and the divider one
        // above that, so the divider is drawn over the board.
        myWidget.depth = -1;
        var boardLeft = UICreate.createUISprite(myWidget.gameObject, "board2", 0, 7);
        boardLeft.SetDimensions(830, 440);
        boardLeft.depth = myWidget.depth + 1;

        var split = UICreate.createUISprite(boardLeft.gameObject, "window_jiange", 23.7f, 0);
        split.SetDimensions(40, 440);
        // Rotating 180 degrees around Y mirrors the divider sprite horizontally.
        split.transform.localRotation = Quaternion.Euler(0, -180, 0);
        split.depth = boardLeft.depth + 1;


        containerLeft = UICreate.createGameObject(content, 226, 0);
        containerLeft.transform.name = "ContainerLeft";
        containerRight = UICreate.createGameObject(content, 650, 0);
        containerRight.transform.name = "ContainerRight";
        containerMain = UICreate.createGameObject(containerLeft, -189.5f, -50-52, 0);
        containerMain.transform.name = "ContainerMain";
        containerBranch = UICreate.createGameObject(containerLeft, 0, -150-155, 0);
        containerBranch.transform.name = "ContainerBranch";

        scrollView = containerBranch.AddComponent<UIScrollView>();
        // The clip rectangle is 448 by 172, centered at (2, -52) inside the branch container. Rows
        // outside it are soft-clipped, and dragging is disabled when all rows fit.
        scrollView.panel.baseClipRegion = new Vector4(2f, -52f, 448, 172);
        scrollView.movement = UIScrollView.Movement.Vertical;
        // Gives the branch list's panel its own depth from PopupUtil.
        scrollView.panel.depth = PopupUtil.getNewDepth();
        scrollView.disableDragIfFits = true;
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;

        // The collider is what makes the whole main-task block clickable. It is 400 by 170, offset
        // to (190, -40) so it covers the labels laid out to the right of the icon.
        var widget = containerMain.AddComponent<BoxCollider>(); // 主任务
        widget.size = new Vector3(400, 170);
        widget.center = new Vector3(190, -40, 0);
        UIEventListener.Get(containerMain).onClick = OnClickMainItem;
        // The main-task highlight frame is slightly larger than the collider (425 by 174) so it
        // outlines the block.
        selecteMaindGo = UICreate.createUISprite(containerMain, "frame_xuanzhong", 194, -38); // 主任务选择框
        selecteMaindGo.depth = 1;
        selecteMaindGo.SetDimensions(425, 174);

        var boardMain = UICreate.createUISprite(containerLeft, "board2", 0, 0); // 当前任务board
        boardMain.pivot = UIWidget.Pivot.Top;
        boardMain.SetDimensions(420, 160);
        boardMain.transform.localPosition = new Vector3(4, -60, 0);
        boardMain.depth = -1;
        var labBoardMain = UICreate.createLabelType(boardMain.gameObject, LanUtil.getValue(131060), 127, 0, 25, 1, 1, 24);
        labBoardMain.depth = 1;

        var boardBranch = UICreate.createUISprite(containerLeft, "board2", 0, 0); // 当前任务board
        boardBranch.pivot = UIWidget.Pivot.Top;
        boardBranch.SetDimensions(420, 180);
        boardBranch.transform.localPosition = new Vector3(4, -267, 0);
        boardBranch.depth = -1;
        var labBoardBranch = UICreate.createLabelType(boardMain.gameObject, LanUtil.getValue(131061), 127, 0, -155-31, 1, 1, 24);
        labBoardBranch.depth = 1;

        #region 左 - 主线
        labMainName = UICreate.createLabelType(containerMain, "", 124024, 160, 17, 1, 1, 20);
        var icon_1 = UICreate.createUISprite(containerMain.gameObject, "dian_biaoshi1", 100, -10);
        labMainDesc = UICreate.createLabelType(containerMain, "", 124, 115, 0, 280, 46, 22);
        labMainDesc.pivot = UIWidget.Pivot.TopLeft;
        labMainDesc.transform.localPosition = new Vector3(115, 0, 0);

        labMainOpenDesc = UICreate.createLabelType(containerMain, "", 124, -9, -87, 403, 72, 20);
        labMainOpenDesc.spacingY = 9;
        #endregion

        #region 右 - 任务描述
        var boardDesc = UICreate.createUISprite(containerRight, "board2", 0, -45, null, MyUISettings.atlas4); // 当前任务board
        boardDesc.SetDimensions(216, 50);
        var labTitleDesc= UICreate.createLabelType(boardDesc.gameObject, LanUtil.getValue(131008), 124, -23, 0, 1, 1, 22);
        labTitleDesc.pivot = UIWidget.Pivot.Center;
        labTitleDesc.transform.localPosition = Vector3.zero;
        labDesc = UICreate.createLabelType(boardDesc.gameObject, LanUtil.getValue(""), 124, 0, 0, 390, 80, 20);
        labDesc.pivot = UIWidget.Pivot.TopLeft;
        labDesc.spacingY = 5;
        labDesc.transform.localPosition = new Vector3(-195, -25, 0);
        #endregion

        #region 右 - 追踪说明
        var boardTrack= UICreate.createUISprite(containerRight, "board2", 0, -185, null, MyUISettings.atlas4); // 当前任务board
        boardTrack.SetDimensions(216, 50);
        var labTitleTrack = UICreate.createLabelType(boardTrack.gameObject, LanUtil.getValue(131009), 124, -23, 0, 1, 1, 22);
        labTitleTrack.pivot = UIWidget.Pivot.Center;
        labTitleTrack.transform.localPosition = Vector3.zero;
        labTrack = UICreate.createLabelType(boardTrack.gameObject, LanUtil.getValue(""), 124, -195, -45,  390, 42, 20);
        #endregion

        #region 右 - 可能的奖励
        var boardAward= UICreate.createUISprite(containerRight, "board2", 0, -310, null, MyUISettings.atlas4);
        boardAward.SetDimensions(216, 50);
        var labAward = UICreate.createLabelType(boardAward.gameObject, LanUtil.getValue(131010), 124, -23, 0, 1, 1, 22);
        labAward.pivot = UIWidget.Pivot.Center;
        labAward.transform.localPosition = Vector3.zero;
        #endregion

        // Labels are set one depth above their boards so the text draws on top.
        labDesc.depth = 2;
        labTrack.depth = 2;
        boardDesc.depth = 1;
        boardTrack.depth = 1;
        boardAward.depth = 1;
        
#region 左 - 底部按钮
        var packUrl = UrlManager.ModuleAtlasPath("toolIcon","single_grid");
        var png =UICreate.createUIAtlasSimpleBg(containerMain, packUrl, 30, -7, PackUtil.packBgSize, PackUtil.packBgSize, 0);
        // sprIcon sits at the same spot as the grid background created just before it and one
        // depth higher, so the icon draws inside the grid cell.
        sprIcon = UICreate.createUIAtlasSimpleBg(containerMain, "", 30, -7, 70, 70, 0);
        sprIcon.depth = 1;

        var mainPackVo = MoreUtil.PackVo("3990040000004"); // 灵石
        sprIcon.Url = mainPackVo.url;
#endregion
        
#region 右 - 底部奖励 - 物品
        var containerItem = UICreate.createGameObject(containerRight, -150, -608 + 218);
        containerItem.transform.name = "ContainerAward";
        // Exactly six award slots are created here. SetContent only reuses them and never adds
        // more. Slots are spaced 90 units apart, so slot 5 sits at x = 450, and all start hidden
        // with a placeholder item.
        for (int i = 0; i < 6; i++)
        {
            var toodImg = UICreate.create<ToolImage>(containerItem, 0, 0);
            toodImg.Value = MoreUtil.PackVo("3990040010004"); // 问号
            toodImg.cellType = PackConfig.cellClickType.DEFAULT;
            toodImg.gameObject.SetActive(false);
            toodImg.setLocation(0 + 90 * i, 0);
            awardItems.Add(toodImg);
        }
#endregion
        btnOK = UICreate.createButton(containerRight, LanUtil.getValue(131013), 123025, -480, 154, 56, 28);
        btnOK.name = "BtnOK";
        btnOK.setDepth(2);
        btnOK.styleName = "ButtonOrange";
        btnOK.onClick = OnBtnClick;

        // Content is filled before subscribing to updates, and isCreated is set last. Any
        // UPDATE_ALL arriving in between is ignored by OnTaskChange.
        SetTask();
        TaskListenerManager.GetInstance().addEventListener(OnTaskChange);
        isCreated = true;
    }

    /// <summary>
    /// Resolves an icon name for the first main task through its config's "hell_id" and HellConfig.
    /// Returns an empty string when there is no main task.
    /// </summary>
    private string GetIcon()
    {
        TaskVO mainTask;
        string curMainTaskID = "";
        var ls = TaskManager.GetInstance().GetTaskList(TaskType.MAIN);
        if (ls.Count == 0)
            return "";

        mainTask = ls[0];
        curMainTaskID = mainTask.id;
        var preID = mainTask.preID;
        var config = TaskConfig.GetConfig(curMainTaskID);
        int hellID = JsonUtil.getInt(config, "hell_id");

        var voHell = HellConfig.GetVOTelvarelShi(hellID);
        var res = voHell.icon;
        return res;
    }

    /// <summary>
    /// Gate for OnTaskChange; it only becomes true at the end of initUI.
    /// </summary>
    private bool isCreated = false;

    private void OnBtnClick(GameObject go)
    {
        // Looks up the selected task again by curTaskID, so the action uses the task's current
        // state rather than the state seen when it was displayed.
        var voCurTask = TaskManager.GetInstance().GetTaskList().Find(t => t.id == curTaskID);
        if (voCurTask != null && voCurTask.state == TaskState.UNACCEPT)
        {
            // An unaccepted task opens the world map module instead of running the task.
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("mapWorld", 0, 0, null, null));
        }
        else
        {
            TaskManager.GetInstance().DoTask(curTaskID);
        }
        // The window closes after either action.
        destroy();
    }

    private void OnTaskChange(TaskUpdateVO evt)
    {
        if (!isCreated)
            return;

        // Only UPDATE_ALL rebuilds the window. ADD, UPDATE and DEL leave the current display as it
        // is.
        switch (evt.updateType)
        {
            case TaskUpdateType.ADD:
            case TaskUpdateType.UPDATE:
            case TaskUpdateType.DEL:
                // 最好两帧后再 update，因为TaskManager manager 的 ChangeState delay 了两帧
                break;
            case TaskUpdateType.UPDATE_ALL:
                SetTask();
                break;
        }
    }

    /// <summary>
    /// Fills the main block, then the branch list. Because the branch list auto-selects its first
    /// row, the right pane ends up showing the first branch whenever at least one branch exists.
    /// Otherwise it keeps the main task's details from SetMain, or the ended state from
    /// SetMainNull.
    /// </summary>
    private void SetTask()
    {
        bool autoSelect = false;
        // 主线
        var mainTasks = TaskManager.GetInstance().GetTaskList(TaskType.MAIN);
        if (mainTasks.Count > 0)
            SetMain(mainTasks[0]);
        else
            SetMainNull();

        autoSelect = true;
        // 支线
        List<TaskVO> branchTasks = TaskManager.GetInstance().GetTaskList(TaskType.BRANCH);
        // Sorting relies on TaskVO's own comparison. The existing comment says opened tasks come
        // first.
        branchTasks.Sort(); // 开放在前 
        SetBranch(branchTasks, autoSelect);
    }

    /// <summary>
    /// Shown when no main task exists. It uses fixed texts and the default icon, then TaskEnd
    /// clears the right pane and hides the button and awards.
    /// </summary>
    private void SetMainNull()
    {
        labMainName.text = LanUtil.getValue(131066);
        labMainDesc.text = GetOverText();
        labMainOpenDesc.text = LanUtil.getValue(131067);

        var packVo = MoreUtil.PackVo("3990040000004"); // 灵石
        sprIcon.Url = packVo.url;
        TaskEnd();
    }

    private void SetMain(TaskVO task)
    {
        // The task ID is stored as the container's name; OnClickMainItem reads it back to look up
        // the task on click.
        containerMain.transform.name = task.id;
        labMainName.text = task.name;
        labMainDesc.text = TaskUtil.GetTaskDesc(task);

        // GameObject.Destroy only takes effect at the end of the frame, so childCount stays stable
        // while this loop runs.
        for (int i = 0; i < labMainOpenDesc.transform.childCount; i++)
        {
            Transform child = labMainOpenDesc.transform.GetChild(i);
            if (child != null)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        // One bullet row is created for each line of openDesc. Row i sits at y = 20 - 30i, so
        // three lines land at 20, -10 and -40.
        string[] datas = task.openDesc.Split('\n');
        for (int i = 0; i < datas.Length; i++)
        {
            var icon = UICreate.createUISprite(labMainOpenDesc.gameObject, "dian_biaoshi1", 10, 20 - i * 30);
            UICreate.createLabelType(icon.gameObject, datas[i], 124, 12, 0, 380, 30, 20);
        }

        // 获取主线图标
        var dataTelvarelShi = HellManager.GetInstance().dataTelvarelShi;
        var hellID = dataTelvarelShi.id;
        var voHell = HellConfig.GetVOTelvarelShi(hellID);
        var iconName = voHell.icon;
        sprIcon.Url = UrlManager.ModuleAtlasPath("equippart", iconName);

        // Showing the main task also makes it the current selection for the right pane and for
        // btnOK.
        SetContent(task);
    }

    private void SetBranch(List<TaskVO> tasks, bool autoSelect = false)
    {
        // Every pooled row is hidden first. CreateBranchItem then reactivates rows one by one, so
        // rows beyond the new task count stay hidden.
        branchItems.ForEach(b => b.gameObject.SetActive(false));
        for (int i = 0; i < tasks.Count; i++)
        {
            var task = tasks[i];
            var item = CreateBranchItem(task);
            // Rows are stacked 55 units apart; the third row (i = 2) sits at y = -110.
            item.transform.localPosition = new Vector3(0, -55 * i, 0);
            if (i == 0 && autoSelect) // 默认第一个为选中
                OnClickBranchItem(item.gameObject);
        }
    }

    /// <summary>
    /// Reuses the first inactive pooled row if there is one, and otherwise builds a new row. Only
    /// new rows get the drag and click hookups, which carry over when a row is reused.
    /// </summary>
    private BranchItem CreateBranchItem(TaskVO taskVO)
    {
        BranchItem item = null;
        item = branchItems.Find(b => !b.gameObject.activeSelf);
        if (item == null)
        {
            item = new BranchItem(containerBranch, taskVO);
            branchItems.Add(item);
            // 使子监听器也能触发滚动列表的事件
            var dragView = item.gameObject.AddComponent<UIDragScrollView>();
            dragView.scrollView = scrollView;
            item.onClick = OnClickBranchItem;
        }
        else
        {
            item.gameObject.SetActive(true);
            item.UpdateData(taskVO);
        }
        return item;
    }

    #region 点击事件
    private void OnClickMainItem(GameObject go)
    {
        // The container's name holds the main task ID set by SetMain. If the lookup gives no task,
        // the block falls back to the empty main display.
        string taskID = go.transform.name;
        TaskVO task = TaskManager.GetInstance().GetTaskVO(taskID);
        if (task == null)
        {
            SetMainNull();
            return;
        }

        // Only one highlight shows at a time: the branch frame is hidden and the main frame shown.
        if (selectedBranchGo != null)
            selectedBranchGo.gameObject.SetActive(false);
        selecteMaindGo.gameObject.SetActive(true);
        SetContent(task);
    }

    private void OnClickBranchItem(GameObject go)
    {
        // Branch rows are named after their task ID in BranchItem.UpdateData, which is what makes
        // this lookup work.
        string taskID = go.transform.name;
        TaskVO task = TaskManager.GetInstance().GetTaskVO(taskID);
        if (task == null)
            return;

        selecteMaindGo.gameObject.SetActive(false);
        SetSelected(go);
        SetContent(task);
    }
    #endregion

    /// <summary>
    /// Rebuilds the whole right pane for one task and stores its ID in curTaskID for OnBtnClick.
    /// Old bullet rows under labDesc and labTrack are destroyed before new ones are created, so the
    /// texts do not pile up.
    /// </summary>
    public void SetContent(TaskVO task)
    {
        curTaskID = task.id; // 因为要还原到关闭窗口时在正在执行的任务
        labDesc.text = LanUtil.getValue("");
        labTrack.text = LanUtil.getValue("");

        for (int i = 0; i < labDesc.transform.childCount; i++)
        {
            Transform child = labDesc.transform.GetChild(i);
            if (child != null)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        var desc= task.desc;
        var datas = desc.Split('\n');
        // Description bullets start at y = -20 and step down by 30; two lines give rows at -20 and
        // -50.
        for (int i = 0; i < datas.Length; i++)
        {
            var icon = UICreate.createUISprite(labDesc.gameObject, "dian_biaoshi1", 10, -20 - i * 30);
            var label = UICreate.createLabelType(icon.gameObject, datas[i], 124, 12, 0, 370, 40, 20);
            label.pivot = UIWidget.Pivot.TopLeft;
            label.transform.localPosition = new Vector3(12, 10, 0);
        }

        var trackDesc = task.CurTrackTaskVO.trackText;
        var track = trackDesc.Split('\n');
        for (int i = 0; i < labTrack.transform.childCount; i++)
        {
            Transform child = labTrack.transform.GetChild(i);
            if (child != null)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        // Tracking bullets use the same 30-unit step but start at y = 0.
        for (int i = 0; i < track.Length; i++)
        {
            var icon = UICreate.createUISprite(labTrack.gameObject, "dian_biaoshi1", 10, -0 - i * 30);
            var label = UICreate.createLabelType(icon.gameObject, track[i], 124, 12, 0, 370, 40, 20);
            label.pivot = UIWidget.Pivot.TopLeft;
            label.transform.localPosition = new Vector3(12, 10, 0);
        }

        // The button is re-shown here because TaskEnd hides it.
        btnOK.gameObject.SetActive(true);
        btnOK.setText(GetStateBtnText(task.state));


        // Award slots are filled in a fixed order (experience, silver, gold, then goods), packing
        // into consecutive slots. For example, with no experience, 500 silver, no gold and two
        // goods, slot 0 holds silver and slots 1 and 2 hold the goods.
        awardItems.ForEach(i => i.gameObject.SetActive(false));

        int index = 0;
        long exp = task.awardVO.exp;
        if (exp > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040000004"); // 灵力
            awardItems[index].counts = exp;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }

        int silver = task.awardVO.silver;
        if (silver > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040000001"); // 银币
            awardItems[index].counts = silver;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }

        int gold = task.awardVO.gold;
        if (gold > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("200000018"); // 灵币
            awardItems[index].counts = gold;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }

        var goods = task.awardVO.goods;
        for (int i = 0; i < goods.Count; i++, index++)
        {
            awardItems[index].Value = MoreUtil.PackVo(goods[i].id + "");
            awardItems[index].counts = goods[i].count;
            awardItems[index].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Puts the right pane into the "no task" state. It shows the end text in both the description
    /// and tracking labels, hides the button and all awards, and moves the highlight to the main
    /// block.
    /// </summary>
    private void TaskEnd()
    {
        labDesc.text = GetOverText();        
        labTrack.text = GetOverText();

        var packVo = MoreUtil.PackVo("3990040000004"); // 灵石
        sprIcon.Url = packVo.url;
        btnOK.gameObject.SetActive(false);
        awardItems.ForEach(i => i.gameObject.SetActive(false));
        if (selectedBranchGo != null)
            selectedBranchGo.gameObject.SetActive(false);
        selecteMaindGo.gameObject.SetActive(true);
    }

    private string GetOverText()
    {
        return LanUtil.getValue(131069);
    }

    /// <summary>
    /// A single highlight object is created the first time it is needed and then reparented under
    /// whichever row was clicked. Because it moves with each click, only one branch row ever shows
    /// it.
    /// </summary>
    private GameObject SetSelected(GameObject parent)
    {
        if (selectedBranchGo == null)
        {
            selectedBranchGo = UICreate.createGameObject(parent, 0, 0);
            var sprSelected= UICreate.createUISprite(selectedBranchGo, "frame_xuanzhong", 5, 0);
            sprSelected.SetDimensions(425, 70);
            sprSelected.depth = 1;
        }
        selectedBranchGo.gameObject.SetActive(true);
        selectedBranchGo.transform.parent = parent.transform;
        selectedBranchGo.transform.localPosition = Vector3.zero;
        return selectedBranchGo;
    }

    /// <summary>
    /// Maps a task state to the button caption. NONE and END, and any state not listed, give an
    /// empty caption.
    /// </summary>
    private string GetStateBtnText(TaskState state)
    {
        string text = "";
        switch (state)
        {
            case TaskState.NONE:
                break;
            case TaskState.UNACCEPT:
                text = LanUtil.getValue(131070);
                break;
            case TaskState.ACCEPT:
                text = LanUtil.getValue(131002);
                break;
            case TaskState.PROCESSING:
                text = LanUtil.getValue(131072);
                break;
            case TaskState.FINISH:
                text = LanUtil.getValue(131073);
                break;
            case TaskState.END:
                break;
        }
        return text;
    }
     
    /// <summary>
    /// One pooled row in the branch list. The row's GameObject name always matches its current task
    /// ID.
    /// </summary>
    class BranchItem
    {
        public GameObject gameObject;
        private GameObject parent;
        private TaskVO taskVO;
        private UILabel labLevel;
        private UILabel labName;
        private UILabel labState;
        private UISprite sprLine;

        private QuickReachItem reachItem; // 快速到达ui
        public UIEventListener.VoidDelegate onClick;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public BranchItem(GameObject parent, TaskVO taskVO)
        {
            this.parent = parent;
            this.gameObject = UICreate.createGameObject(parent, 4, 0);
            // The 420 by 42 collider is what receives the row's click.
            this.gameObject.AddComponent<BoxCollider>().size = new Vector3(420f, 42f);
            labLevel = UICreate.createLabelType(gameObject, "", 101020, -165, 0, 1, 1, 20);
            labName = UICreate.createLabelType(gameObject, "", 124020, -50, 0, 1, 1, 20);
            labState = UICreate.createLabelType(gameObject, "", 101, 50, 0, 1, 1, 20);
            sprLine = UICreate.createUISprite(gameObject, "Line", 4, -25);
            sprLine.SetDimensions(418, 2);

            UIEventListener.Get(gameObject).onClick = OnClick;
            UpdateData(taskVO);
        }

        /// <summary>
        /// Forwards the row's root object to the window's handler, whose name the handler then uses
        /// as the task ID.
        /// </summary>
        private void OnClick(GameObject go)
        {
            if (onClick == null) return;
            onClick(this.gameObject);
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void UpdateData(TaskVO taskVO)
        {
            this.taskVO = taskVO;
            transform.name = taskVO.id;
            labLevel.text = TaskConfig.GetTaskLevelColorText(taskVO.level, "[-]");
            labName.text = taskVO.name;
            labState.text = TaskConfig.GetTaskStateText(taskVO.state);

            // The quick-reach widget is only created when a task first needs it. Once it exists,
            // later updates just show or hide it and refresh its data.
            bool isReach = taskVO.quickReach;
            if (reachItem == null)
            {
                if (isReach)
                {
                    reachItem = UICreate.create<QuickReachItem>(gameObject, 170, 0);
                    reachItem.SetDepth(5);
                    // The widget drifts toward (170, 5) over 3 seconds and back again, repeating
                    // in a ping-pong loop.
                    TweenPosition anim = TweenPosition.Begin(reachItem.gameObject, 3, new Vector3(170, 5));
                    anim.method = UITweener.Method.EaseInOut;
                    anim.style = UITweener.Style.PingPong;
                    if (isReach)
                    {
                        var reachVO = TaskUtil.CreateReachVO(taskVO);
                        reachItem.SetData(reachVO);
                    }
                }
            }
            else
            {
                reachItem.gameObject.SetActive(isReach);
                if (isReach)
                {
                    var reachVO = TaskUtil.CreateReachVO(taskVO);
                    reachItem.SetData(reachVO);
                }
            }
        }
    }

   
}
