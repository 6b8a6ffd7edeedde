/*
 * Copies couple-task silver and state from a TaskCoupleInfo message, then sends rTaskLoveInfo to
 * notify listeners.
 */
using AssemblyCSharp;

public class TaskLoveData
{
    /// <summary>
    /// 奖励银币
    /// </summary>
    public int silver = 0;

    /// <summary>
    /// 0=未接取、1=接取、2=完成
    /// </summary>
    public int state = 0;

    public void ParseTaskLoveInfo(msg.TaskCoupleInfo msg)
    {
        this.state = msg.state;
        this.silver = msg.silver;
        AppFacade.getInstance().SendNotification("rTaskLoveInfo");
    }
}
