/*
 * Copies bounty silver and state from a server TaskBountyInfo message, then sends rTaskBountyInfo
 * so listeners see fresh values.
 */
using AssemblyCSharp;

public class TaskBountyData
{
    /// <summary>
    /// 赏金任务数量
    /// </summary>
    public int silver = 0;
    /// <summary>
    /// 0=未接取、1=接取、2=完成
    /// </summary>
    public int state = 0;
    public void ParseTaskBountyInfo(msg.TaskBountyInfo msg)
    {
        this.state = msg.state;
        this.silver = msg.silver;
        AppFacade.getInstance().SendNotification("rTaskBountyInfo");
    }
}
