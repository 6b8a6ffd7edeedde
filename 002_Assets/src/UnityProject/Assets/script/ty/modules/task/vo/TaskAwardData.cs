using System.Collections.Generic;
/// <summary>
/// 任务奖励物品
/// </summary>
public class TaskGood
{
    /// <summary>
    /// 物品id
    /// </summary>
    public int id;

    /// <summary>
    /// 物品数量
    /// </summary>
    public int count;

    /// <summary>
    /// 是否绑定
    /// </summary>
    public bool isBind = false;
}

/// <summary>
/// Gold and exp default to 0. items starts as an empty list.
/// </summary>
public class TaskAwardData
{
    /// <summary>
    /// 奖励的金币
    /// </summary>
    public int gold = 0;

    /// <summary>
    /// 奖励的经验
    /// </summary>
    public int exp = 0;

    /// <summary>
    /// 奖励的物品
    /// </summary>
    public List<TaskGood> items = new List<TaskGood>();
}
