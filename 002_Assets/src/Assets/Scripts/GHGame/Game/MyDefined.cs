/// <summary>
/// 编译时的开关
/// </summary>
public class MyDefined
{
    /// <summary>
    /// 调试用的资源地址, 不为 null 时 UrlManager.getUrl 用它代替 cdn 地址; 发布版为 null
    /// </summary>
    public static string debugResAddURL = null;
}
