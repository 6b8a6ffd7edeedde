/// <summary>
/// 配置文件名 (ConfigManager.getMiniJson)
/// </summary>
public class CsvFileConst
{
    public const string robot = "robot";
    public const string GameCopy = "GameCopy";
}
