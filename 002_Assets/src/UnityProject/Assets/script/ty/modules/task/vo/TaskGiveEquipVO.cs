/// <summary>
/// 仙盟任务上交装备时使用
/// </summary>
public class TaskGiveEquipVO
{
    /// <summary>
    /// Holds two string ids. Nothing here parses or checks them.
    /// </summary>
    public string tid;
    public string uuid;
}
