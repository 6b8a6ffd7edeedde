/// <summary>
/// 打开模块的方式 (ModuleParam 的 index: 0 普通窗口)
/// </summary>
public enum WindowType
{
    /// <summary>
    /// ModuleParam carries this numeric value, so it must stay 0.
    /// </summary>
    Window = 0,
}
