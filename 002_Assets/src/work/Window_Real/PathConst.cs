/// <summary>
/// 资源路径的常量
/// </summary>
public class PathConst
{
    public const string PNG_SUFFIX = ".png";
}
