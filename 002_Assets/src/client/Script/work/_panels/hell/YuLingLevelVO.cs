/// <summary>
/// Skill level state: experience toward nextExp, plus the current and next attack ranges.
/// </summary>
public class YuLingLevelVO {
	public double exp;
	public int level;
	public int maxAttack;
	public int minAttack;
	public double nextExp;
	public int nextMaxAttack;
	public int nextMinAttack;
}
