/// <summary>A pet as the fuse panel shows it: who it is, its aptitude, growth and souls, and its fusion progress.</summary>
public class PetDetailInfoVO
{
	public long petID;
	public int petTypeID;
	public string petName;
	public int beastAbility;
	public int beastGrowth;
	public int skySoul;
	public int earthSoul;
	public int liftSoul;
	/// <summary>Fusion value reached, of total_value.</summary>
	public int conbine_value;
	public int total_value;
}
