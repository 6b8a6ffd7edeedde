/// <summary>
/// 任务模块的通知名 (注册见 AppFacade 的 TaskCommand)
/// </summary>
public class MessageRes
{
    /// <summary>
    /// Each value is exactly its constant's name, so code that posts the literal string, such as
    /// "sTaskList", reaches the same handlers as code using the constant. Changing a value without
    /// changing every matching literal would split the two apart.
    /// </summary>
    public const string sTaskList = "sTaskList";
    public const string sAcceptTask = "sAcceptTask";
    public const string sCommitTask = "sCommitTask";
    public const string rPickNPCTask = "rPickNPCTask";
    public const string sGiveUpTask = "sGiveUpTask";
    public const string sFunctionList = "sFunctionList";
    public const string sTaskFuBen = "sTaskFuBen";
    public const string sTaskBountyExtraAward = "sTaskBountyExtraAward";
    public const string sTaskGuildExtraAward = "sTaskGuildExtraAward";
    public const string sTaskLoveExtraAward = "sTaskLoveExtraAward";
    public const string sTaskQuickFinish = "sTaskQuickFinish";
    public const string sTaskBountyInfo = "sTaskBountyInfo";
    public const string sTaskGuildInfo = "sTaskGuildInfo";
    public const string sTaskLoveInfo = "sTaskLoveInfo";
    public const string sTaskHook = "sTaskHook";
    public const string sTaskGiveEquip = "sTaskGiveEquip";
    public const string sChangeTaskpoint = "sChangeTaskpoint";

    /// <summary>
    /// These three names are kept apart from the s-prefixed group above; like them, each value must
    /// stay equal to the string used where it is sent or listened for.
    /// </summary>
    public const string rTaskBountyExtraAward = "rTaskBountyExtraAward";
    public const string rTaskBountyInfo = "rTaskBountyInfo";
    public const string rTaskLotteryState = "rTaskLotteryState";
}
