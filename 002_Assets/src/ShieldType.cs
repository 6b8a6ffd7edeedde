/// <summary>
/// 屏蔽选项 (SettingVO.shieldingOption 的下标)
/// </summary>
public class ShieldType
{
    /// <summary>
    /// These values are array indices, so renumbering changes which option each one selects.
    /// </summary>
    public const int OhterPlayer = 0;   //屏蔽其他玩家
    public const int Enemny = 1;        //屏蔽敌人
    public const int auto = 2;          //自动屏蔽 (帧率低时)
}
