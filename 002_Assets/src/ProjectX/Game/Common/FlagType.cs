namespace AssemblyCSharp
{
	/// <summary>Keys of the server's show flags (PackProxy.GetFlagIsShow).</summary>
	public enum FlagType
	{
		reChargeStrong = 1,
		shanChai = 2,
		xiaoYingLong = 3
	}
}
