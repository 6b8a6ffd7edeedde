namespace AssemblyCSharp
{
	/// <summary>
	/// LoadManager 的 handlerType (默认 2)
	/// </summary>
	public class LoadPriority
	{
		public const int ICON = 2;	//图标/图集
	}
}
