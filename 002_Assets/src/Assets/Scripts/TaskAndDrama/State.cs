/// <summary>
/// "hookIconState" 的参数: 1 显示挂机图标
/// </summary>
public class State
{
    public const int Hook = 1;
}
