/// <summary>
/// 功能需要的 VIP 等级 (VipInfoVO.vipLevel; 大 VIP 从 100 起)
/// </summary>
public enum VIP
{
    FUBEN_CHECK = 3,          //副本扫荡
    FUBEN_CHECK_OTHER = 101,  //副本扫荡 (大 VIP)
}
