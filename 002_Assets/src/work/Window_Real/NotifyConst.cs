/// <summary>
/// 副本窗口用的通知名
/// </summary>
public class NotifyConst
{
    public const string menuOpen = "menuOpen";
    public const string sGeneralCopyInfo = "sGeneralCopyInfo";
    public const string sExchallengeFuben = "sExchallengeFuben";
}
