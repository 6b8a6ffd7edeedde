/*
 * Bridges the task RPC service and the game's client-side managers as a PureMVC Proxy registered
 * under NAME. The constructor looks up two RPC stubs and binds handlers. Replies to requests sent
 * by the public s* methods arrive in the matching r* handlers on C2UTask. U2CTask handlers receive
 * messages that carry a Context and are not paired with a request. The handlers turn wire messages
 * into view objects (TaskVO, FunctionVO), store them in singletons such as TaskManager,
 * FunctionManager and WorldMapManager, and announce changes through AppFacade notifications;
 * hookEntryId is the only state kept between a request and its reply.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using msg;
using ActionState = msg.ActionState;
using idlrpc;
using rpc;
using AssemblyCSharp;
using PureMVC.Patterns;
using PureMVC.Interfaces;



public class TaskProxy : Proxy
{
    public static string NAME = "TaskProxy";

    /// <summary>
    /// Entry id saved by sGetHookPoint_async and read once by rGetHookPoint; 0 means no entry
    /// filter is applied.
    /// </summary>
    public int hookEntryId;

    private RPCC2UTask C2UTask;
    private RPCU2CTask U2CTask;

    /// <summary>
    /// Both stubs must already be registered in ObjectMgr under these names, or the as cast yields
    /// null and the first delegate assignment throws. Each s* request below gets its result only
    /// through the handler bound here.
    /// </summary>
    public TaskProxy() : base(NAME)
    {
        C2UTask = ObjectMgr.getRegisterBy("C2UTask") as RPCC2UTask;
        C2UTask.getTaskList_response = rGetTaskList;
        C2UTask.acceptTask_response = rAcceptTask;
        C2UTask.commitTask_response = rCommitTask;
        C2UTask.abandonFaction_response = this.rGiveUpTask;
        C2UTask.pickNpc_response = this.rPickNpc;
        C2UTask.getActionListNew_response = this.rGetActionList;
        C2UTask.updateBountyStep_response = this.rUpdateBountyStep;
        C2UTask.lottery_response = rLottery;
        C2UTask.factionLottery_response = rLotteryGuild;
        C2UTask.coupleLottery_response = rLotteryLove;
        // The bounty, faction and couple quick-complete replies share one handler, so
        // rCompleteTask cannot tell which request it is answering.
        C2UTask.completeBounty_response = rCompleteTask;
        C2UTask.completeFaction_response = rCompleteTask;
        C2UTask.completeCouple_response = rCompleteTask;
        C2UTask.getHookPoint_response = rGetHookPoint;
		C2UTask.getFactionStep_response = rGetGuildInfo;
		C2UTask.getCoupleStep_response = rGetLoveInfo;
		C2UTask.changeTaskRedPoint_response = this.rchangeTaskRedPoint;
        C2UTask.getLimitTaskAward_response = this.rgetLimitTaskAward;



        
        // Handlers on this stub take a Context and fire on messages that no request from this
        // class asked for.
        U2CTask = ObjectMgr.getRegisterBy("U2CTask") as RPCU2CTask;
        U2CTask.updateTask = rUpdateTask;
        U2CTask.updateTaskList = rUpdateTaskList;
        U2CTask.updateActionList = this.rUpdateActionList;
        U2CTask.addOnlyItem = rAddOnlyItem;
        U2CTask.limitTaskOpen = rLimitTaskOpen;
        U2CTask.updateLimitTime = rUpdateLimitTime;

        
    }

    public void sgetLimitTaskAward(string id)
    {
        MyString msg = new MyString();
        msg.val = id;
        this.C2UTask.getLimitTaskAward_async(msg, 10);
    }

    /// <summary>
    /// Only failures get feedback: a nonzero code is shown as its error text, and success is
    /// silent.
    /// </summary>
    private void rgetLimitTaskAward(RetCode msg)
    {
        if(msg.code != 0)
        {
            FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));

        }
    }

    private void rUpdateLimitTime(Context cont, msg.Double msg)
    {
        
        // The time is stored before the notification so listeners of taskupdatetime read the new
        // value.
        TaskManager.GetInstance().lefttime = msg.val;
        AppFacade.getInstance().SendNotification("taskupdatetime");
    }

    private void rLimitTaskOpen(Context cont)
    {
        ModuleParam param = new ModuleParam("LimitTaskStartWindow", 0, 0, null, null);
        AppFacade.getInstance().SendNotification("menuOpen", param);
    }

    private void rchangeTaskRedPoint(RetCode msg)
    {
    }


    /// <summary>
    /// Full replacement: the whole function list and scene list are swapped in, and the same scene
    /// list becomes WorldMapManager's set of unopened maps, which rUpdateActionList later trims one
    /// entry at a time. The UI notifications come after the data is set so listeners see the new
    /// lists.
    /// </summary>
    private void rGetActionList(ActionList msg)
    {
        List<FunctionVO> actionList = new List<FunctionVO>();
		for (int i = 0; i < msg.actionList.Count; i++)
		{
            ActionState state = msg.actionList[i];
            actionList.Add(CreateFunctionVO(state));
		}
		FunctionManager.GetInstance().actionList = actionList;
		FunctionManager.GetInstance().sceneList = msg.sceneList;
        WorldMapManager.GetInstance().setUnOpenMapID(msg.sceneList);
        PlayerPanel.getInstance( null ).CreateVIPSprite();
		AppFacade.getInstance().SendNotification("toprightUpdateIcon");
		AppFacade.getInstance().SendNotification("functionPreviewUpdate");
        ChatManager.GetInstance().RefreshMiniChatIcon();
        
	}

    public FunctionVO CreateFunctionVO(ActionState state)
    {
        FunctionVO vo = new FunctionVO();
        vo.name = state.name;
        vo.state = (FunctionState)state.state;
        return vo;
    }

	/// <summary>
	/// Incremental counterpart of rGetActionList: changed functions are merged through
	/// UpdateFunction, and only the first sceneList entry counts as a newly opened map. Example:
	/// unopened [3, 5, 7] with sceneList [5, 9] leaves [3, 7], marks 5 as new and ignores 9.
	/// </summary>
	private void rUpdateActionList(Context cont, ActionList msg)
	{
		List<FunctionVO> actionList = new List<FunctionVO>();
		for (int i = 0; i < msg.actionList.Count; i++)
		{
            ActionState state = msg.actionList[i];
            actionList.Add(CreateFunctionVO(state));
		}
		FunctionManager.GetInstance().UpdateFunction(actionList);
        FunctionAddVO vo = new FunctionAddVO();

        vo.sceneList = msg.sceneList;

        if (msg.sceneList.Count > 0)
        {
            List<int> unOpens = WorldMapManager.GetInstance().getUnOpenMapID();
            // Removes only the first match and stops, so an id listed twice stays in the list
            // once.
            for (int i = 0; i < unOpens.Count; i++)
            {
                if (unOpens[i] == msg.sceneList[0])
                {
                    unOpens.RemoveAt(i);
                    break;
                }
            }
            WorldMapManager.GetInstance().setUnOpenMapID(unOpens);
            WorldMapManager.GetInstance().setNewOpenMapID(msg.sceneList[0]);
        }
		AppFacade.getInstance().SendNotification("rFunctionAdd",vo);
	}

    private void rGiveUpTask(RetCode msg)
    {
        // On success the give-up text is shown and, inside a guild dungeon, an exit is requested;
        // failures are ignored.
        if (msg.code == 0)
        {
            FloatTextControl.Show(LanUtil.getValue(310761));
            if (FuBenUtil.isGuildFuben())
                AppFacade.getInstance().SendNotification("sFubenExit");
        }
    }

    public void sGiveUpTask(string tid)
    {
        TaskID taskid = new TaskID();
        taskid.taskId = tid;
        this.C2UTask.abandonFaction_async(taskid, 10);
    }

	private void rGetGuildInfo(TaskFactionInfo msg)
	{
		TaskManager.GetInstance().GuildData.ParseTaskGuildInfo (msg);
	}
	private void rGetLoveInfo(TaskCoupleInfo msg)
	{
		TaskManager.GetInstance().LoveData.ParseTaskLoveInfo (msg);
	}

	public void sGetGuildInfo()
	{
		this.C2UTask.getFactionStep_async(10);
	}

	public void sGetLoveInfo()
	{
		this.C2UTask.getCoupleStep_async(10);
	}

    /// <summary>
    /// hookEntryId is cleared before the check so that a later reply is not filtered by a stale
    /// entry. Server coordinates are scaled by 30, so x = 4 becomes 120. When an entry was
    /// requested and the target scene belongs to a different entry, the route is dropped.
    /// </summary>
    private void rGetHookPoint(SceneInfo msg)
    {
        int id = hookEntryId;
        hookEntryId = 0;
        AutoRouteVO vo = new AutoRouteVO();
        vo.action = RolePlayer.HOOK;
        vo.sceneId = msg.sceneId.mapId;
        vo.absolute.x = msg.x * 30;
        vo.absolute.y = msg.y * 30;
        if (id != 0 && MapUtil.getEntryId(id) != MapUtil.getEntryId(vo.sceneId))
            return;
        WorldMapUtil.endPoint = vo;
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }

    /// <summary>
    /// Shared by all three quick-complete replies. A recorded dungeon task id is consumed, and its
    /// config's exec.condition.value is read as [entryId, sceneId]. The dungeon is exited only
    /// while the player is still in that exact scene and entry: a value of [2, 1005] exits only
    /// when currSceneId is 1005 and entryId is 2.
    /// </summary>
    private void rCompleteTask(RetCode msg)
    {
        if (msg.code != 0)
        {
            return;
        }

        FloatTextControl.Show(LanUtil.getValue(131058), 2);

        string id = TaskManager.GetInstance().lastEnterFubenID;
        if (!string.IsNullOrEmpty(id))
        {
            TaskManager.GetInstance().lastEnterFubenID = null;
            object config = TaskConfig.GetConfig(id);
            object obj = JsonUtil.getMiniObject(config, "exec.condition.value");
            int entryId = JsonUtil.getInt(obj, "0");
            int sceneId = JsonUtil.getInt(obj, "1");
            if (MapConfig.currSceneId == sceneId && MapConfig.entryId == entryId)
            {
                AppFacade.getInstance().SendNotification("sFubenExit");
            }
        }
    }

    private void rLottery(TaskBountyInfo msg)
    {
        if (msg.code == 0)
        {
            // The award notification carries the silver amount and goes out before the reparse;
            // the state notification follows the parse so its listeners read updated data.
            AppFacade.getInstance().SendNotification("rTaskBountyExtraAward", msg.silver);
            TaskManager.GetInstance().BountyData.ParseTaskBountyInfo(msg);
            AppFacade.getInstance().SendNotification("rTaskLotteryState");
        }
    }

	private void rLotteryLove(TaskCoupleInfo msg)
	{
		if (msg.code == 0)
		{
			// Same order as rLottery, applied to the couple task data.
			AppFacade.getInstance().SendNotification("rTaskLoveExtraAward", msg.silver);
			TaskManager.GetInstance().LoveData.ParseTaskLoveInfo(msg);
			AppFacade.getInstance().SendNotification("rTaskLotteryStateLove");
		}
	}

	private void rLotteryGuild(TaskFactionInfo msg)
	{
		if (msg.code == 0)
		{
			// Same order as rLottery; it reuses the bounty state notification name.
			AppFacade.getInstance().SendNotification("rTaskGuildExtraAward", msg.silver);
			TaskManager.GetInstance().GuildData.ParseTaskGuildInfo(msg);
			AppFacade.getInstance().SendNotification("rTaskLotteryState");
		}
	}

	public void sFunctionList()
	{
		this.C2UTask.getActionListNew_async(10);
	}

	private void rPickNpc(RetCode msg)
	{
		if (msg.code != 0)
		{
			return;
		}
	}

    private void rUpdateTaskList(Context cont, TaskList msg)
    {
        UpdateTaskList(msg);
      
      
        // After the list is replaced, an unaccepted main task sets the daily bubble timer to its
        // short interval.
        TaskVO curVO = TaskManager.GetInstance().GetTaskVO(TaskType.MAIN);
        if (curVO != null && curVO.state == TaskState.UNACCEPT)
        {
            TaskDailyManager.GetInstance().m_bubbleData.m_oneData.m_time = TaskDailyManager.GetInstance().m_bubbleData.m_shortTime;
        }


    }

    private void rUpdateTask(Context cont, TaskContent msg)
    {
        TaskVO taskVO = CreateTaskVO(msg);
        // Task types 1 and 2 reset the bubble panel timer before the single task is stored.
        if (msg.type == 1 || msg.type == 2)
        {
            TaskDailyManager.GetInstance().m_bubbleData.m_panelTime = 0;
        }

        TaskManager.GetInstance().SetTask(taskVO);
    }

	public void sPickNPC(string cid)
	{
        msg.Int id = new msg.Int();
		// cid must be a decimal integer; int.Parse throws FormatException otherwise.
		id.val = int.Parse(cid);
		this.C2UTask.pickNpc_async(id, 10);
	}

    public void sCommitTask(TaskID tid)
    {
        // Clears the auto-route end point before sending; the result comes back in rCommitTask.
        WorldMapUtil.endPoint = null;
        this.C2UTask.commitTask_async(tid, 10);
    }

    public void sGetTaskList()
    {
        this.C2UTask.getTaskList_async(10);
    }

    public void sChangeTaskRedPoint()
    {
        this.C2UTask.changeTaskRedPoint_async(10);
    }

	private void rCommitTask(RetCode msg)
	{
        if (msg.code != 0)
        {
            return;
        }
        // Sound and effect play only on success, after the rCommitTask notification.
        AppFacade.getInstance().SendNotification("rCommitTask");


        AudioUtil.playFinishTask(true);
        HitEffect effect = EffectManager.getInstance().createHitEffect("Taskfinished001",0);
        effect.play(GlobalVar.player, 1, null, 0);
	}

    public void sAcceptTask(string tid)
    {
        TaskID taskid = new TaskID();
        taskid.taskId = tid;
        this.C2UTask.acceptTask_async(taskid, 10);
    }

	private void rAcceptTask(RetCode msg)
	{
        if (msg.code != 0)
		{
			return;
		}

        // Success only: plays the task sound with false (rCommitTask passes true), then shows the
        // accepted alert.
        AudioUtil.playFinishTask(false);
        EffectAlert.show("System_TaskAccepted001");
    }

	/// <summary>
	/// Converts a wire task in a fixed order: raw ints are cast to enums, isLottery is true only
	/// for 1, and then config fields are filled in. For give-equip and give-item tasks that are
	/// processing or finished, TaskUtil then recomputes the state from the filled VO. The progress
	/// values copied from the server are finally replaced by TaskUtil's results, so this step must
	/// follow FillTaskVO and the state change.
	/// </summary>
	private TaskVO CreateTaskVO(TaskContent t)
	{
		TaskVO taskVO = new TaskVO();
		taskVO.id = t.taskId;
		taskVO.type = (TaskType)t.type;
		taskVO.kind = (TaskKind)t.kind;
		taskVO.state = (TaskState)t.state;
		taskVO.progressValue = t.curValue;
		taskVO.progressTotal = t.totalValue;
		taskVO.acceptLevel = t.acceptLevel;
		taskVO.curStep = t.curStep;
		taskVO.totalStep = t.totalStep;
		taskVO.nonstopStep = t.cumStep;
		taskVO.isLottery = t.isLottery == 1;

		TaskConfig.FillTaskVO(taskVO);
	    if (taskVO.kind == TaskKind.GIVE_EQUIP && (taskVO.state == TaskState.PROCESSING || taskVO.state == TaskState.FINISH))
	        taskVO.state = TaskUtil.GetTaskState(taskVO);
        else if (taskVO.kind == TaskKind.GIVE_ITEM && (taskVO.state == TaskState.PROCESSING || taskVO.state == TaskState.FINISH))
	        taskVO.state = TaskUtil.GetTaskState(taskVO);
       

        taskVO.progressValue = TaskUtil.GetTaskProgressValue(taskVO);
        taskVO.progressTotal = TaskUtil.GetTaskProgressTotal(taskVO);

        taskVO.quickReach = TaskConfig.IsQuickReach(taskVO);
		
        return taskVO;
	}

    public void sGetHookPoint_async(int entryId)
	{
        // Stored for rGetHookPoint to compare against; a second call made before the reply
        // overwrites it.
        hookEntryId = entryId;

        this.C2UTask.getHookPoint_async(10);
	}

    private void UpdateTaskList(TaskList msg)
    {
        TaskManager.GetInstance().setFirstLogin(msg.isFirstLogin);

        List<TaskVO> list = new List<TaskVO>();
        List<TaskContent> l = msg.taskList;

        for (int i = 0; i < l.Count; i++)
        {
            TaskContent tc = l[i];
            TaskVO vo = CreateTaskVO(tc);
            list.Add(vo);
        }
        // Sort uses TaskVO's default comparer, so TaskVO must be comparable or Sort throws
        // InvalidOperationException. SetTaskList then replaces the whole list.
        list.Sort();
        TaskManager.GetInstance().SetTaskList(list);
    }

    private void rGetTaskList(TaskList msg)
	{
        UpdateTaskList(msg);
        // Same list update as the pushed rUpdateTaskList, plus a top-right icon refresh.
        AppFacade.getInstance().SendNotification("toprightUpdateIcon");
	}

    internal void sFuBen(string tid)
    {
        TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(tid);

        object obj = taskVO.extra;
    }

    internal void sBountyExtraAward()
    {
        this.C2UTask.lottery_async(10);
    }

    internal void sGuildExtraAward()
    {
        this.C2UTask.factionLottery_async(10);
    }

    internal void sLoveExtraAward()
    {
        this.C2UTask.coupleLottery_async(10);
    }

    /// <summary>
    /// Routes by id prefix: "f_12" goes to the faction call, "c_3" to the couple call, and anything
    /// else to bounty. tid must be a TaskID, because any other object makes the as cast null and
    /// the taskId access throws.
    /// </summary>
    internal void sQuickFinsh(object tid)
    {
        TaskID taskID = tid as TaskID;
        if (taskID.taskId.StartsWith("f_"))
            this.C2UTask.completeFaction_async(taskID, 10);
        else if (taskID.taskId.StartsWith("c_"))
            this.C2UTask.completeCouple_async(taskID, 10);
        else
            this.C2UTask.completeBounty_async(taskID, 10);
    }

    public void sGetBountyInfo()
    {
        this.C2UTask.updateBountyStep_async(10);
    }

    private void rUpdateBountyStep(TaskBountyInfo msg)
    {
        TaskManager.GetInstance().BountyData.ParseTaskBountyInfo(msg); 
    }

    /// <summary>
    /// Spawns each task item as a drop near the player. Integer Random.Range excludes its max, so x
    /// is offset by -130 to 129 and y by -160 to 79; a player at (500, 400) gets x from 370 to 629
    /// and y from 240 to 479.
    /// </summary>
    private void rAddOnlyItem(Context cont, msg.TaskItemList msg)
    {
        DropItemData dropItemData;
        DropItemThing dropItemThing;
        foreach (var taskItem in msg.itemList)
        {
            dropItemData = new DropItemData();
            dropItemData.cid = taskItem.itemId.ToString();
            dropItemData.roleId = ThingUtil.getDropId();
            dropItemData.px = (int)GlobalVar.player.currentPoint.x + UnityEngine.Random.Range(-130, 130);
            dropItemData.py = (int)GlobalVar.player.currentPoint.y + UnityEngine.Random.Range(-160, 80);
            dropItemData.kind = AnKind.DROP_ITEM;
            dropItemThing = ThingUtil.addDropThing(dropItemData);
            dropItemThing.autoPlay(30);
        }
        FuBenManager.getInstance().isDropInScreen = true;
    }

    /// <summary>
    /// Commits with both the task id and the equipment uuid, and the reply arrives in rCommitTask
    /// like any commit. Unlike sCommitTask, it leaves WorldMapUtil.endPoint unchanged.
    /// </summary>
    internal void sGiveEquip(TaskGiveEquipVO vo)
    {
        string tid = vo.tid;
        string uuid = vo.uuid;
        TaskID taskid = new TaskID();
        taskid.taskId = tid;
        taskid.uuid = uuid;
        this.C2UTask.commitTask_async(taskid, 10);
    }  
}
