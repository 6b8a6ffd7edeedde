namespace AssemblyCSharp
{
	/// <summary>
	/// ModuleParam.action: 0 打开, 1 打开/关闭切换, 2 关闭 (见 MenuOpenCommand)
	/// </summary>
	public class ModuleType
	{
		public const int CLOSE = 2;
	}
}
