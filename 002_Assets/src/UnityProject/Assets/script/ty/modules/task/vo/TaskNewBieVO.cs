/// <summary>
/// progress must exactly equal TaskVO.progressValue for isCanShowNewBie to return true.
/// </summary>
public class TaskNewBieVO
{
    /// <summary>
    /// 指引gid
    /// </summary>
    public int gid;

    /// <summary>
    /// 进度数
    /// </summary>
    public int progress;
}
