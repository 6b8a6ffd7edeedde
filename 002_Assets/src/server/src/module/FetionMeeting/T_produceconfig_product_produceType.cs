/// <summary>
/// 产出配置 (produceconfig 表) 的产出类型
/// </summary>
public enum T_produceconfig_product_produceType
{
    /// <summary>
    /// Numbering starts at 1, so a default zero value matches no member.
    /// </summary>
    GUILD_ACTIVE_ADD = 1,   //帮派活跃增加
}
