/// <summary>
/// 每日充值-物品数据对象
/// </summary>
public class DayRechargeItemVO
{
    // 物品id
    public int item_id = 0;
    // 物品count
    public int count = 0;
    // 物品绑定状态
    public int bindState = 0;

    /// <summary>
    /// Fills all three fields in one call; GetNewInstance(101, 5, 1) gives item_id 101, count 5 and
    /// bindState 1.
    /// </summary>
    public static DayRechargeItemVO GetNewInstance(int p_id, int p_count, int p_bindState)
    {
        DayRechargeItemVO vo = new DayRechargeItemVO();
        vo.item_id = p_id;
        vo.count = p_count;
        vo.bindState = p_bindState;
        return vo;
    }
}
