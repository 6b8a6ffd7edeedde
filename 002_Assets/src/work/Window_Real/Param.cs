/// <summary>
/// 副本配置 (GameCopy) 的字段名
/// </summary>
public class Param
{
    public const string MonsterID = "MonsterID";
    public const string name = "name";
    public const string info = "info";
    public const string level = "level";
    public const string ActivityInfo = "ActivityInfo";
    public const string rewardTips = "rewardTips";
    public const string ActivityReward = "ActivityReward";
}
