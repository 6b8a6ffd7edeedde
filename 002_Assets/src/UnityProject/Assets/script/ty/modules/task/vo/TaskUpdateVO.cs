/// <summary>
/// 任务更新提示
/// </summary>
public class TaskUpdateVO
{
    /// <summary>
    /// 更新类型
    /// <para>TaskUpdateType.UPDATE_ALL 更新列表</para>
    /// <para>TaskUpdateType.UPDATE_ADD_OR_UPDATE 增加或者更新</para>
    /// <para>TaskUpdateType.UPDATE_STRONGER_UPDATE 更新提升通道</para>
    /// <para>TaskUpdateType.UPDATE_NEW_BIE 更新新手指引</para>
    /// <para>TaskUpdateType.UPDATE_NEW_BIE_STRONGER 新手指引隐藏提升通道</para>
    /// <para>TaskUpdateType.UPDATE_HJSK_BYS_INFO 更新环境史矿-飞剑守卫</para>
    /// <para>TaskUpdateType.UPDATE_HJSK_BYS_PROGRESS 更新环境史矿-飞剑守卫-进度</para>
    /// </summary>
    public TaskUpdateType updateType;
    public string id;

    /// <summary>
    /// taskID defaults to null, which is how Tasker sends UPDATE_ALL for the whole list.
    /// </summary>
    public TaskUpdateVO(TaskUpdateType type, string taskID=null)
    {
        updateType = type;
        this.id = taskID;
    }
}
