namespace AssemblyCSharp
{
	/// <summary>Where a menu opens a window (ModuleParam.index).</summary>
	public enum Menu
	{
		PLACE_WINDOW = 0,
	}
}
