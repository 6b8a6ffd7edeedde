/// <summary>
/// 模块名 (ModuleConfig 的 key)
/// </summary>
public class ModuleConst
{
    public const string GameCopyVipBuyTimesWindow = "GameCopyVipBuyTimesWindow";
    public const string GameCopySweep = "GameCopySweep";
}
