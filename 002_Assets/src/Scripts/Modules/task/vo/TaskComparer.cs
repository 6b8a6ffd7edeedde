/*
 * Two orderings for task lists. TaskComparer sorts by time, larger first; for example, time 200
 * comes before time 100. TaskComparerLogin ranks by category: accepted branch tasks, then main,
 * bounty and guild tasks, then other branch tasks. Between two branch tasks it prefers FINISH,
 * then PROCESSING, then higher level, and finally TaskConfig.CompareTaskID.
 */
using System.Collections.Generic;
using UnityEngine;

public class TaskComparer : IComparer<TaskVO>
{
    #region IComparer Members

    public int Compare(TaskVO taskA, TaskVO taskB)
    {
        if (taskA.time == taskB.time)
        {
            return 0;
        }
        if (taskA.time > taskB.time)
            return -1;
        return 1;
    }

    #endregion
}
public class TaskComparerLogin : IComparer<TaskVO>
{
    #region IComparer Members
    /// <summary>
    /// -1 = A在前，0 = A，B相等，1 = A在后
    /// </summary>
    public int Compare(TaskVO taskA, TaskVO taskB)
    {
        // Equal string forms count as the same task and end the comparison.
        if (taskA.ToString() == taskB.ToString())
            return 0;

        // Each pair of checks only decides when exactly one side matches, so two tasks of the same
        // category fall through to later rules.
        if (taskA.type == TaskType.BRANCH && taskA.state == TaskState.ACCEPT && !(taskB.type == TaskType.BRANCH && taskB.state == TaskState.ACCEPT))
            return -1;
        else if (taskB.type == TaskType.BRANCH && taskB.state == TaskState.ACCEPT && !(taskA.type == TaskType.BRANCH && taskA.state == TaskState.ACCEPT))
            return 1;
        else if (taskA.type == TaskType.MAIN && taskB.type != TaskType.MAIN)
            return -1;
        else if (taskB.type == TaskType.MAIN && taskA.type != TaskType.MAIN)
            return 1;
        else if (taskA.type == TaskType.BOUNTY && taskB.type != TaskType.BOUNTY)
            return -1;
        else if (taskB.type == TaskType.BOUNTY && taskA.type != TaskType.BOUNTY)
            return 1;
        else if (taskA.type == TaskType.GUILD && taskB.type != TaskType.GUILD)
            return -1;
        else if (taskB.type == TaskType.GUILD && taskA.type != TaskType.GUILD)
            return 1;
        else if (taskA.type == TaskType.BRANCH && taskB.type != TaskType.BRANCH)
            return -1;
        else if (taskB.type == TaskType.BRANCH && taskA.type != TaskType.BRANCH)
            return 1;
        else if (taskA.type == TaskType.BRANCH && taskB.type == TaskType.BRANCH)
        {
            if (taskA.state == TaskState.FINISH && taskB.state != TaskState.FINISH)
                return -1;
            else if (taskB.state == TaskState.FINISH && taskA.state != TaskState.FINISH)
                return 1;
            else if (taskA.state == TaskState.PROCESSING && taskB.state != TaskState.PROCESSING)
                return -1;
            else if (taskB.state == TaskState.PROCESSING && taskA.state != TaskState.PROCESSING)
                return 1;
            else if (taskA.level > taskB.level)
                return -1;
            else if (taskA.level < taskB.level)
                return 1;
            // Branch tasks with the same state and level are ordered by id.
            return TaskConfig.CompareTaskID(taskA.id, taskB.id);
        }
        else
        {
            // Reached for two tasks of the same non-branch type, e.g. two MAIN tasks, or for types
            // none of the checks names; they are logged and treated as equal.
            DebugManager.LogError("任务无该排序规则：任务1："
                + taskA.id + "   " + taskA.type + "   " + taskA.state);
            DebugManager.LogError("任务无该排序规则：任务2：" 
                + taskB.id + "   " + taskB.type + "   " + taskB.state);
            return 0;
        }
        
    }

    #endregion
}
