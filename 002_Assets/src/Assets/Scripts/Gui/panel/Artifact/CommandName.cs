/// <summary>
/// 通知名
/// </summary>
public class CommandName
{
	/// <summary>
	/// Each value equals its constant's name, so this matches the "updateMoney" literal the
	/// mediators listen for.
	/// </summary>
	public const string updateMoney = "updateMoney";

	public const string sArtifactGetInfo = "sArtifactGetInfo";
	public const string sArtifactAddExp = "sArtifactAddExp";
	public const string sArtifactAddExpAuto = "sArtifactAddExpAuto";
	public const string sArtifactOpen = "sArtifactOpen";
}
