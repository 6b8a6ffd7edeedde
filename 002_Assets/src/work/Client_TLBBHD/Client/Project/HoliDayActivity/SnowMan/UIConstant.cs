/// <summary>
/// 文字样式 (UILabelUtil 的模板号, UICreate.createLabelType 的 type)
/// </summary>
public class UIConstant
{
    public const int FontType1 = 101;
    public const int FontType2 = 107;
}
