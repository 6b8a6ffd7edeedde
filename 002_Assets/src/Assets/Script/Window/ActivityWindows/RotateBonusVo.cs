/// <summary>
/// 转盘上的一格奖励: 道具 (元宝奖励时 goldIndex/goldPer 是奖池的序号和比例), 服务器的序号, 指针停的角度
/// </summary>
public class RotateBonusVo
{
    public ToolVO vo;
    public int index;
    public int goldIndex;
    public float goldPer;
    public float Angles_Z;
}
