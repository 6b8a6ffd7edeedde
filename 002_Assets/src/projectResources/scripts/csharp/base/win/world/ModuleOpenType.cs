/// <summary>
/// 打开模块时的 action (ModuleParam 的第三个参数; MenuOpenCommand: 2 只关闭)
/// </summary>
public class ModuleOpenType
{
	/// <summary>
	/// Values are not contiguous; only 0 and 2 are defined here.
	/// </summary>
	public const int All = 0;	//正常打开/关闭
	public const int Self = 2;	//只关闭自己
}
