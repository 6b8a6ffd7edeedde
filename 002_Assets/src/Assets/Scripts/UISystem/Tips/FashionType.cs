/// <summary>
/// 时装类型 (FashionVO.m_type, 即 ToolUtil 的部位)
/// </summary>
public enum FashionType
{
    FASHION_TYPE_CLOTHES = 7,   //ToolUtil.PART_CLOTH
    FASHION_TYPE_WEAPON = 1,    //ToolUtil.PART_WEAPON_1
    FASHION_TYPE_HAT = 2,       //ToolUtil.PART_WEAPON_2
}
