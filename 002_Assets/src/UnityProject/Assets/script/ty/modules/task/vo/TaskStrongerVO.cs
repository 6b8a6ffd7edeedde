/// <summary>
/// levelMin and levelMax are both inclusive in TaskVO.isCanStronger.
/// </summary>
public class TaskStrongerVO
{
    /// <summary>
    /// 任务ID
    /// </summary>>
    public string id;
    /// <summary>
    /// 最小级别
    /// </summary>>
    public int levelMin;
    /// <summary>
    /// 最大级别
    /// </summary>>
    public int levelMax;
    /// <summary>
    /// 进度数
    /// </summary>>
    public int progress;
}
