namespace AssemblyCSharp
{
	/// <summary>What LoadManager makes of a loaded file.</summary>
	public enum LoadFileType
	{
		UNITY3D,
		MODULE,
		IMG,
		TXT,
		JSON,
		MPT
	}
}
