/// <summary>
/// 其它模块的通知名 (值即名字)
/// </summary>
public class OtherModule
{
    public const string SHOW_GROW_MODEL = "SHOW_GROW_MODEL";
    public const string HIDE_GROW_MODEL = "HIDE_GROW_MODEL";
}
