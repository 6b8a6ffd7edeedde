/// <summary>
/// AI副本模块的通知名
/// </summary>
public class AppConstant
{
	/// <summary>
	/// Each value equals its constant's own name, so literal strings used elsewhere match these.
	/// </summary>
	public const string S_AIFUBEN_INFO = "S_AIFUBEN_INFO";
	public const string R_AIFUBEN_INFO = "R_AIFUBEN_INFO";
	public const string S_AIFUBEN_SINGLE = "S_AIFUBEN_SINGLE";
	public const string rSceneChanged = "rSceneChanged";
}
