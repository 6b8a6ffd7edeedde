/// <summary>
/// Pairs a faction matchup record with its group record.
/// </summary>
public class FactionBattleVSItemVO
{
	public msg.FactionAgainst againstData;
	public msg.FactionGroup groupData;
	public FactionBattleVSItemVO ()
	{
	}
}
