/// <summary>
/// 剧情: 正在执行的动作 (各 DramaExe 开始时设上)
/// </summary>
public class DramaControl2
{
    public static IExeAction currentExe;
}
