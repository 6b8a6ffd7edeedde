/// <summary>
/// 任务的通知名 (值即名字, 与 TaskProxy 发出的通知一致)
/// </summary>
public class MsgCmd
{
    public const string rTaskGuildExtraAward = "rTaskGuildExtraAward";
    public const string rTaskGuildInfo = "rTaskGuildInfo";
    public const string rTaskLotteryState = "rTaskLotteryState";
}
