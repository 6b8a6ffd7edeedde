/*
 * Builds the text and values the task UI shows for a TaskVO: colored titles with an optional type
 * flag, descriptions with progress counts, and flag picture names. For give-equipment and
 * give-item tasks it works out state and progress from the player's pack rather than from the
 * stored fields. It also counts main-line tasks between two IDs, copies the tracked route into a
 * quick-reach object, and ranks tasks for the guide tips. Every method is static and keeps no
 * state; all reads go through TaskConfig, TaskManager, PackListUtil and the TaskVO passed in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;

/// <summary>
/// 任务工具类
/// </summary>
public class TaskUtil
{
    /// <summary>
    /// 获取任务名称
    /// </summary>
    public static string GetTaskTitle(TaskVO taskVO, bool isShowFlag = true)
    {
        string res = "";
        // The color dictionary must contain a "title" key, or the Dictionary indexer throws
        // KeyNotFoundException.
        Dictionary<string, string> colorInfo = TaskConfig.GetTaskStateColor(taskVO.state);
        string taskFlag = TaskConfig.GetTaskFlag(taskVO.type);
        if (!isShowFlag)
        {
            taskFlag = "";
        }
        if (taskVO.nonstopStep != 0)
        {
            int currTimes = 0;
            if (taskVO.nonstopStep != 0)
            {
                // Maps the running count into 1..10, so a multiple of ten shows as a full round.
                // For example, nonstopStep 23 gives "(3/10)" and nonstopStep 20 gives "(10/10)".
                currTimes = taskVO.nonstopStep % 10;
                currTimes = (currTimes == 0) ? 10 : currTimes;
            }
            res = string.Format("{0}{1}{2}({3}/{4})", colorInfo["title"], taskFlag, taskVO.name, currTimes, 10);
        }
        else if(taskVO.curStep != 0)
        {
            // Reached only when nonstopStep is 0, so the shown progress is curStep out of
            // totalStep.
            res = string.Format("{0}{1}{2}({3}/{4})", colorInfo["title"], taskFlag, taskVO.name, taskVO.curStep, taskVO.totalStep);
        }
        else
        {
            string level = TaskConfig.GetTaskLevelText(taskVO.level);
            // Bounty, guild and love titles show no level text. Other types get it between the
            // flag and the name.
            if (taskVO.type == TaskType.BOUNTY || taskVO.type==TaskType.GUILD || taskVO.type==TaskType.LOVE)
            {
                level = "";
            }
            res = string.Format("{0}{1}{2}{3}", colorInfo["title"], taskFlag, level, taskVO.name);
        }
        return res;
    }
    /// <summary>
    /// 跟踪面板显示的任务名称（不带任务类型标记）
    /// </summary>
    public static string GetTaskTitleTrack(TaskVO taskVO)
    {
        // Produces the same title as GetTaskTitle, minus the type flag.
        string res = GetTaskTitle(taskVO,false);
        return res;
    }
    /// <summary>
    /// 根据任务类型，获取任务图片
    /// </summary>
    public static string GetTaskFlagPic(TaskType type)
    {
        // Any type without a case below returns an empty picture name.
        string pic = "";
        switch (type)
        {
            case TaskType.MAIN:
                pic = "z_rwltb1";
                break;
            case TaskType.BRANCH:
                pic = "z_rwltb2";
                break;
            case TaskType.DAILY:
                pic = "z_rwltb6";
                break;
            case TaskType.BOUNTY:
                pic = "z_rwltb3";
                break;
            case TaskType.GUILD:
                pic = "z_rwltb4";
                break;
            case TaskType.LOVE:
                pic = "z_rwltb5";
                break;
        }
        return pic;
    }

    private static bool IsScaleKind(TaskKind kind)
    {
        bool isScale = false;
        // Lists the kinds whose description gets a progress count appended. The loop only answers
        // whether the kind appears in this array.
        TaskKind[] kindArray = { TaskKind.KILL, TaskKind.PICK, TaskKind.COLLECT, TaskKind.FRIEND, TaskKind.ARTIFACT, TaskKind.ACCEPT_BOUNTY, TaskKind.FAQI_LEVEL_UP ,TaskKind.GIVE_ITEM};
        for (int index = 0; index < kindArray.Length; index++)
        {
            if (kindArray[index] == kind)
            {
                isScale = true;
            }
        }
        return isScale;
    }

    /// <summary>
    /// 获取任务描述
    /// </summary>
    public static string GetTaskDesc(TaskVO taskVO)
    {
        string desc = "";

        Dictionary<string, string> colorInfo = TaskConfig.GetTaskStateColor(taskVO.state);

        // Reads the tracked sub-task before branching, so CurTrackTaskVO must be non-null even for
        // tasks that have not been accepted.
        string trackText = taskVO.CurTrackTaskVO.trackText;
        if (taskVO.state == TaskState.UNACCEPT)
        {
            if (string.IsNullOrEmpty(taskVO.unacceptDesc))
            {
                // With no unaccept text, the description is the task's level number followed by
                // localized text 131059.
                trackText = taskVO.level + LanUtil.getValue(131059);
            }
            else
            {
                trackText = taskVO.unacceptDesc;
            }
           
            desc = string.Format("{0}{1}", colorInfo["desc"], trackText);
        }
        else if (IsScaleKind(taskVO.kind) && taskVO.state == TaskState.PROCESSING)
        {
            // The count is added only while the task is processing. For example, 3 of 10 kills
            // gives "text (3/10)".
            desc = string.Format("{0}{1} ({2}/{3})", colorInfo["desc"], trackText, taskVO.progressValue, taskVO.progressTotal);
        }
        else
        {
            desc = string.Format("{0}{1}", colorInfo["desc"], trackText);
        }
        return desc;
    }



    /// <summary>
    /// 获取主线任务的数量
    /// </summary>
    public static int GetTaskMainCount(string startTaskID, string endTaskID)
    {
        Dictionary<string, object> config = TaskConfig.GetMainConfig() as Dictionary<string, object>;
        // Keys are sorted as strings. This only decides which key becomes the default start; the
        // count below compares numeric indexes.
        List<string> configKeys = config.Keys.ToList<string>();
        configKeys.Sort();

        if (string.IsNullOrEmpty(startTaskID))
        {
            // An empty start falls back to the first sorted key. That key is itself left out,
            // because the filter uses a strict greater-than.
            startTaskID = configKeys[0];
        }

        int id_start = GetTaskIndex(startTaskID);
        int id_end = GetTaskIndex(endTaskID);

        // Counts keys with start < index <= end. For example, a start index of 3 and an end index
        // of 7 counts keys with indexes 4 through 7.
        return configKeys.FindAll(t => (GetTaskIndex(t) > id_start && GetTaskIndex(t) <= id_end)).Count;
    }

    private static int GetTaskIndex(string taskID)
    {
        string[] taskArray = taskID.Split('_');
        // An ID must have at least three underscore-separated parts with an integer third part;
        // otherwise indexing or int.Parse throws.
        return int.Parse(taskArray[2]);
    }

    /// <summary>
    /// 创建快速完成任务VO
    /// </summary>
    public static QuickReachVo CreateReachVO(TaskVO taskVO)
    {
        QuickReachVo quickReachVO = new QuickReachVo();
        quickReachVO.taskID = taskVO.id;
        quickReachVO.state = taskVO.quickReachType;
        // Builds a fresh AutoRouteVO from selected fields of the tracked route and sets its action
        // to RolePlayer.TASK.
        quickReachVO.reach2DoVO = new AutoRouteVO();
        AutoRouteVO routeVO = taskVO.CurTrackTaskVO.routeVO;
        quickReachVO.reach2DoVO.absolute = routeVO.absolute;
        quickReachVO.reach2DoVO.exitId = routeVO.exitId;
        quickReachVO.reach2DoVO.sceneId = routeVO.sceneId;
        quickReachVO.reach2DoVO.skillId = routeVO.skillId;
        quickReachVO.reach2DoVO.thingId = routeVO.thingId;
        quickReachVO.reach2DoVO.action = RolePlayer.TASK;
        return quickReachVO;
    }

    
    public static TaskState GetTaskState(TaskVO vo)
    {
        // For give-equipment tasks, value field "0" holds the quality and field "1" the level. The
        // task counts as finished when any matching equipment is in the pack.
        if (vo.kind == TaskKind.GIVE_EQUIP)
        {
            int quality = JsonUtil.getInt(vo.value, "0");
            int level = JsonUtil.getInt(vo.value, "1");
            List<EquipVO> list = GetEquipOnPack(level, quality);
            if (list.Count > 0)
            {
                return TaskState.FINISH;
            }
            else
            {
                return TaskState.PROCESSING;
            }
        } 
        else if(vo.kind == TaskKind.GIVE_ITEM)
        {
            string tid = JsonUtil.getString(vo.value, "0");
            int curNumber = JsonUtil.getInt(vo.value, "1");
            PackInfoVO info = PackListUtil.getInstance().getDragInfoVO(tid,true);
            // Finishes once the pack count reaches the required number. For example, needing 5 and
            // holding 5 gives FINISH, while holding 4 gives PROCESSING.
            if (curNumber <= info.counts)
            {
                return TaskState.FINISH;
            }
            else
            {
                return TaskState.PROCESSING;
            }
        }        
        else
        {
            // All other kinds keep their stored state.
            return vo.state;
        } 
    }

    public static TaskState GetTaskState(string tid)
    {
        TaskVO vo = TaskManager.GetInstance().GetTaskVO(tid);
        if (vo == null)
        {
            // An unknown task ID yields NONE instead of throwing.
            return TaskState.NONE;
        }
        return GetTaskState(vo);
    }

    public static List<EquipVO> GetEquipOnPack(int jieJi, int quality)
    {
        List<EquipVO> res = new List<EquipVO>();
        Hashtable list = PackListUtil.getInstance().getDataProvides(1);
        if (list == null)
        {
            return res;
        }
        if (list.Count == 0)
        {
            return res;
        }
        foreach (object item in list.Values)
        {
            // Skips entries that are not equipment, and equipment with a fashionVo. Only gear
            // whose JieJI and color both match is kept.
            if (!(item is EquipVO))
            {
                continue;
            }
            EquipVO vo = item as EquipVO;
            if (vo.fashionVo != null)
            {
                continue;
            }
            if (vo.JieJI == jieJi && vo.color == quality)
            {
                res.Add(vo);
            }
        }
        res.Sort(EquipSort);
        return res;
    }

    /// <summary>
    /// Sorts ascending by star, then bind, then score, using subtraction of the two values as the
    /// comparison result.
    /// </summary>
    private static int EquipSort(EquipVO vo1, EquipVO vo2)
    {
        if (vo1.star != vo2.star)
        {
            return vo1.star - vo2.star;
        }
        if (vo1.bind != vo2.bind)
        {
            return vo1.bind - vo2.bind;
        }
        if (vo1.score != vo2.score)
        {
            return vo1.score - vo2.score;
        }
        return 0;
    }

    internal static int GetTaskProgressValue(TaskVO taskVO)
    {
        if (taskVO.kind == TaskKind.GIVE_ITEM)
        {
            string tid = JsonUtil.getString(taskVO.value, "0");
            PackInfoVO info = PackListUtil.getInstance().getDragInfoVO(tid, true);
            // For give-item tasks, progress is the live pack count, cast to int, rather than the
            // stored progressValue.
            return (int)info.counts;
        }
        return taskVO.progressValue;
    }

    internal static int GetTaskProgressTotal(TaskVO taskVO)
    {
        if (taskVO.kind == TaskKind.GIVE_ITEM)
        {
            // The required count comes from value field "1", the same field GetTaskState compares
            // against.
            return JsonUtil.getInt(taskVO.value,"1");
        }
        return taskVO.progressTotal;
    }


    /// <summary>
    /// 获取鼠标id(任务id_任务state)
    /// </summary>
    public static string GetMouseID(TaskVO taskVO)
    {
        // The enum is appended by its name. For example, task "t1" in PROCESSING state gives
        // "t1_PROCESSING".
        return taskVO.id + "_" + taskVO.state;
    }

    /// <summary>
    /// 向导系统的排序索引
    /// </summary>
    public static int GetTipsIndex(TaskVO vo)
    {
        // Main tasks get 1000. Bounty (900) and love (750) rank only while the main task is
        // unaccepted. Branch tasks get 800 when accepted and 700 when processing or finished.
        // Everything else gets 0.
        if (vo.type == TaskType.MAIN)
        {
            return 1000;
        }
        TaskVO main = TaskManager.GetInstance().GetTaskVO(TaskType.MAIN);
        if (vo.type == TaskType.BOUNTY && main != null && main.state == TaskState.UNACCEPT)
        {
            return 900;
        }
        if (vo.type == TaskType.BRANCH && vo.state == TaskState.ACCEPT)
        {
            return 800;
        }
        if (vo.type == TaskType.LOVE  && main != null && main.state == TaskState.UNACCEPT)
        {
            return 750;
        }
        if (vo.type == TaskType.BRANCH && (vo.state == TaskState.PROCESSING || vo.state == TaskState.FINISH))
        {
            return 700;
        }

        return 0;
    }
}
