using UnityEngine;

/// <summary>
/// Mutable state of one cooldown. elapsedTime grows by TIME_DELAY per tick, and percent stays
/// within 0 to 100.
/// </summary>
public class CoolDownVO  {
    /**
     * CD数据结构
     */
	public string id = null;//唯一标识ID
	public int elapsedTime = 0;//使用时间
	public int totalTime = 0;//总冷却时间
	public int percent = 0;//当前多少百分比

	public CoolDownVO()
    {

	}
}
