/*
 * Task record whose CompareTo sorts non-main tasks ahead of main ones, then orders by ascending
 * state and then by id.
 */
using UnityEngine;
using AssemblyCSharp;


public class TaskData : System.IComparable
{
    public int id;
    public int level;
    public TaskType type;
    public TaskState state;
    public TaskKind kind;
    public TaskAwardData awardData;
    public System.Object stepData;
    public int nextID;
    public int acceptNPC;
    public int talkIDAccept;
    public int finishNPC;
    public int talkIDFinish;
    public TaskFinishType finishType = TaskFinishType.MANUAL;

    public int CompareTo(object obj)
    {
        // The cast throws if obj is not a TaskData, so only homogeneous lists can be sorted.
        TaskData vo = (TaskData)obj;
        // Returning 1 places MAIN tasks after every other type, the reverse of TaskVO's ordering.
        if (type == TaskType.MAIN && vo.type != TaskType.MAIN)
            return 1;
        else if (vo.type == TaskType.MAIN && type != TaskType.MAIN)
            return -1;
        else if (state > vo.state)
        {
            return 1;
        }
        else if (state == vo.state)
        {
            return id.CompareTo(vo.id);
        }
        else
            return -1;
    }
}
