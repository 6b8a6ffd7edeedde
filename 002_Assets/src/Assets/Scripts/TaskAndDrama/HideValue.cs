/// <summary>
/// "hideAllMainPanel" 的参数: 1 隐藏主界面, 2 显示主界面
/// </summary>
public class HideValue
{
    public const int FUBEN_HIDE = 1;
    public const int FUBEN_HIDE1 = 2;
}
