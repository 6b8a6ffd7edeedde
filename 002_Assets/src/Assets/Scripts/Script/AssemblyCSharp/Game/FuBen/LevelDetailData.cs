/// <summary>
/// 关卡详细数据 关卡的附带数据
/// </summary>
public class LevelDetailData
{
	public int chapter;
	public int level;

	public int force;
	public int roleLv;

	public bool isFinish;

	/// <summary>
	/// Copies all five values unchanged; the object keeps no other state and makes no checks.
	/// </summary>
	public LevelDetailData(int chapter, int level, int force, int roleLv, bool isFinish)
	{
		this.chapter = chapter;
		this.level = level;
		this.force = force;
		this.roleLv = roleLv;
		this.isFinish = isFinish;
	}
}
