/*
 * Client-side task record. It holds server state, progress, display texts, rewards, and per-state
 * track and event objects. CompareTo defines the order of task lists through a cascade of rules
 * that reads TaskManager's last tracked id, so lists must be re-sorted after that id changes.
 * CurTrackTaskVO and CurEventVO pick the per-state data that finishType, fingerType and Tasker
 * rely on. isCanStronger and isCanShowNewBie gate UI hints on exact progress values, and isChange
 * tells whether an incoming copy differs in the fields that matter.
 */
using System;

public class TaskVO : IComparable<TaskVO>
{
    /// <summary>
    /// Compared by string value in CompareTo, isChange and against TaskManager.lastTrackTaskID.
    /// </summary>
    public string id;
    public int level;
    public string name;
    public TaskType type;
    /// <summary>
    /// 状态 (0=未接case、1=已經接受、2=已经完成)
    /// </summary> 
    public TaskState state;
    public TaskKind kind;
    public TaskFuBenType fubenType;
    public object extra;
    public object value;
    /// <summary>
    /// Read by isChange and by the exact-match checks in isCanStronger and isCanShowNewBie.
    /// </summary>
    public int progressValue = 0;
    public int progressTotal = 0;
    public int acceptLevel = 0;

    public string desc;
    public string openDesc;
    public string unacceptDesc;

    public int entryId;

    /// <summary>
    /// 指引ID
    /// </summary>
    public int guideid;

    // 可以快速达成时，理论上只会发送quickReach == true
    /// <summary>
    /// 是否可快速达成
    /// <para>true 没有做说明文本了，直接把按钮给用户</para>
    /// <para>false 自动寻路勾选状态</para>
    /// </summary>
    public bool quickReach;
    /// <summary>
    /// 快速达成的类型
    /// <para>0 快速完成</para>
    /// <para>0 完成任务并寻路 以后可能会有这个类型</para>
    /// </summary>
    public int quickReachType;
    /// <summary>
    /// 奖励类型
    /// </summary>
    public int awardType;



    /// <summary>
    /// 奖励
    /// </summary>
    public TaskAwardVO awardVO;

    /// <summary>
    /// 变强通道数据
    /// </summary>
    public TaskStrongerVO strongerVO;

    /// <summary>
    /// 新手指引
    /// </summary>
    public TaskNewBieVO newBieVO;

    /// <summary>
    /// 接取时间
    /// </summary>
    public double time = 0;

    /// <summary>
    /// 前置任务ID
    /// </summary>
    public string preID;

    /// <summary>
    /// 后置任务ID
    /// </summary>
    public string nextID;

    /// <summary>
    /// 接取任务的跳转描述
    /// </summary>
    public TaskTrackVO trackAcceptVO;

    /// <summary>
    /// 已经接取任务的跳转描述
    /// </summary>
    public TaskTrackVO trackAcceptedVO;

    /// <summary>
    /// 完成任务的跳转描述
    /// </summary>
    public TaskTrackVO trackFinishVO;

    /// <summary>
    /// 接取任务的行为事件
    /// </summary>
    public TaskEventVO eventAcceptVO;
    /// <summary>
    /// 已经接取任务的行为事件
    /// </summary>
    public TaskEventVO eventAcceptedVO;
    /// <summary>
    /// 完成任务的行为事件
    /// </summary>
    public TaskEventVO eventFinishVO;

    /// <summary>
    /// 寻路点（保存点，流程结束清掉流程状态）
    /// </summary>
    public AutoRouteVO mapRouteVO = null;

    /// <summary>
    /// 是否是仙盟虎符任务
    /// </summary>
    public bool isLottery;

    public int curStep;
    public int totalStep;
    /// <summary>
    /// Only nonstopStep takes part in isChange; curStep and totalStep changes alone are not
    /// reported.
    /// </summary>
    public int nonstopStep;

    /// <summary>
    /// Rules are tried in order and the first one that separates the two tasks decides; negative
    /// means this task comes first.
    /// </summary>
    public int CompareTo(TaskVO other)
    {
        // Equal ids are treated as the same task regardless of any other field.
        if (other.id == this.id)
            return 0;
        else if (this.state == TaskState.ACCEPT && other.state != TaskState.ACCEPT)
            return -1;
        else if (other.state == TaskState.ACCEPT && this.state != TaskState.ACCEPT)
            return 1;
        else if (this.id == TaskManager.GetInstance().lastTrackTaskID)
            return -1;
        else if (other.id == TaskManager.GetInstance().lastTrackTaskID)
            return 1;
        else if (!string.IsNullOrEmpty(this.preID) && this.preID == TaskManager.GetInstance().lastTrackTaskID)
            return -1;
        else if (!string.IsNullOrEmpty(other.preID) && other.preID == TaskManager.GetInstance().lastTrackTaskID)
            return 1;
        else if (other.time > 0 && this.time > 0)
            return (int)(other.time - this.time);
        else if (this.time > 0)
            return -1;
        else if (other.time > 0)
            return 1;
        else if (this.type == TaskType.MAIN && other.type != TaskType.MAIN)
            return -1;
        else if (other.type == TaskType.MAIN && this.type != TaskType.MAIN)
            return 1;
        else if (this.type == TaskType.BOUNTY && other.type != TaskType.BOUNTY)
            return -1;
        else if (other.type == TaskType.BOUNTY && this.type != TaskType.BOUNTY)
            return 1;
        else if (this.type == TaskType.GUILD && other.type != TaskType.GUILD)
            return -1;
        else if (other.type == TaskType.GUILD && this.type != TaskType.GUILD)
            return 1;
        else if (this.type == TaskType.BRANCH && other.type != TaskType.BRANCH)
            return -1;
        else if (other.type == TaskType.BRANCH && this.type != TaskType.BRANCH)
            return 1;
        else if (this.state > other.state)
        {
            return -1;
        }
        else if (this.state == other.state)
        {
            return TaskConfig.CompareTaskID(this.id, other.id);
        }
        else
            return 1;
    }

    /// <summary>
    /// ACCEPT and UNACCEPT share trackAcceptVO. Any other state, such as NONE, yields null, and
    /// Tasker.DoTask stops on that.
    /// </summary>
    public TaskTrackVO CurTrackTaskVO
    {
        get
        {
            if (TaskState.ACCEPT == this.state || TaskState.UNACCEPT == this.state)
                return this.trackAcceptVO;
            else if (TaskState.PROCESSING == this.state)
                return this.trackAcceptedVO;
            else if (TaskState.FINISH == this.state)
                return this.trackFinishVO;
            else
                return null;
        }
    }
    /// <summary>
    /// Unlike the track property, UNACCEPT gets no event, so this returns null there.
    /// </summary>
    public TaskEventVO CurEventVO
    {
        get
        {
            if (this.state == TaskState.ACCEPT)
                return this.eventAcceptVO;
            else if (this.state == TaskState.PROCESSING)
                return this.eventAcceptedVO;
            else if (this.state == TaskState.FINISH)
                return this.eventFinishVO;
            else
                return null;
        }
    }

    /// <summary>
    /// Falls back to MANUAL when the current state has no track object.
    /// </summary>
    public TaskFinishType finishType
    {
        get
        {
            if (CurTrackTaskVO != null)
            {
                return CurTrackTaskVO.finishType;
            }
            return TaskFinishType.MANUAL;
        }
    }

    /// <summary>
    /// Falls back to None when the current state has no track object.
    /// </summary>
    public TaskFingerType fingerType
    {
        get
        {
            if (CurTrackTaskVO != null)
            {
                return CurTrackTaskVO.fingerType;
            }
            return TaskFingerType.None;
        }
    }

    /// <summary>
    /// Only KILL and PICK tasks qualify, and strongerVO must be non-null for them. Progress must
    /// equal strongerVO.progress exactly and the player level must lie inside the inclusive range.
    /// For example, progress 3 of 3 with a range of 10 to 20 and level 15 gives true, while
    /// progress 4 gives false.
    /// </summary>
    public bool isCanStronger()
    {
        if (kind == TaskKind.KILL || kind == TaskKind.PICK)
        {
            if (progressValue == strongerVO.progress)
            {
                int lvl = PlayerData.getInstance().data.lvl;
                if (lvl >= strongerVO.levelMin && lvl <= strongerVO.levelMax)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same exact-progress rule as isCanStronger without the level check; newBieVO must be non-null
    /// for KILL and PICK tasks.
    /// </summary>
    public bool isCanShowNewBie()
    {
        if (kind == TaskKind.KILL || kind == TaskKind.PICK)
        {
            if (progressValue == newBieVO.progress)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Builds a multi-line debug string that leaves out default fields. preID and nextID are
    /// checked only for null, so empty strings are still printed.
    /// </summary>
    public override string ToString()
    {

        string str = "";
        str = string.Format("id:{0}", id);
        if (state != TaskState.NONE)
            str = string.Format("{0}\nstate: {1}", str, state);
        if (kind != TaskKind.NONE)
            str = string.Format("{0}\nkind: {1}", str, kind);
        if (preID != null)
            str = string.Format("{0}\npreID: {1}", str, preID);
        if (nextID != null)
            str = string.Format("{0}\nnextID: {1}", str, nextID);
        if (progressValue != 0)
            str = string.Format("{0}\nprogressValue: {1}", str, progressValue);
        if (progressTotal != 0)
            str = string.Format("{0}\nprogressTotal: {1}", str, progressTotal);

        return str;
    }



    /// <summary>
    /// A null argument counts as changed. Otherwise only id, state, progressValue and nonstopStep
    /// are compared, so changes to texts, rewards or step totals go unreported.
    /// </summary>
    public bool isChange(TaskVO taskVO)
    {
        if (taskVO == null)
            return true;
        if (this.id != taskVO.id)
            return true;
        if (this.state != taskVO.state)
            return true;
        if (this.progressValue != taskVO.progressValue)
            return true;
        if (this.nonstopStep != taskVO.nonstopStep)
            return true;
        return false;
    }
}
