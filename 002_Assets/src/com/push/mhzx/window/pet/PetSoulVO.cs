/// <summary>
/// 魔武附体，初始强化信息
/// </summary>
public class PetSoulVO{


	/** 天魂 */
	public int sky_soul;
	public int sky_value;
	/** 地魂 */
	public int earth_soul;
	public int earth_value;
	/** 命魂 */
	public int life_soul;
	public int life_value;
	/** 是否选择附体 */
	public int soul_type;
	/** 是否选择提升 */
	public int refine_flag;
	public int refine_value;
	/** 是否选择修炼 */
	public int upgrade_flag;

	/// <summary>
	/// All fields start at zero; callers fill them after construction.
	/// </summary>
	public PetSoulVO()
	{

	}
   
}
