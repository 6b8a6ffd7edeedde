/// <summary>
/// 文字样式 (labelTemple 配置的 id, 传给 UICreate.createLabelType 的 type)
/// </summary>
public class GradientColor
{
    /// <summary>
    /// This is a style id for createLabelType, not a color value; changing it changes which
    /// configured style is used.
    /// </summary>
    public const int orange_Gradual = 120;	// 橙色 (同 OffLineHookExpWindow 的橙装文字)
}
