/// <summary>
/// 文本样式 (labelTemple 的id, 给 UICreate.createLabelType 用)
/// </summary>
public class PackTextureType
{
    /// <summary>
    /// Each value must match a labelTemple id or the lookup gets another style.
    /// </summary>
    public const int CHAT = 101;        //普通文字
    public const int PROPERTY = 107;    //属性
    public const int LEVEL_MAX = 105;   //满级
}
