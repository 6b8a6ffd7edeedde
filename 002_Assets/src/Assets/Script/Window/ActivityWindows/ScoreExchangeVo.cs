/// <summary>
/// 幸运值兑换的一个物品
/// </summary>
public class ScoreExchangeVo
{
    /// <summary>
    /// The item offered; index and score belong to this one entry.
    /// </summary>
    public ToolVO vo;
    /// <summary>兑换时发给服务器的序号</summary>
    public int index;
    /// <summary>需要的幸运值</summary>
    public int score;
}
