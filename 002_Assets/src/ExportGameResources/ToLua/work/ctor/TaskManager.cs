/*
 * Keeps the player's task list in one lazily created instance and merges server updates into it,
 * reacting to state changes by spawning or removing pick NPCs, stopping hooks, showing newbie
 * guides and scheduling tasks to run on their own. SetTask merges one task and SetTaskList
 * replaces the whole list, diffing old against new through GetCompareTaskList to drive add and
 * delete side effects; both dispatch a TaskUpdateVO through TaskListenerManager. GetTraceTaskList
 * builds the trace panel list, appends synthetic reward entries, and keeps the order stable across
 * refreshes through TaskTraceChangeSort and the cached traceTaskSortList. AutoDoTask stores a task
 * id in finishPickTaskID and hands PickAndDoTask to the frame timer, which passes the task to
 * Tasker once pickups are done. dispose resets the login flags and the list, so the next
 * SetTaskList is treated as the first fetch after login.
 */
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class TaskManager
{
	/// <summary>
	/// Live task list. SetTaskList swaps in the caller's list object, so a list obtained earlier
	/// from GetTaskList() keeps pointing at the old contents.
	/// </summary>
	private List<TaskVO> tasks;

	/// <summary>
	/// Created on the first GetInstance call and reused after that.
	/// </summary>
	private static TaskManager instance;

	/// <summary>
	/// Receives the tasks chosen by DoTask and PickAndDoTask, and the map routes of deleted tasks
	/// in SetTaskList.
	/// </summary>
	private Tasker tasker;

	/// <summary>
	/// Filled by AddClickMouseID; duplicates are kept and only existence is ever checked.
	/// </summary>
	private List<string> clickedMouseID;

	private List<string> taskSortList;

	public bool isNewBie;

	private TaskBountyData _bountyData;

	/// <summary>
	/// Searched by gettime for a relive time; may be null.
	/// </summary>
	public List<msg.BossState> bossmsg;

	public GameObject seleobj;

	private TaskGuildData _guildData;

	private TaskLoveData _loveData;

	/// <summary>
	/// False until the first SetTaskList finishes, and again after dispose; it gates window popups,
	/// event dispatch and auto-run in SetTaskList.
	/// </summary>
	private bool isLogined;

	/// <summary>
	/// While true, incoming tasks are not stamped with a time in SetTask and SetTaskList.
	/// </summary>
	public bool isFirstGetList;

	public bool isactivebounty;

	/// <summary>
	/// Compared in SetTaskList to decide which changed or added tasks run on their own.
	/// </summary>
	public string lastTrackTaskID;

	public string lastEnterFubenID;

	public string outFubenAutoDoID;

	/// <summary>
	/// Main task id that SetTaskList schedules for DoWaitTask; DoWaitTask and CancelAutoDoTask
	/// clear it.
	/// </summary>
	public string waitDoMainID;

	private int isFristLogin;

	public double lefttime;

	public bool isshowFinger;

	public int oneKeyState;

	/// <summary>
	/// Cache of parsed id segments for GetTaskIdFG; entries are never removed, dispose included.
	/// </summary>
	private Dictionary<string, int[]> taskIdDic;

	/// <summary>
	/// Set by SetTraceTaskTop so that the next TaskTraceChangeSort keeps the manual top entry and
	/// skips its automatic promotion once.
	/// </summary>
	public bool IsFromTaskTop;

	/// <summary>
	/// Id of the task queued for auto-run; null or empty means none is pending, which IsAutoing
	/// relies on.
	/// </summary>
	private string finishPickTaskID;

	/// <summary>
	/// Previous trace ordering. Null means the next GetTraceTaskList sorts from scratch with
	/// TaskComparerLogin; dispose resets it to null.
	/// </summary>
	public List<TaskVO> traceTaskSortList;

	/// <summary>
	/// Created on first read; assigning null makes the next read build a fresh instance.
	/// </summary>
	public TaskBountyData BountyData
	{
		get
		{
			if (_bountyData == null)
			{
				_bountyData = new TaskBountyData();
			}
			return _bountyData;
		}
		set
		{
			_bountyData = value;
		}
	}

	/// <summary>
	/// Sends the entry and map ids as a two-element list, in that order, with the
	/// "sExchallengeFuben" notification.
	/// </summary>
	public void getBountyInfo_lua(int entryID, int mapID)
	{
		AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { entryID, mapID });
	}

	/// <summary>
	/// Linear search returning the relive time of the first boss whose id matches; returns 0.0 when
	/// bossmsg is null or nothing matches.
	/// </summary>
	public double gettime(double id)
	{
		if (bossmsg != null)
		{
			for (int i = 0; i < bossmsg.Count; i++)
			{
				if (bossmsg[i].id == id)
				{
					return bossmsg[i].reliveTm;
				}
			}
		}
		return 0.0;
	}

	public void setUpdateCell()
	{
		AppFacade.getInstance().SendNotification("updateTask", null);
	}

	/// <summary>
	/// Created on first read, like BountyData.
	/// </summary>
	public TaskGuildData GuildData
	{
		get
		{
			if (_guildData == null)
			{
				_guildData = new TaskGuildData();
			}
			return _guildData;
		}
		set
		{
			_guildData = value;
		}
	}

	/// <summary>
	/// Created on first read, like BountyData.
	/// </summary>
	public TaskLoveData LoveData
	{
		get
		{
			if (_loveData == null)
			{
				_loveData = new TaskLoveData();
			}
			return _loveData;
		}
		set
		{
			_loveData = value;
		}
	}

	/// <summary>
	/// Private, so the only instance comes from GetInstance; the collections are created here and
	/// later cleared rather than rebuilt.
	/// </summary>
	private TaskManager()
	{
		isNewBie = false;
		isLogined = false;
		isFirstGetList = true;
		isactivebounty = false;
		isFristLogin = 0;
		lefttime = 0.0;
		isshowFinger = true;
		oneKeyState = -1;
		taskIdDic = new Dictionary<string, int[]>();
		IsFromTaskTop = false;
		finishPickTaskID = "";
		tasker = new Tasker();
		tasks = new List<TaskVO>();
		clickedMouseID = new List<string>();
		taskSortList = new List<string>();
	}

	public static TaskManager GetInstance()
	{
		if (instance == null)
		{
			instance = new TaskManager();
		}
		return instance;
	}

	/// <summary>
	/// Fills config-derived fields first so the checks below can read them. An existing task with
	/// the same id is replaced in place and its side effects run only when the state differs from
	/// the old object's state; a new task is appended and only bounty, guild and love tasks
	/// auto-run on arrival. Passing the very object already in the list leaves the state comparison
	/// equal, which is why ItemChange runs the transition steps itself.
	/// </summary>
	public void SetTask(TaskVO vo)
	{
		TaskConfig.FillTaskVO(vo);
		int index = tasks.FindIndex((TaskVO t) => t.id == vo.id);
		if (index >= 0)
		{
			// Read before the slot is overwritten, because afterward tasks[index] is vo itself.
			TaskState state = tasks[index].state;
			tasks[index] = vo;
			if (!isFirstGetList)
			{
				vo.time = Time.time;
			}
			// Transition steps only; for example PROCESSING to FINISH updates pick NPCs, stops the
			// hook, may auto-run and fires the task's event.
			if (vo.state != state)
			{
				SetPickingNPC(vo);
				StopHook();
				if (IsAutoTask(vo))
				{
					AutoDoTask(vo.id);
				}
				DoEvent(vo.CurEventVO);
			}
			if (vo.isCanStronger())
			{
				TaskQuickStrongerManager.GetInstance().TryShowPanel();
			}
			if (vo.isCanShowNewBie())
			{
				int gid = vo.newBieVO.gid;
				NewBieManager.GetInstance().Show(gid);
			}
			// UPDATE is dispatched even when the state did not change, so progress-only updates
			// still refresh listeners.
			TaskListenerManager.GetInstance().dispatchEvent(new TaskUpdateVO(TaskUpdateType.UPDATE, vo.id));
			TaskFloat.GetInstance().Add(vo);
		}
		else
		{
			SetPickingNPC(vo);
			if (!isFirstGetList)
			{
				vo.time = Time.time;
			}
			tasks.Add(vo);
			// Main and branch tasks added here never auto-run at this point; SetTaskList has its
			// own rules for them.
			if (vo.type == TaskType.BOUNTY && IsAutoTask(vo))
			{
				AutoDoTask(vo.id);
			}
			else if (vo.type == TaskType.GUILD && IsAutoTask(vo))
			{
				AutoDoTask(vo.id);
			}
			else if (vo.type == TaskType.LOVE && IsAutoTask(vo))
			{
				AutoDoTask(vo.id);
			}
			TaskListenerManager.GetInstance().dispatchEvent(new TaskUpdateVO(TaskUpdateType.ADD, vo.id));
		}
		// Runs for both paths so the NPC on the task's current route refreshes its indicator.
		UpdateNPC(vo);
	}

	public void setActive(bool state)
	{
		isactivebounty = state;
	}

	/// <summary>
	/// Reads keys "0" and "1" from the event's data: type 1 registers a guide for a window, type 2
	/// for a scene, type 3 shows a guide now, and type 4 shows it only when cooldown allows. Null
	/// events and other type values do nothing.
	/// </summary>
	private void DoEvent(TaskEventVO eventVO)
	{
		if (eventVO == null)
		{
			return;
		}
		if (eventVO.type == 1)
		{
			int gid = JsonUtil.getInt(eventVO.data, "0");
			string windowName = JsonUtil.getString(eventVO.data, "1");
			NewBieManager.GetInstance().AddWindow(gid, windowName);
		}
		else if (eventVO.type == 2)
		{
			int gid = JsonUtil.getInt(eventVO.data, "0");
			int sceneId = JsonUtil.getInt(eventVO.data, "1");
			NewBieManager.GetInstance().AddScene(gid, sceneId);
		}
		else if (eventVO.type == 3)
		{
			int gid = JsonUtil.getInt(eventVO.data, "0");
			NewBieManager.GetInstance().Show(gid);
		}
		else if (eventVO.type == 4)
		{
			int gid = JsonUtil.getInt(eventVO.data, "0");
			double cdEndTime = 0.0;
			// Tick divided by 1000 so it can be compared with the cooldown end values stored in
			// skillCDList.
			double now = TimeUtil.getNowTick() / 1000;
			// The first of the three skill ids found supplies the cooldown end, by short-circuit
			// order; if none of them has an entry, the guide shows at once.
			if (SkillDataCenter.skillCDList.TryGetValue(411100010, out cdEndTime) || SkillDataCenter.skillCDList.TryGetValue(411200010, out cdEndTime) || SkillDataCenter.skillCDList.TryGetValue(411300010, out cdEndTime))
			{
				if (now > cdEndTime)
				{
					NewBieManager.GetInstance().Show(gid);
				}
			}
			else
			{
				NewBieManager.GetInstance().Show(gid);
			}
		}
	}

	/// <summary>
	/// Only in a normal scene; elsewhere the hook keeps running.
	/// </summary>
	private void StopHook()
	{
		if (FuBenUtil.isNormalScene())
		{
			HookControl.Instance.Stop();
		}
	}

	public void AddClickMouseID(string mouseID)
	{
		clickedMouseID.Add(mouseID);
	}

	public bool IsClickMouseID(string mouseID)
	{
		return clickedMouseID.Exists((string t) => t == mouseID);
	}

	/// <summary>
	/// Shows a completed-count alert for kinds other than TALK and FUBEN, using the configured
	/// target count for both sides; with a count of 5 the text reads "&lt;thing&gt; (5/5)".
	/// </summary>
	private void TaskFinish(TaskVO taskVO)
	{
		if (taskVO.kind != TaskKind.TALK && taskVO.kind != TaskKind.FUBEN)
		{
			int needCount = JsonUtil.getInt(TaskConfig.GetConfig(taskVO.id), "exec.condition.value.1");
			string thingName = taskVO.trackAcceptedVO.thingName;
			string t = $"{thingName} ({needCount}/{needCount})";
			OperateAlert.getInstance().show(t);
		}
	}

	/// <summary>
	/// Removes only the first task with that id; DEL is dispatched only when something was removed.
	/// </summary>
	public void RemoveTask(string id)
	{
		int index = tasks.FindIndex((TaskVO t) => t.id == id);
		if (index >= 0)
		{
			tasks.RemoveAt(index);
			TaskListenerManager.GetInstance().dispatchEvent(new TaskUpdateVO(TaskUpdateType.DEL, id));
		}
	}

	/// <summary>
	/// PICK tasks only: PROCESSING regenerates the pick NPCs, while any other state removes the NPC
	/// for the route's thing id and stops the hook.
	/// </summary>
	private void SetPickingNPC(TaskVO vo)
	{
		if (vo.kind == TaskKind.PICK)
		{
			int thingId = vo.trackAcceptedVO.routeVO.thingId;
			if (vo.state == TaskState.PROCESSING)
			{
				GlobalVar.thingContainer.genratePickNpc();
			}
			else
			{
				GlobalVar.thingContainer.RemovePickNPC(thingId.ToString());
				StopHook();
			}
		}
	}

	/// <summary>
	/// Returns the highest state among non-END tasks whose current route points at this NPC,
	/// relying on TaskState values being ordered; NONE when no task qualifies. Assumes every task
	/// has a current track with a route.
	/// </summary>
	public TaskState GetTaskState(int npcID)
	{
		TaskState taskState = TaskState.NONE;
		for (int i = 0; i < tasks.Count; i++)
		{
			TaskVO taskVO = tasks[i];
			if (taskVO.state != TaskState.END && taskVO.CurTrackTaskVO.routeVO.thingId == npcID && taskVO.state > taskState)
			{
				taskState = taskVO.state;
			}
		}
		return taskState;
	}

	/// <summary>
	/// Ids must have at least three '_' separated parts with numeric second and third parts;
	/// "m_3_12" gives [3, 12]. Malformed ids make int.Parse or the index throw. Results are cached
	/// per id.
	/// </summary>
	private int[] GetTaskIdFG(string id)
	{
		if (taskIdDic.ContainsKey(id))
		{
			return taskIdDic[id];
		}
		string[] parts = id.Split('_');
		int[] taskIdFG = new int[2]
		{
			int.Parse(parts[1]),
			int.Parse(parts[2])
		};
		taskIdDic.Add(id, taskIdFG);
		return taskIdFG;
	}

	/// <summary>
	/// Orders main task ids by their two numeric segments. With current main "m_2_5": "m_1_9"
	/// returns END (2 &gt; 1), "m_2_3" returns END (5 &gt; 3), and "m_2_7" returns NONE. An equal
	/// id returns the live state, and no main task returns NONE.
	/// </summary>
	public TaskState GetMainTaskState(string id)
	{
		TaskVO taskVO = GetTaskVO(TaskType.MAIN);
		if (taskVO == null)
		{
			return TaskState.NONE;
		}
		string id2 = taskVO.id;
		if (id == id2)
		{
			return taskVO.state;
		}
		int[] taskIdFG = GetTaskIdFG(id2);
		int[] taskIdFG2 = GetTaskIdFG(id);
		if (taskIdFG[0] > taskIdFG2[0])
		{
			return TaskState.END;
		}
		if (taskIdFG[0] == taskIdFG2[0] && taskIdFG[1] > taskIdFG2[1])
		{
			return TaskState.END;
		}
		return TaskState.NONE;
	}

	/// <summary>
	/// First task with the id, or null.
	/// </summary>
	public TaskVO GetTaskVO(string id)
	{
		return tasks.Find((TaskVO t) => t.id == id);
	}

	/// <summary>
	/// Returns the live list, not a copy.
	/// </summary>
	public List<TaskVO> GetTaskList()
	{
		return tasks;
	}

	public int getFirstLogin()
	{
		return isFristLogin;
	}

	public void setFirstLogin(int login)
	{
		isFristLogin = login;
	}

	/// <summary>
	/// Builds one synthetic accepted branch entry that stands for all accepted branch tasks. The
	/// count goes into the track text, and the tips come from the highest-level task; on equal
	/// levels the earliest one wins because the comparison is strict. FindAll never returns null,
	/// so only the empty check matters.
	/// </summary>
	private TaskVO GetTraceAcceptTask()
	{
		List<TaskVO> list = tasks.FindAll((TaskVO t) => t.state == TaskState.ACCEPT && t.type == TaskType.BRANCH);
		if (list == null || list.Count == 0)
		{
			return null;
		}
		TaskVO taskVO = new TaskVO();
		taskVO.id = "m_0_100000";
		string trackFormat = LanUtil.getValue(131077);
		taskVO.name = LanUtil.getValue(131078);
		taskVO.trackAcceptVO = new TaskTrackVO();
		taskVO.trackAcceptVO.trackText = string.Format(trackFormat, list.Count);
		taskVO.state = TaskState.ACCEPT;
		taskVO.type = TaskType.BRANCH;
		taskVO.kind = TaskKind.OPEN_WINDOW;
		// Key 0 holds 1 and key 1 holds the window to open, the same layout as the reward entries
		// below.
		Hashtable hashtable = new Hashtable();
		hashtable[0] = 1;
		hashtable[1] = "TaskWindow";
		taskVO.extra = hashtable;
		int maxLevel = 0;
		for (int i = 0; i < list.Count; i++)
		{
			TaskVO taskVO2 = list[i];
			if (taskVO2.level > maxLevel)
			{
				taskVO.trackAcceptVO.tips = taskVO2.CurTrackTaskVO.tips;
				maxLevel = taskVO2.level;
			}
		}
		return taskVO;
	}

	/// <summary>
	/// Synthetic finished entry for the bounty reward. It needs a bounty task that is either in
	/// lottery or flagged active through setActive.
	/// </summary>
	public TaskVO GetExtraAwardBounty()
	{
		TaskVO taskVO = GetTaskVO(TaskType.BOUNTY);
		if (taskVO == null || (!taskVO.isLottery && !isactivebounty))
		{
			return null;
		}
		TaskVO taskVO2 = new TaskVO();
		taskVO2.id = "p_0_100001";
		taskVO2.name = LanUtil.getValue(131080);
		taskVO2.trackFinishVO = new TaskTrackVO();
		taskVO2.trackFinishVO.trackText = LanUtil.getValue(131081);
		taskVO2.state = TaskState.FINISH;
		taskVO2.type = TaskType.BOUNTY;
		taskVO2.kind = TaskKind.OPEN_WINDOW;
		Hashtable hashtable = new Hashtable();
		hashtable[0] = 1;
		hashtable[1] = "Lua_TaskBountyWindow";
		taskVO2.extra = hashtable;
		return taskVO2;
	}

	/// <summary>
	/// Synthetic finished entry for the love reward; it needs a love task in lottery.
	/// </summary>
	private TaskVO GetExtraAwardLove()
	{
		TaskVO taskVO = GetTaskVO(TaskType.LOVE);
		if (taskVO == null || !taskVO.isLottery)
		{
			return null;
		}
		TaskVO taskVO2 = new TaskVO();
		taskVO2.id = "c_0_100003";
		taskVO2.name = LanUtil.getValue(131087);
		taskVO2.trackFinishVO = new TaskTrackVO();
		taskVO2.trackFinishVO.trackText = LanUtil.getValue(131088);
		taskVO2.state = TaskState.FINISH;
		taskVO2.type = TaskType.LOVE;
		taskVO2.kind = TaskKind.OPEN_WINDOW;
		Hashtable hashtable = new Hashtable();
		hashtable[0] = 1;
		hashtable[1] = "TaskLoveWindow";
		taskVO2.extra = hashtable;
		return taskVO2;
	}

	/// <summary>
	/// Synthetic finished entry for the guild reward. It also needs curStep to be a multiple of 10,
	/// so 20 (or 0) qualifies and 15 does not.
	/// </summary>
	private TaskVO GetExtraAwardGuild()
	{
		TaskVO taskVO = GetTaskVO(TaskType.GUILD);
		if (taskVO == null || !taskVO.isLottery || taskVO.curStep % 10 != 0)
		{
			return null;
		}
		TaskVO taskVO2 = new TaskVO();
		taskVO2.id = "f_0_100002";
		taskVO2.name = LanUtil.getValue(131082);
		taskVO2.trackFinishVO = new TaskTrackVO();
		taskVO2.trackFinishVO.trackText = LanUtil.getValue(131083);
		taskVO2.state = TaskState.FINISH;
		taskVO2.type = TaskType.GUILD;
		taskVO2.kind = TaskKind.OPEN_WINDOW;
		Hashtable hashtable = new Hashtable();
		hashtable[0] = 1;
		hashtable[1] = "TaskGuildWindow";
		taskVO2.extra = hashtable;
		return taskVO2;
	}

	/// <summary>
	/// Keeps tasks that are not END and not LIMIT, and drops accepted branch tasks, which the
	/// single summary entry replaces. Reward entries are added only for opened functions, and red
	/// points 281 and 291 are updated along the way. Sorting is full the first time and incremental
	/// after that.
	/// </summary>
	public List<TaskVO> GetTraceTaskList()
	{
		List<TaskVO> list = new List<TaskVO>();
		TaskVO traceAcceptTask = GetTraceAcceptTask();
		List<TaskVO> collection = tasks.FindAll((TaskVO t) => t.state != TaskState.END && (t.type != TaskType.BRANCH || (t.type == TaskType.BRANCH && t.state != TaskState.ACCEPT)) && t.type != TaskType.LIMIT);
		list.AddRange(collection);
		if (traceAcceptTask != null)
		{
			list.Add(traceAcceptTask);
		}
		if (FunctionManager.GetInstance().IsOpenedFunction("Shangjin"))
		{
			traceAcceptTask = GetExtraAwardBounty();
			if (traceAcceptTask != null)
			{
				list.Add(traceAcceptTask);
			}
		}
		if (FunctionManager.GetInstance().IsOpenedFunction("CoupleTask"))
		{
			traceAcceptTask = GetExtraAwardLove();
			if (traceAcceptTask != null)
			{
				list.Add(traceAcceptTask);
			}
			RedPointManager.GetInstance().SetState(291, traceAcceptTask != null);
		}
		if (FunctionManager.GetInstance().IsOpenedFunction("GuildTask"))
		{
			bool state = false;
			traceAcceptTask = GetExtraAwardGuild();
			if (traceAcceptTask != null)
			{
				list.Add(traceAcceptTask);
				state = true;
			}
			else
			{
				traceAcceptTask = GetTaskVO(TaskType.GUILD);
				// The guild red point also lights when there is no reward entry but nonstopStep
				// has reached 10.
				if (traceAcceptTask != null && traceAcceptTask.nonstopStep >= 10)
				{
					state = true;
				}
			}
			RedPointManager.GetInstance().SetState(281, state);
		}
		if (traceTaskSortList == null)
		{
			list.Sort(new TaskComparerLogin());
			traceTaskSortList = list;
		}
		else
		{
			// Incremental reorder against the previous result, so entries keep their positions
			// across refreshes.
			list = TaskTraceChangeSort(list, traceTaskSortList);
			traceTaskSortList = list;
		}
		return list;
	}

	/// <summary>
	/// Moves the entry to the front of the cached order; it has no effect until GetTraceTaskList
	/// has run once or when the id is absent.
	/// </summary>
	public void SetTraceTaskTop(string id)
	{
		if (traceTaskSortList == null)
		{
			return;
		}
		TaskVO taskVO = traceTaskSortList.Find((TaskVO t) => t.id == id);
		if (taskVO == null)
		{
			return;
		}
		IsFromTaskTop = true;
		traceTaskSortList.Remove(taskVO);
		traceTaskSortList.Insert(0, taskVO);
	}

	public List<TaskVO> GetTaskList(TaskType type)
	{
		List<TaskVO> list = new List<TaskVO>();
		int count = tasks.Count;
		for (int i = 0; i < count; i++)
		{
			if (tasks[i].type == type)
			{
				list.Add(tasks[i]);
			}
		}
		return list;
	}

	public TaskVO GetTaskVO(TaskType type)
	{
		TaskVO result = null;
		int count = tasks.Count;
		for (int i = 0; i < count; i++)
		{
			if (tasks[i].type == type)
			{
				result = tasks[i];
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Casts without range checking; an int with no matching TaskType simply finds nothing.
	/// </summary>
	public TaskVO GetTaskVOByint(int typeint)
	{
		return GetTaskVO((TaskType)typeint);
	}

	public List<TaskVO> GetTaskList(TaskKind kind)
	{
		List<TaskVO> list = new List<TaskVO>();
		int count = tasks.Count;
		for (int i = 0; i < count; i++)
		{
			if (tasks[i].kind == kind)
			{
				list.Add(tasks[i]);
			}
		}
		return list;
	}

	public List<TaskVO> GetPickingTaskList()
	{
		List<TaskVO> list = new List<TaskVO>();
		int count = tasks.Count;
		for (int i = 0; i < count; i++)
		{
			if (tasks[i].kind == TaskKind.PICK && tasks[i].state == TaskState.PROCESSING)
			{
				list.Add(tasks[i]);
			}
		}
		return list;
	}

	/// <summary>
	/// Skips tasks whose current route is missing or points at thing id 0.
	/// </summary>
	private void UpdateNPC(TaskVO task)
	{
		if (task.CurTrackTaskVO != null && task.CurTrackTaskVO.routeVO != null && task.CurTrackTaskVO.routeVO.thingId != 0)
		{
			UpdateNPC(task.CurTrackTaskVO.routeVO.thingId);
		}
	}

	/// <summary>
	/// Mutates the tasks parameter, removing each task once it is placed in a bucket. The result is
	/// the accepted branch summary, then a changed main task, then changed tasks in their previous
	/// order, then new tasks, unchanged tasks in previous order, and finally anything left over.
	/// Unless SetTraceTaskTop was just used, an unaccepted task at the front is replaced by a
	/// better candidate.
	/// </summary>
	private List<TaskVO> TaskTraceChangeSort(List<TaskVO> tasks, List<TaskVO> preTask)
	{
		// "add" holds entries whose id was absent from the previous order; "del" is not used here.
		Dictionary<string, List<TaskVO>> compareTaskList = GetCompareTaskList(tasks, preTask);
		List<TaskVO> addedTasks = compareTaskList["add"];
		List<TaskVO> removedTasks = compareTaskList["del"];
		int num = 0;
		// Finds the synthetic summary, since real accepted branch tasks are filtered out before
		// this call.
		TaskVO acceptedBranchTask = tasks.Find((TaskVO t) => t.type == TaskType.BRANCH && t.state == TaskState.ACCEPT);
		if (acceptedBranchTask != null)
		{
			tasks.Remove(acceptedBranchTask);
		}
		TaskVO mainTask = tasks.Find((TaskVO t) => t.type == TaskType.MAIN);
		TaskVO preMainTask = preTask.Find((TaskVO t) => t.type == TaskType.MAIN);
		TaskVO changedMainTask = null;
		if (mainTask != null)
		{
			// isChange is called even when the previous list had no main task, in which case
			// preMainTask is null.
			if (mainTask.isChange(preMainTask))
			{
				changedMainTask = mainTask;
				tasks.Remove(changedMainTask);
				addedTasks.Remove(changedMainTask);
			}
		}
		List<TaskVO> successorTasks = new List<TaskVO>();
		List<TaskVO> newTasks = new List<TaskVO>();
		List<TaskVO> changedTasks = new List<TaskVO>();
		Dictionary<string, List<TaskVO>> tasksByTarget = new Dictionary<string, List<TaskVO>>();
		Dictionary<string, bool> changedTargets = new Dictionary<string, bool>();
		int preCount = preTask.Count;
		int preIndex = 0;
		// Walks the previous order so that changed tasks come out in the same relative order they
		// had before.
		while (preIndex < preCount)
		{
			TaskVO preTaskVO = preTask[preIndex];
			// An added task whose preID names this previous task is put into successorTasks and
			// changedTasks and taken out of tasks.
			TaskVO successorTask = addedTasks.Find((TaskVO t) => t.preID == preTaskVO.id);
			if (successorTask != null)
			{
				successorTasks.Add(successorTask);
				changedTasks.Add(successorTask);
				tasks.Remove(successorTask);
			}
			TaskVO currentTask = tasks.Find((TaskVO t) => t.id == preTaskVO.id);
			if (currentTask != null)
			{
				bool movedWithGroup = false;
				// KILL and COLLECT tasks are grouped by target id (data key "0") until one task
				// with that target changes.
				if (preTaskVO.kind == TaskKind.KILL || preTaskVO.kind == TaskKind.COLLECT)
				{
					string targetId = JsonUtil.getString(currentTask.value, "0");
					if (!changedTargets.ContainsKey(targetId))
					{
						if (!tasksByTarget.ContainsKey(targetId))
						{
							tasksByTarget[targetId] = new List<TaskVO>();
						}
						tasksByTarget[targetId].Add(currentTask);
					}
				}
				// When a grouped task changes, every earlier task seen with the same target moves
				// with it; changedTargets then stops further grouping for that target.
				if (currentTask.isChange(preTaskVO))
				{
					if (preTaskVO.kind == TaskKind.KILL || preTaskVO.kind == TaskKind.COLLECT)
					{
						string targetId = JsonUtil.getString(currentTask.value, "0");
						changedTargets[targetId] = true;
						if (tasksByTarget.ContainsKey(targetId))
						{
							List<TaskVO> targetGroup = tasksByTarget[targetId];
							changedTasks.AddRange(targetGroup);
							int groupIndex = 0;
							while (groupIndex < targetGroup.Count)
							{
								if (targetGroup[groupIndex] == currentTask)
								{
									movedWithGroup = true;
								}
								tasks.Remove(targetGroup[groupIndex]);
								groupIndex++;
							}
							tasksByTarget.Remove(targetId);
						}
					}
					if (!movedWithGroup)
					{
						changedTasks.Add(currentTask);
						tasks.Remove(currentTask);
					}
				}
			}
			preIndex++;
		}
		int count = addedTasks.Count;
		int i = 0;
		// Each added task goes to newTasks and leaves changedTasks unless some task in
		// successorTasks names it as its predecessor.
		while (i < count)
		{
			TaskVO addTaskVO = addedTasks[i];
			TaskVO successorOfAdded = successorTasks.Find((TaskVO t) => t.preID == addTaskVO.id);
			if (successorOfAdded == null)
			{
				newTasks.Add(addTaskVO);
				changedTasks.Remove(addTaskVO);
				tasks.Remove(addTaskVO);
			}
			i++;
		}
		List<TaskVO> unchangedTasks = new List<TaskVO>();
		count = preTask.Count;
		int index = 0;
		while (index < count)
		{
			TaskVO preTaskVO = preTask[index];
			TaskVO unchangedTask = tasks.Find((TaskVO t) => t.id == preTaskVO.id);
			if (unchangedTask != null)
			{
				unchangedTasks.Add(unchangedTask);
				tasks.Remove(unchangedTask);
			}
			index++;
		}
		// Anything still here matched no bucket; it is logged and appended at the end.
		if (tasks.Count != 0)
		{
			DebugManager.Log("为啥还有任务没排序：" + tasks.Count);
			index = 0;
			while (index < tasks.Count)
			{
				TaskVO unsortedTask = tasks[index];
				DebugManager.Log("任务：" + unsortedTask.ToString());
				index++;
			}
		}
		List<TaskVO> sortedTasks = new List<TaskVO>();
		if (acceptedBranchTask != null)
		{
			sortedTasks.Add(acceptedBranchTask);
		}
		if (changedMainTask != null)
		{
			sortedTasks.Add(changedMainTask);
		}
		sortedTasks.AddRange(changedTasks);
		sortedTasks.AddRange(newTasks);
		sortedTasks.AddRange(unchangedTasks);
		sortedTasks.AddRange(tasks);
		if (sortedTasks.Count == 0)
		{
			return sortedTasks;
		}
		// One-shot flag: the manual top entry from SetTraceTaskTop is kept and the flag is
		// cleared.
		if (IsFromTaskTop)
		{
			IsFromTaskTop = false;
		}
		else
		{
			TaskVO firstTask = sortedTasks[0];
			// The summary stays at index 0, so the check looks at the next entry; a list holding
			// only the summary is returned as is.
			if (firstTask == acceptedBranchTask)
			{
				if (sortedTasks.Count == 1)
				{
					return sortedTasks;
				}
				firstTask = sortedTasks[1];
			}
			// Promotion order: a main task in PROCESSING or FINISH, then any bounty task, then any
			// guild task, then the first non-UNACCEPT entry that is not the summary.
			if (firstTask.state == TaskState.UNACCEPT)
			{
				TaskVO promotedTask = null;
				bool found = false;
				if (!found)
				{
					promotedTask = sortedTasks.Find((TaskVO t) => t.type == TaskType.MAIN && (t.state == TaskState.PROCESSING || t.state == TaskState.FINISH));
					if (promotedTask != null)
					{
						found = true;
					}
				}
				if (!found)
				{
					promotedTask = sortedTasks.Find((TaskVO t) => t.type == TaskType.BOUNTY);
					if (promotedTask != null)
					{
						found = true;
					}
				}
				if (!found)
				{
					promotedTask = sortedTasks.Find((TaskVO t) => t.type == TaskType.GUILD);
					if (promotedTask != null)
					{
						found = true;
					}
				}
				if (!found)
				{
					for (int j = 0; j < sortedTasks.Count; j++)
					{
						promotedTask = sortedTasks[j];
						if (acceptedBranchTask != null && promotedTask.id == acceptedBranchTask.id)
						{
						}
						else
						{
							if (promotedTask.state != TaskState.UNACCEPT)
							{
								found = true;
								break;
							}
						}
					}
				}
				if (found)
				{
					sortedTasks.Remove(promotedTask);
					// Inserted after the summary when one exists, otherwise at the front.
					if (acceptedBranchTask != null)
					{
						sortedTasks.Insert(1, promotedTask);
					}
					else
					{
						sortedTasks.Insert(0, promotedTask);
					}
				}
			}
		}
		return sortedTasks;
	}

	private void PrintID(List<TaskVO> tasks)
	{
		string idText = "";
		for (int i = 0; i < tasks.Count; i++)
		{
			idText = idText + "  " + tasks[i].id;
		}
	}

	/// <summary>
	/// Single-shot timer callback from SetTaskList. It resets the finger state, runs the main task
	/// only if it is still the one that was waited for, and always clears waitDoMainID. Assumes a
	/// main task exists.
	/// </summary>
	private void DoWaitTask()
	{
		TaskVO taskVO = tasks.Find((TaskVO t) => t.type == TaskType.MAIN);
		AppFacade.getInstance().SendNotification("forceTaskTracePanelFingerState", false);
		if (taskVO.id == waitDoMainID)
		{
			AutoDoTask(waitDoMainID);
		}
		waitDoMainID = "";
	}

	/// <summary>
	/// Recomputes GIVE_EQUIP and GIVE_ITEM tasks from the current items, looking only at tasks in
	/// PROCESSING or FINISH. The state is written onto the list's own object before SetTask, so
	/// SetTask sees no transition; OnItemTaskStateChanged then runs those steps explicitly.
	/// </summary>
	public void ItemChange(string id)
	{
		List<TaskVO> taskList = GetTaskList(TaskKind.GIVE_EQUIP);
		if (taskList != null)
		{
			for (int i = 0; i < taskList.Count; i++)
			{
				TaskVO taskVO = taskList[i];
				TaskState taskState = TaskUtil.GetTaskState(taskVO.id);
				// Equip tasks go on only when the state actually differs from the recomputed one.
				if (taskVO.state != TaskState.PROCESSING && taskVO.state != TaskState.FINISH || !(taskVO.state != taskState))
				{
					continue;
				}
				taskVO.state = taskState;
				SetTask(taskVO);
				OnItemTaskStateChanged(taskVO);
			}
		}
		taskList = GetTaskList(TaskKind.GIVE_ITEM);
		if (taskList != null)
		{
			for (int k = 0; k < taskList.Count; k++)
			{
				TaskVO taskVO2 = taskList[k];
				TaskState taskState2 = TaskUtil.GetTaskState(taskVO2.id);
				int taskProgressValue = TaskUtil.GetTaskProgressValue(taskVO2);
				// Item tasks also go on when only the progress value changed; the transition steps
				// then run only if the state changed too.
				if ((taskVO2.state != TaskState.PROCESSING && taskVO2.state != TaskState.FINISH) || (taskVO2.state == taskState2 && taskVO2.progressValue == taskProgressValue))
				{
					continue;
				}
				taskVO2.progressValue = taskProgressValue;
				bool stateChanged = taskVO2.state != taskState2;
				taskVO2.state = taskState2;
				SetTask(taskVO2);
				if (stateChanged)
				{
					OnItemTaskStateChanged(taskVO2);
				}
			}
		}
	}

	/// <summary>
	/// Same steps SetTask runs on a state transition.
	/// </summary>
	private void OnItemTaskStateChanged(TaskVO vo)
	{
		SetPickingNPC(vo);
		StopHook();
		if (IsAutoTask(vo))
		{
			AutoDoTask(vo.id);
		}
		DoEvent(vo.CurEventVO);
	}

	/// <summary>
	/// Order-preserving diff by id. For old [a, b] and new [b, c], "del" is [a] and "add" is [c].
	/// With duplicate ids, each old entry consumes one new match.
	/// </summary>
	public Dictionary<string, List<TaskVO>> GetCompareTaskList(List<TaskVO> newTaskList, List<TaskVO> oldTaskList)
	{
		Dictionary<string, List<TaskVO>> compareTaskList = new Dictionary<string, List<TaskVO>>();
		compareTaskList["del"] = new List<TaskVO>();
		List<TaskVO> addedTasks = newTaskList.GetRange(0, newTaskList.Count);
		List<TaskVO> oldTasksCopy = oldTaskList.GetRange(0, oldTaskList.Count);
		int i = 0;
		while (i < oldTaskList.Count)
		{
			TaskVO oldTask = oldTaskList[i];
			TaskVO keptTask = addedTasks.Find((TaskVO t) => t.id == oldTask.id);
			if (keptTask == null)
			{
				compareTaskList["del"].Add(oldTask);
			}
			else
			{
				addedTasks.Remove(keptTask);
			}
			i++;
		}
		compareTaskList["add"] = addedTasks;
		return compareTaskList;
	}

	/// <summary>
	/// Tasks without a current track are skipped; a track is assumed to have a route.
	/// </summary>
	public List<TaskVO> GetTaskListNPC(int npcID)
	{
		List<TaskVO> list = new List<TaskVO>();
		for (int i = 0; i < tasks.Count; i++)
		{
			TaskVO taskVO = tasks[i];
			TaskTrackVO curTrackTaskVO = taskVO.CurTrackTaskVO;
			if (curTrackTaskVO != null && curTrackTaskVO.routeVO.thingId == npcID)
			{
				list.Add(taskVO);
			}
		}
		return list;
	}

	/// <summary>
	/// Ignored while a guide is running or the function-open effect of type 2 plays. Otherwise it
	/// records the id, replacing any earlier pending one, and hands PickAndDoTask to the frame
	/// timer.
	/// </summary>
	public void AutoDoTask(string id)
	{
		if (!NewBieManager.GetInstance().isGuiding && FunctionManager.GetInstance().playingOpenEffectType != 2)
		{
			finishPickTaskID = id;
			FrameTimerManager.getInstance().add(1, 0, PickAndDoTask, null, -1);
		}
	}

	/// <summary>
	/// Returns while the blocker is active; if registered as a timer callback, it stays registered
	/// and retries later. It removes itself once the blockers clear. It does nothing while
	/// WorldMapUtil.endPoint marks an active route. An unaccepted main task asks the server to
	/// hook; otherwise the main task runs only when its route is in the current map entry.
	/// </summary>
	public void GuideFinishDoTask()
	{
		if (NewBieManager.GetInstance().isGuiding || FunctionManager.GetInstance().playList.Count != 0 || FunctionManager.GetInstance().playingOpenEffectType == 2)
		{
			return;
		}
		if (!FuBenUtil.isNormalScene())
		{
			FrameTimerManager.getInstance().remove(GuideFinishDoTask);
			return;
		}
		FrameTimerManager.getInstance().remove(GuideFinishDoTask);
		if (WorldMapUtil.endPoint != null)
		{
			return;
		}
		TaskVO taskVO = GetInstance().GetTaskVO(TaskType.MAIN);
		if (taskVO != null)
		{
			if (taskVO.state == TaskState.UNACCEPT)
			{
				AppFacade.getInstance().SendNotification("sTaskHook", MapConfig.currSceneId);
				return;
			}
			AutoRouteVO autoRouteVO = taskVO.CurTrackTaskVO.routeVO;
			if (MapUtil.getEntryId(MapConfig.currSceneId) != MapUtil.getEntryId(autoRouteVO.sceneId))
			{
				return;
			}
			if (taskVO.state == TaskState.PROCESSING || taskVO.state == TaskState.FINISH)
			{
				DoTask(taskVO.id);
			}
		}
	}

	/// <summary>
	/// Like GuideFinishDoTask without the guide, effect and route checks, and it ignores an
	/// unaccepted main task.
	/// </summary>
	public void DoTaskMain()
	{
		TaskVO taskVO = GetInstance().GetTaskVO(TaskType.MAIN);
		if (taskVO != null)
		{
			AutoRouteVO autoRouteVO = taskVO.CurTrackTaskVO.routeVO;
			if (MapUtil.getEntryId(MapConfig.currSceneId) != MapUtil.getEntryId(autoRouteVO.sceneId))
			{
				return;
			}
			if (taskVO.state == TaskState.PROCESSING || taskVO.state == TaskState.FINISH)
			{
				DoTask(taskVO.id);
			}
		}
	}

	/// <summary>
	/// END tasks never auto-run. Guild tasks auto-run at VIP level 4 or more while PROCESSING or
	/// FINISH; all other tasks depend on finishType AUTO.
	/// </summary>
	private bool IsAutoTask(TaskVO taskVO)
	{
		if (taskVO.state == TaskState.END)
		{
			return false;
		}
		if (taskVO.type == TaskType.GUILD && VipInfoVO.getInstance().vipLevel >= 4 && (taskVO.state == TaskState.PROCESSING || taskVO.state == TaskState.FINISH))
		{
			return true;
		}
		return taskVO.finishType == TaskFinishType.AUTO;
	}

	/// <summary>
	/// Keeps waiting while HookControl.PickUp returns true. Once it returns false, the callback
	/// removes itself, clears the pending id and runs the task, except unaccepted and GIVE_EQUIP
	/// tasks. The reach data is always set, but Tasker runs it only when ServerConfig.rvtype is
	/// below 1.
	/// </summary>
	private void PickAndDoTask()
	{
		if (!HookControl.Instance.PickUp())
		{
			FrameTimerManager.getInstance().remove(PickAndDoTask);
			TaskVO taskVO = tasks.Find((TaskVO t) => t.id == finishPickTaskID);
			finishPickTaskID = null;
			if (taskVO != null)
			{
				if (taskVO.state == TaskState.UNACCEPT)
				{
					return;
				}
				if (taskVO.kind == TaskKind.GIVE_EQUIP)
				{
					return;
				}
				QuickReachVo reachVO = TaskUtil.CreateReachVO(taskVO);
				WarmTip.GetInstance().yunSprite.SetData(reachVO);
				if (ServerConfig.rvtype < 1)
				{
					tasker.DoTask(taskVO);
				}
			}
		}
	}

	/// <summary>
	/// True while a task is queued for auto-run or a world-map route is active.
	/// </summary>
	public bool IsAutoing()
	{
		return !string.IsNullOrEmpty(finishPickTaskID) || WorldMapUtil.endPoint != null;
	}

	/// <summary>
	/// Clears the finger state, every pending id, both timer callbacks and the route target.
	/// </summary>
	public void CancelAutoDoTask()
	{
		AppFacade.getInstance().SendNotification("forceTaskTracePanelFingerState", false);
		FrameTimerManager.getTimer("default").remove(DoWaitTask);
		finishPickTaskID = "";
		waitDoMainID = "";
		FrameTimerManager.getInstance().remove(PickAndDoTask);
		WorldMapUtil.endPoint = null;
	}

	/// <summary>
	/// An unknown id passes null to Tasker.
	/// </summary>
	public void DoTask(string id)
	{
		if (!string.IsNullOrEmpty(id))
		{
			TaskVO taskVO = tasks.Find((TaskVO t) => t.id == id);
			tasker.DoTask(taskVO);
		}
	}

	/// <summary>
	/// Only NPC players refresh; other things, or a missing thing, are ignored.
	/// </summary>
	private void UpdateNPC(long id)
	{
		NpcPlayer npcPlayer = ThingUtil.getThingById(id) as NpcPlayer;
		if (npcPlayer != null)
		{
			npcPlayer.UpdateTaskState();
		}
	}

	/// <summary>
	/// QuickFinish: state 1 (level too low, or a task with zero total or current step) shows a
	/// float text, state 2 offers VIP through a confirm dialog, and 0 opens the quick-finish window
	/// with the task.
	/// </summary>
	public void QuickFinish(TaskVO vo)
	{
		int oneKeyState = GetInstance().GetOneKeyState();
		if (vo.totalStep == 0)
		{
			oneKeyState = 1;
		}
		if (vo.curStep == 0)
		{
			oneKeyState = 1;
		}
		if (oneKeyState == 2)
		{
			MyAlert.CANCEL_STR = LanUtil.getValue(LanUtil.getValue(310759));
			MyAlert.OK_STR = LanUtil.getValue(LanUtil.getValue(310760));
			MyAlert.cancelEnable = true;
			MyAlert.getInstance().showWindow(LanUtil.getValue("109452"), ShowVIPPanel, "", null, 0, false, 24, 400, 250, 13, true);
		}
		else if (oneKeyState == 1)
		{
			FloatTextControl.Show(LanUtil.getValue("109453"));
		}
		else
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskQuickFinishWindow", 0, 0, null, vo));
		}
	}

	/// <summary>
	/// Opens the purchase window when no VIP time remains, otherwise the privilege window.
	/// </summary>
	private void ShowVIPPanel()
	{
		BuyVipWindow.showEffect = true;
		if (VipInfoVO.getInstance().remainTime <= 0)
		{
			AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0, null, null));
		}
		else
		{
			AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0, null, null));
		}
	}

	/// <summary>
	/// The level check comes first: level 124 returns 1 whatever the VIP level, level 125 with VIP
	/// level 0 returns 2, and 125 with any VIP returns 0.
	/// </summary>
	public int GetOneKeyState()
	{
		int lvl = PlayerData.getInstance().data.lvl;
		bool passed = true;
		if (lvl < 125)
		{
			passed = false;
		}
		if (!passed)
		{
			return 1;
		}
		passed = VipInfoVO.getInstance().getVipLv() > 0;
		if (!passed)
		{
			return 2;
		}
		return 0;
	}

	private bool CanAutoFinish()
	{
		return FuBenUtil.isNormalScene();
	}

	/// <summary>
	/// Clearing isLogined and isFirstGetList makes the next SetTaskList behave like the first fetch
	/// after login. taskIdDic and clickedMouseID are kept.
	/// </summary>
	public void dispose()
	{
		isLogined = false;
		isNewBie = false;
		isFirstGetList = true;
		traceTaskSortList = null;
		GetInstance().outFubenAutoDoID = null;
		tasks.Clear();
		TaskListenerManager.GetInstance().removeAllListener();
		UIPool.Clear();
	}

	/// <summary>
	/// Adds two fixed main tasks through SetTask.
	/// </summary>
	public void AddTestTaskVO()
	{
		TaskVO taskVO = new TaskVO();
		taskVO.id = "m_0_1000";
		taskVO.state = TaskState.ACCEPT;
		SetTask(taskVO);
		taskVO = new TaskVO();
		taskVO.id = "m_0_2000";
		taskVO.progressValue = 2;
		taskVO.state = TaskState.PROCESSING;
		SetTask(taskVO);
	}

	/// <summary>
	/// Builds nine processing branch tasks with kinds 0 to 8 and ids such as "b_408_1030" for i =
	/// 3, then replaces the list with them.
	/// </summary>
	public void TestUpdateAll()
	{
		List<TaskVO> list = new List<TaskVO>();
		for (int i = 0; i < 9; i++)
		{
			TaskVO taskVO = new TaskVO();
			taskVO.id = "b_408_10" + i * 10;
			taskVO.type = TaskType.BRANCH;
			taskVO.kind = (TaskKind)i;
			taskVO.state = TaskState.PROCESSING;
			taskVO.progressValue = i;
			taskVO.progressTotal = i + 20;
			taskVO.acceptLevel = 0;
			taskVO.curStep = 0;
			taskVO.totalStep = 0;
			TaskConfig.FillTaskVO(taskVO);
			list.Add(taskVO);
		}
		SetTaskList(list);
	}

	/// <summary>
	/// The parameter shadows the field: tasks is the incoming list and this.tasks the previous one
	/// until the swap. Bounty and guild reactions, the diff, state-change auto-runs, added and
	/// deleted task handling, and pick NPC regeneration happen in that order.
	/// </summary>
	public void SetTaskList(List<TaskVO> tasks)
	{
		// During a guide or the type 2 effect, the player's auto path is cancelled and the bounty
		// and guild reactions are skipped.
		if (NewBieManager.GetInstance().isGuiding || FunctionManager.GetInstance().playingOpenEffectType == 2)
		{
			if (GlobalVar.player != null)
			{
				GlobalVar.player.cancelAutoPath();
			}
		}
		else
		{
			TaskVO taskVO = GetInstance().GetTaskVO(TaskType.BOUNTY);
			TaskVO taskVO2 = tasks.Find((TaskVO t) => t.type == TaskType.MAIN);
			if (taskVO != null)
			{
				TaskVO taskVO3 = tasks.Find((TaskVO t) => t.type == TaskType.BOUNTY);
				TaskVO taskVO4 = GetInstance().GetTaskVO(TaskType.MAIN);
				// Applies only after login, when the new list has a bounty and the old bounty was
				// not END.
				if (isLogined && taskVO3 != null && taskVO.state != TaskState.END)
				{
					// At level 200 or below, an old unaccepted main task that becomes PROCESSING
					// or FINISH is queued for DoWaitTask on the default timer, and current
					// movement stops.
					if (PlayerData.getInstance().data.lvl <= 200 && taskVO4.state == TaskState.UNACCEPT && (taskVO2.state == TaskState.PROCESSING || taskVO2.state == TaskState.FINISH))
					{
						waitDoMainID = taskVO2.id;
						FrameTimerManager.getTimer("default").add(10, 1, DoWaitTask, null);
						if (GlobalVar.player != null)
						{
							GlobalVar.player.cancelAutoPath();
						}
						StopHook();
						lastTrackTaskID = "";
					}
					else if (taskVO3.state == TaskState.END)
					{
						AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
						AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_TaskBountyWindow", 0, 1, null, null));
						AppFacade.getInstance().SendNotification("sTaskHook");
					}
				}
			}
			taskVO = GetInstance().GetTaskVO(TaskType.GUILD);
			if (taskVO != null)
			{
				TaskVO taskVO5 = tasks.Find((TaskVO t) => t.type == TaskType.GUILD);
				// The guild window opens when the guild task just became END with nonstopStep
				// exactly 10.
				if (isLogined && taskVO5 != null && taskVO5.state == TaskState.END && taskVO.state != TaskState.END && taskVO5.nonstopStep == 10)
				{
					AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
					AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskGuildWindow", 0, 1, null, null));
					AppFacade.getInstance().SendNotification("sTaskHook");
				}
			}
		}
		List<TaskVO> list = new List<TaskVO>();
		Dictionary<string, List<TaskVO>> compareTaskList = GetCompareTaskList(tasks, this.tasks);
		TaskVO taskVO6;
		int taskIndex = 0;
		// Collects the old objects whose state differs from the incoming task with the same id.
		while (taskIndex < tasks.Count)
		{
			int index = taskIndex;
			taskVO6 = this.tasks.Find((TaskVO t) => t.id == tasks[index].id);
			if (taskVO6 != null && taskVO6.state != tasks[index].state)
			{
				list.Add(taskVO6);
			}
			taskIndex++;
		}
		this.tasks = tasks;
		// The old object supplies the route for the NPC refresh; the new object is then fetched,
		// and it auto-runs only if it is the last tracked task.
		for (int j = 0; j < list.Count; j++)
		{
			taskVO6 = list[j];
			UpdateNPC(taskVO6);
			taskVO6 = GetInstance().GetTaskVO(taskVO6.id);
			if (IsAutoTask(taskVO6) && GetInstance().lastTrackTaskID == taskVO6.id)
			{
				AutoDoTask(taskVO6.id);
			}
		}
		TaskListenerManager.GetInstance().dispatchEvent(new TaskUpdateVO(TaskUpdateType.UPDATE_ALL, null));
		// Pick NPCs are regenerated on the first list after login or whenever a PICK task is
		// processing.
		bool needPickNpc = false;
		bool wasLogined = true;
		if (!isLogined)
		{
			needPickNpc = true;
			wasLogined = false;
		}
		List<TaskVO> taskList = GetInstance().GetTaskList(TaskKind.PICK);
		TaskVO taskVO7 = taskList.Find((TaskVO t) => t.state == TaskState.PROCESSING);
		if (taskVO7 != null)
		{
			needPickNpc = true;
		}
		for (int k = 0; k < compareTaskList["add"].Count; k++)
		{
			taskVO6 = compareTaskList["add"][k];
			if (!isFirstGetList)
			{
				// Added tasks get Time.deltaTime as their time, and the waited main task gets 2.0
				// more.
				taskVO6.time = Time.deltaTime;
			}
			if (taskVO6.id == waitDoMainID)
			{
				taskVO6.time += 2.0;
			}
			UpdateNPC(taskVO6);
			if (isLogined)
			{
				DoEvent(taskVO6.CurEventVO);
			}
			// Auto-run needs an earlier login, a last tracked task and an auto task. It then fires
			// for the same bounty, guild or love type as the last tracked task's config, or for
			// the direct successor of the last tracked task.
			if (!wasLogined || string.IsNullOrEmpty(lastTrackTaskID) || !IsAutoTask(taskVO6))
			{
				continue;
			}
			object config = TaskConfig.GetConfig(lastTrackTaskID);
			TaskType lastTaskType = (TaskType)JsonUtil.getInt(config, "type");
			string precondition = JsonUtil.getString(config, "precondition");
			if (lastTaskType == TaskType.BOUNTY && taskVO6.type == TaskType.BOUNTY)
			{
				AutoDoTask(taskVO6.id);
			}
			else if (lastTaskType == TaskType.GUILD && taskVO6.type == TaskType.GUILD)
			{
				AutoDoTask(taskVO6.id);
			}
			else if (lastTaskType == TaskType.LOVE && taskVO6.type == TaskType.LOVE)
			{
				AutoDoTask(taskVO6.id);
			}
			else if (lastTrackTaskID == taskVO6.preID)
			{
				AutoDoTask(taskVO6.id);
			}
		}
		for (int l = 0; l < compareTaskList["del"].Count; l++)
		{
			taskVO6 = compareTaskList["del"][l];
			UpdateNPC(taskVO6);

			// Main tasks that drop out of the list are reported to the broadcast manager when it
			// is open.
			if (BroadcastManager.GetInstance().m_isOpen)
			{
				if (taskVO6.type == TaskType.MAIN)
				{
					BroadcastManager.GetInstance().SetTaskPlay(taskVO6.id);
				}
			}

			// A processing PICK task removes its NPC, and break ends the loop, so later deleted
			// tasks in this batch skip these steps.
			if (taskVO6.kind == TaskKind.PICK && taskVO6.state == TaskState.PROCESSING)
			{
				int thingId = taskVO6.trackAcceptedVO.routeVO.thingId;
				GlobalVar.thingContainer.RemovePickNPC(thingId.ToString());
				break;
			}
			if (wasLogined && taskVO6.mapRouteVO != null)
			{
				tasker.DoOpenMap(taskVO6.mapRouteVO);
			}
		}
		if (needPickNpc)
		{
			GlobalVar.thingContainer.genratePickNpc();
		}
		// Set last so that every check above still sees the state from before this call.
		isLogined = true;
		isFirstGetList = false;
		AppFacade.getInstance().SendNotification("toprightUpdateIcon");
		AppFacade.getInstance().SendNotification("functionPreviewUpdate");
	}

	/// <summary>
	/// Scenes in groups 1085, 4002 and 1090 (sceneId / 1000, so 1085003 is in group 1085) are
	/// checked first. Groups 1085 and 4002 need their function opened. If the scene differs from
	/// the current one, an enter request is sent and a float text is shown after 3 on the default
	/// timer. The hook route target is then set and movement starts in every case that was not
	/// stopped earlier. Non-numeric arguments make int.Parse throw.
	/// </summary>
	public void GotoNow(string senceid, string x, string y)
	{
		if (isfuben(senceid))
		{
			if (int.Parse(senceid) / 1000 == 1085 && !FunctionManager.GetInstance().IsOpenedFunction("LingShouDaBao"))
			{
				FunctionManager.GetInstance().ShowWarn("LingShouDaBao");
				return;
			}
			if (int.Parse(senceid) / 1000 == 4002 && !FunctionManager.GetInstance().IsOpenedFunction("LingshouCross"))
			{
				FunctionManager.GetInstance().ShowWarn("LingshouCross");
				return;
			}
			if (MapConfig.currSceneId != int.Parse(senceid))
			{
				AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene", new List<object>
				{
					senceid,
					x,
					y
				});
				FrameTimerManager.getTimer("default").add(3, 1, delegate
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(265021));
				}, null);
			}
		}
		AutoRouteVO autoRouteVO = new AutoRouteVO();
		autoRouteVO.action = RolePlayer.HOOK;
		autoRouteVO.sceneId = int.Parse(senceid);
		autoRouteVO.absolute = new Vector2(int.Parse(x), int.Parse(y));
		WorldMapUtil.endPoint = autoRouteVO;
		WorldMapUtil.moveTo(autoRouteVO);
	}

	/// <summary>
	/// Groups by sceneId / 1000, so every id from 1090000 to 1090999 counts.
	/// </summary>
	private bool isfuben(string senceid)
	{
		int sceneId = int.Parse(senceid);
		return sceneId / 1000 == 4002 || sceneId / 1000 == 1085 || sceneId / 1000 == 1090;
	}
}
