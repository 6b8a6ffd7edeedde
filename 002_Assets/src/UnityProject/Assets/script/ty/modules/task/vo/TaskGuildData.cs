/*
 * Copies guild task step counts, silver and state from a TaskFactionInfo message, then sends
 * rTaskGuildInfo.
 */
using AssemblyCSharp;

public class TaskGuildData
{
    public int curStep;
    public int cumStep;
    public int totalStep;
    /// <summary>
    /// 银币
    /// </summary>
    public int silver = 0;

    /// <summary>
    /// 0=未接取、1=接取、2=完成
    /// </summary>
    public int state = 0;

    public void ParseTaskGuildInfo(msg.TaskFactionInfo msg)
    {
        this.cumStep = msg.cumStep;
        this.totalStep = msg.totalStep;
        this.curStep=msg.curStep;
        this.state = msg.state;
        this.silver = msg.silver;
        // Sent only after every field is assigned, so listeners never read a partial update.
        AppFacade.getInstance().SendNotification("rTaskGuildInfo");
    }
}
