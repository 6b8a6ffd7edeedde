/// <summary>
/// Pairs a copy win result with the opponent's base info for a PK outcome.
/// </summary>
public class CommonPKOverVO
{
	public msg.CopyWinResult result;

	public msg.BaseInfo baseTargetInfo;
}
