/*
 * Builds and runs the on-screen task tracker: a horizontal drag list of TaskTrackCell rows, plus a
 * separate limited-task block with a reward icon and a countdown. Updates arrive through
 * TaskListenerManager events and through TaskPanelMediator notifications, and both paths rebuild
 * the list from TaskManager's trace list in OnUpdateTaskAll. One selection glow and one tip bubble
 * are created lazily and reparented onto whichever cell is selected or chosen for the tip, so
 * DelCell pulls them back when a cell is deleted. The tip is recalculated when list data finishes
 * loading, and after a drag once scrolling stops.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Interfaces;

public class TaskPanel : BasePanel
{
	/// <summary>
	/// Registered with the facade in OnStart and removed by NAME in dispose.
	/// </summary>
	private TaskPanelMediator mediator;
	private DragList dragList;
	/// <summary>
	/// Shared selection glow, created on the first SelectCell and then moved between cells.
	/// </summary>
	private UIEffect sprSelect = null;
	/// <summary>
	/// Shared tip bubble, created on the first SetTaskTips and hidden, not destroyed, when no tip
	/// applies.
	/// </summary>
	private GameObject tipsView = null;
    private GameObject effGo = null;
    private UILabel labTips = null;
    private UISprite bgTips = null;
    /// <summary>
    /// Last sampled scroll panel position; UpdateTips waits until two samples in a row match.
    /// </summary>
    private Vector3 panelPos = Vector3.zero;
    /// <summary>
    /// Set at the end of OnStart and cleared in dispose; OnTaskChange ignores events while it is
    /// false.
    /// </summary>
    private bool isCreated = false;

    private GameObject gameLimit;
    private UILabel taskname;
    private UILabel taskdes;     
    private UILabel lefttime;
    private ToolImage icon;
    /// <summary>
    /// Absolute end time of the limited task, in the same seconds unit as TimeUtil.getNowTick() /
    /// 1000, read from TaskManager.lefttime.
    /// </summary>
    private double time;

	protected override void OnStart()
	{
		// Registering the mediator routes the updateTask and taskupdatetime notifications to this
		// panel.
		mediator = new TaskPanelMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);

		name = "TaskPanel";
		TaskListenerManager.GetInstance().addEventListener(OnTaskChange);
        // These callbacks are static, so every TaskTrackCell reports selection and deletion to the
        // panel that started most recently.
        TaskTrackCell.OnSelectCell = SelectCell;
        TaskTrackCell.OnDelCell = DelCell;

        // Clip rectangle used when no limited task is shown; OnUpdateTaskAll switches between this
        // one and a shorter one.
        dragList = new DragList(this.gameObject, new Vector4(189f, -64, 682f, 182f), DragList.Horizontal, "dragList");
        dragList.setCell<TaskTrackCell>(56, 255, 1, 1, -20, 0);
        dragList.setLocation(40, -45, 0);
        dragList.setBarVisible(false);
        dragList.depth = 2;
        dragList.dragable(true);
        dragList.SetDragIfFit(false);
        // Starting a drag begins polling for the scroll to settle, so the tip can move to a
        // visible cell.
        dragList.addDragStartFunc(DragStart);
        dragList.onComplete = Oncomplete;

        //限时
        gameLimit = UICreate.createGameObject(this.gameObject, 19, -170, 0);
        gameLimit.SetActive(false);
        // Clicking the background claims the limited task's reward through onclick.
        UISprite bg = UICreate.createUISprite(gameLimit, "renwulan_bg2", 0, 0, onclick, null);
        bg.SetDimensions(248, 76);
        bg.depth = 2;
        taskname = UICreate.createLabelType(gameLimit, "", 101017, -86, 24, 145, 18, 20);
        taskdes = UICreate.createLabelType(gameLimit, "", 101017, -112, -24, 230, 17, 20);
        lefttime = UICreate.createLabelType(gameLimit, "", 101017, -112, 0, 175, 17, 20);
        // Default countdown text; Gettime restores it when time runs out or the task is no longer
        // processing.
        lefttime.text = LanUtil.getValue(261130);
        taskname.pivot = taskdes.pivot = lefttime.pivot = UIWidget.Pivot.Left;
        taskname.depth = taskdes.depth = lefttime.depth = 4;

        icon = (UICreate.createGameObject(gameLimit, 86f, 9f)).AddComponent<ToolImage>();
        icon.setPackImageDepth(2);
        icon.setSize(39, 39);
        icon.setFrameSize(50, 50);
        icon.cellType = PackConfig.cellClickType.DEFAULT;
        icon.ShowSingleGrid = false;
        UISprite frame = UICreate.createUISprite(gameLimit, "z_rwltb6", -104, 24, null, null);
        frame.SetDimensions(35, 35);
        frame.depth = 2;
        // Once its model loads, LoadFinish clips the icon effect to the scroll area.
        UIEffect taskEffect = UICreate.createEffect(icon.gameObject, UrlManager.ModelPath("GUI_bag", "effects/mainUI"), -2, 2, 0, LoadFinish,true);
        taskEffect.transform.localScale = Vector3.one * 0.6f;

		// InitUI sets isCreated last, so task events are handled only after every widget above
		// exists.
		InitUI();
	}

    private void LoadFinish(GameObject go)
    {
		//设置裁剪区域
		EffectUtil.SetClip(go);
	}

    private void onclick(GameObject go)
    {
        // Only a finished limited task sends the claim request; a missing or unfinished task does
        // nothing.
        TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.LIMIT);
        if (task == null)
        {
            return;
        }
        if (task.state == TaskState.FINISH)
        {
            AppFacade.getInstance().SendNotification("sgettasklimit", task.id);			
        }
    }

    private void DragStart()
    {
        // Registers UpdateTips with the frame timer; UpdateTips removes itself once the panel
        // stops moving.
        FrameTimerManager.getInstance().add(5, 0, UpdateTips);
    }

    private void Oncomplete(GameObject go) 
	{
        UpdateTaskTips();
		// Moves the tile list 0.1 forward on z, then tweens it back to z 0 over three seconds.
		dragList.getTileList.transform.localPosition = new Vector3(-2, -2, 0.1f);
		TweenPosition.Begin(dragList.getTileList.gameObject,3,new Vector3(-2,-2,0));
    }

	private void InitUI()
	{
        isCreated = true;
	}


    private void OnChange(GameObject go)
	{

	}


	private void OnTaskChange(TaskUpdateVO evt)
	{
		if (!isCreated) return;

		switch(evt.updateType)
		{
            // ADD and DEL are ignored here; UPDATE and UPDATE_ALL both rebuild the whole list
            // rather than a single cell.
            case TaskUpdateType.ADD:
                break;
            case TaskUpdateType.UPDATE:
			OnUpdateTaskAll( );
                break;
            case TaskUpdateType.DEL:
                break;
            case TaskUpdateType.UPDATE_ALL:
		        OnUpdateTaskAll();
                break;
		}
	}
    public void onLuaUpdateTaskAll()
    {
        OnUpdateTaskAll();
    }
	private void OnUpdateTaskAll( )
	{		
        // Refreshes the cached one-key state on TaskManager before the list is rebuilt.
        TaskManager.GetInstance().oneKeyState = TaskManager.GetInstance().GetOneKeyState();
        List<TaskVO> list = TaskManager.GetInstance().GetTraceTaskList();
        // Index of the first accepted branch task in the trace list, or -1 if there is none
        // (List.FindIndex returns -1 when nothing matches), stored on the static
        // TaskTrackCell.offsetIndex.
        TaskTrackCell.offsetIndex = list.FindIndex(t => (t.type == TaskType.BRANCH && t.state == TaskState.ACCEPT));
        List<object> arr = new List<object>();
        TaskVO limitTask = TaskManager.GetInstance().GetTaskVO(TaskType.LIMIT);
        if (limitTask == null)
        {
            // Read as center and size, both rectangles share a top edge (-64 + 182/2 = 27 and -31
            // + 116/2 = 27), while the bottom rises from -155 to -89 to leave room for the
            // limited-task block.
            dragList.updateClipRange(new Vector4(189f, -64, 682f, 182f));
            gameLimit.SetActive(false);
        }
        else
        {
            gameLimit.SetActive(true);
            dragList.updateClipRange(new Vector4(189f, -31, 682f, 116f));
            updataLimite();
        }
        // The trace list is copied into a List<object> because setListData takes object data.
        for (int i = 0; i < list.Count; i++)
        {
            arr.Add(list[i]);
        }
        dragList.setListData(arr);
    }

    private void updataLimite()
    {
        TaskVO limitTask = TaskManager.GetInstance().GetTaskVO(TaskType.LIMIT);
        // NGUI colour tags: one pair while the task is processing, otherwise the same tag for both
        // title and text.
        string titlecolor = limitTask.state == TaskState.PROCESSING ? "[dc3c78]" : "[00be00]";
        string textcolor = limitTask.state == TaskState.PROCESSING ? "[b4c8d2]" : "[00be00]";
        taskname.text = titlecolor + limitTask.name;
        if (limitTask != null)
        {
            // The description keeps its old text when there is no current track step.
            TaskTrackVO track = limitTask.CurTrackTaskVO;
            if (track != null)
            {
                taskdes.text = textcolor + track.trackText;
            }
            // Only the first reward good is shown; its id is looked up as a string to get the
            // ToolVO for the icon.
            List<TaskGoodVO> list = limitTask.awardVO.goods;
            ToolVO tool = MoreUtil.getVoById(list[0].id.ToString());
            icon.Value = tool;
            icon.counts = list[0].count;
        }
    }

    public void updateTime()
    {
        // Each taskupdatetime notification re-reads the end time and starts the one-second repeat.
        time = TaskManager.GetInstance().lefttime;
        // Unity finds Gettime by name for InvokeRepeating and CancelInvoke, so renaming the method
        // stops the countdown without a compile error.
        InvokeRepeating("Gettime", 0f, 1f); 
    }

    public void Gettime()
    {
        // Current time in seconds; with time = 1000 and now = 940, the label shows the running
        // prefix plus transSeconds6(60).
        int now = (int)(TimeUtil.getNowTick() / 1000);
        // Once the end time has passed, the repeat stops and the default text returns; with
        // exactly zero seconds left, it still shows transSeconds6(0).
        if ((time - now) < 0)
        {
            CancelInvoke("Gettime");
            lefttime.text = LanUtil.getValue(261130);
            return;
        }
        TaskVO limitTask = TaskManager.GetInstance().GetTaskVO(TaskType.LIMIT);
        if(limitTask != null)
        {
            if (limitTask.state == TaskState.PROCESSING)
            {
                lefttime.text = LanUtil.getValue(261131) + TimeTransform.getInstance().transSeconds6((int)(time - now));
            }
            else
            {
                lefttime.text = LanUtil.getValue(261130);
            }            
        }       
    }
    private void closeview()
    {
        TaskVO limitTask = TaskManager.GetInstance().GetTaskVO(TaskType.LIMIT);
        // Only a processing limited task collapses the block and restores the full clip range.
        if (limitTask.state == TaskState.PROCESSING)
        {
            dragList.clipRange = (new Vector4(189f, -64, 682f, 182f));
            gameLimit.SetActive(false);
        }
    }
	private void OnDelTask(TaskUpdateVO evt)
	{
	}

	private void OnUpdateTask(TaskUpdateVO evt)
	{
		// Replaces the data of each cell whose current task matches the event id with the latest
		// TaskVO.
		List<ListCell> cellList = dragList.list.cellList;
		for (int i=0; i<cellList.Count; i++)
		{
			TaskTrackCell item = cellList[i] as TaskTrackCell;
			if(item.GetCurTaskID() == evt.id)
			{
				TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(evt.id);
				item.setValue(taskVO);
			}
		}

	}
	private void OnAddTask(TaskUpdateVO evt)
	{
		TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(evt.id);
		List<object> list = new List<object>();
		list.Add(taskVO);

		dragList.addNewData(list);
	}

    public void SetFingerState(bool isShow)
    {
        List<ListCell> cellList = dragList.list.cellList;
        for (int i = 0; i < cellList.Count; i++)
        {
            TaskTrackCell taskCell = cellList[i] as TaskTrackCell;
            taskCell.SetMouseState(isShow);
        }
    }

    //外部调用
    public void ForceSetFinerState(bool isShow)
    {
        List<ListCell> cellList = dragList.list.cellList;
        for (int i = 0; i < cellList.Count; i++)
        {
            TaskTrackCell taskCell = cellList[i] as TaskTrackCell;
            taskCell.ForceSetMouseEffect(isShow);
        }
    }

    /// <summary>
    /// A deleted cell may be the current parent of the shared tip or glow; moving them back under
    /// the panel and hiding them keeps them for reuse by SetTaskTips and SelectCell.
    /// </summary>
    private void DelCell(GameObject cell)
    {
        if (tipsView != null)
        {
            if (NGUITools.IsChild(cell.transform, tipsView.transform))
            {              
                tipsView.transform.parent = this.transform;
                tipsView.gameObject.SetActive(false);
            }
        }
        if (sprSelect != null)
        {
            if (NGUITools.IsChild(cell.transform, sprSelect.transform))
            {
                sprSelect.transform.parent = this.transform;
                sprSelect.gameObject.SetActive(false);
            }
        }
    }

    private void SelectCell(GameObject cell, bool isClick)
    {
        if (sprSelect == null)
        {
            // Created only once, with its clip widened on the second and fourth components; later
            // calls only move and rescale it.
            sprSelect = UICreate.createEffect(cell, UrlManager.ModelPath("GUI_task_renwulan_faguang", "effects/mainUI"), -30, 0, 0f, delegate(GameObject go)
            {
                //设置裁剪区域
                Vector4 vv = EffectUtil.CalcClip(go);
                vv += new Vector4(0, -1000, 0, 1000);
                EffectUtil.SetClip(go, vv);
            }, true);
            sprSelect.transform.localScale = Vector3.one;
        }
        TaskTrackCell target = cell.GetComponent<TaskTrackCell>();
        // Accepted branch cells get a glow squashed to 0.8 height.
        if (target.isAcceptBranch())
            sprSelect.transform.localScale = new Vector3(1, 0.8f, 1);
        else
            sprSelect.transform.localScale = Vector3.one;
        // Parenting the glow to the cell's content makes it follow that cell, so the clip is set
        // again after the move.
        sprSelect.transform.parent = target.content.transform;
        sprSelect.transform.localPosition = new Vector3(-30, 0, 0);
        sprSelect.gameObject.SetActive(true);
        EffectUtil.SetClip(sprSelect.gameObject);

        //清除tip
        if (tipsView != null)
        {
            // The tip is hidden only if it sits on the cell being selected.
            if (NGUITools.IsChild(cell.transform, tipsView.transform))
                tipsView.gameObject.SetActive(false);
        }

        //跳转Page
        if (isClick)
            dragList.jumpToPage(1, true);
    }

    public void UpdateTips()
    {
        // Called each time the frame timer fires after a drag starts.
        if (dragList == null) return;

        if (dragList.uiDPanel != null)
        {
            Vector3 panelPostion = dragList.uiDPanel.transform.localPosition;
            // While the panel is still moving, record its position and check again on the next
            // tick; two equal samples in a row mean scrolling has stopped.
            if (panelPos != panelPostion)
            {
                panelPos = panelPostion;
                return;
            }

            FrameTimerManager.getInstance().remove(UpdateTips);
            UpdateTaskTips();
        }
    }

    private void UpdateTaskTips()
    {
        if (dragList == null) return;

        // Picks the visible cell with the highest tips index; because the test is strict, the
        // first visible cell wins a tie. With indices 3, 5 and 5 on three visible cells, the
        // second cell gets the tip.
        List<ListCell> cellList = dragList.getTileList.cellList;
        int currentLevel = 0;
        ListCell currentTarget = null;
        string currentTips = "";
        for (int i = 0; i < cellList.Count; i++)
        {
            ListCell cell = cellList[i];
            bool isVisble = dragList.uiPanel.IsVisible(cell.GetComponentInChildren<UIWidget>());
            if (!isVisble) continue;
            if (cell.data is TaskVO)
            {
                TaskVO taskVO = cell.data as TaskVO;

                bool isClickMouse = TaskManager.GetInstance().IsClickMouseID(TaskUtil.GetMouseID(taskVO));
                // Tasks whose mouse id has already been clicked get no tip.
                if (isClickMouse) continue;

                int tipsIndex = TaskUtil.GetTipsIndex(taskVO);
                if (tipsIndex == 0) continue;
                if (tipsIndex > currentLevel)
                {
                    // Index 900 uses a fixed localized string; any other index uses the current
                    // track step's tip, and the cell is skipped when that tip is empty.
                    if (tipsIndex == 900)
                    {
                        currentLevel = tipsIndex;
                        currentTips = LanUtil.getValue(131079);
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(taskVO.CurTrackTaskVO.tips)) continue;
                        currentLevel = tipsIndex;
                        currentTips = taskVO.CurTrackTaskVO.tips;
                    }
                    currentTarget = cell;
                }
            }
        }

        // A null target or empty text hides the tip instead of showing it.
        SetTaskTips(currentTarget, currentTips);
    }

    private void SetTaskTips(ListCell cell, string tips)
    {
        if (cell == null || String.IsNullOrEmpty(tips))
        {
            if (tipsView != null)
                tipsView.gameObject.SetActive(false);
            return;            
        }
        if (tipsView == null)
        {
			
            // The first call builds the bubble under the chosen cell; later calls only reparent
            // it.
            tipsView = UICreate.createGameObject(cell.gameObject, 137, 0, 0);
            tipsView.name = "TipsView";

			GuideTipsView guide = tipsView.gameObject.AddComponent<GuideTipsView>();
			guide.sort = 3;

            effGo = UICreate.createGameObject(tipsView);
            labTips = UICreate.createLabelType(effGo, tips, 101, 0, 0, 1, 1, 18);
            // Text and background sit in effGo, which ping-pongs toward x = 15; SetTaskTips resets
            // its position on every call.
            TweenPosition tween = TweenPosition.Begin(effGo, 3, new Vector3(15, 0, 0));
            tween.method = UITweener.Method.EaseInOut;
            tween.style = UITweener.Style.PingPong;
            labTips.pivot = UIWidget.Pivot.Left;
            labTips.transform.localPosition = new Vector3(45, 0, 0);
            bgTips = UICreate.createUISprite(effGo, "z-xuanz4", 0, 0, null, null);
            bgTips.pivot = UIWidget.Pivot.Left;
            bgTips.transform.localPosition = Vector3.zero;
        }
        effGo.transform.localPosition = Vector3.zero;
        tipsView.transform.parent = (cell as TaskTrackCell).content.transform;
        // The tip sits 40 units further right when the cell reports the one-key state.
        if ((cell as TaskTrackCell).GetOneKeyState())
            tipsView.transform.localPosition = new Vector3(137, 0, 0);
        else
            tipsView.transform.localPosition = new Vector3(97, 0, 0);
        labTips.text = tips;
        tipsView.gameObject.SetActive(true);
        //修正bgSprite长度
        bgTips.SetDimensions(labTips.width + 70, 55);
        //刷新重置长度
        FrameTimerManager.getInstance().add(2, 1, RefreshTips);
    }

    private void RefreshTips()
    {
        // Repeats the width fit when the frame timer fires, so the background is sized from the
        // label width again after the text change.
        bgTips.SetDimensions(labTips.width + 70, 55);
    }   

    public override void dispose()
    {
        // Cleared first, so a task event that arrives during teardown is ignored.
        isCreated = false;
        TaskListenerManager.GetInstance().removeEventListener(OnTaskChange);
        // PureMVC keys mediators by name, so this removes whichever mediator is registered under
        // NAME.
        AppFacade.getInstance().RemoveMediator(TaskPanelMediator.NAME);

        base.dispose();
    }

    public void OnDestroy()
    {
        // Destroying the GameObject runs the same teardown as an explicit dispose.
        dispose();
    }
}
