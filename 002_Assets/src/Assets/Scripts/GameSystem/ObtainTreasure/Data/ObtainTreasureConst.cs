/*
 * Shared constants for the treasure feature: dig-treasure states, spirit-beast object kinds, boss
 * type codes, tab indices, reward kinds and integer keys for localized text. The type groups reuse
 * the same small numbers, so a value such as 1 means a different thing depending on which group it
 * is compared against.
 */
using UnityEngine;

public class ObtainTreasureConst 
{
	/// <summary>
	/// The three dig-treasure states run from 0 to 2.
	/// </summary>
	public const int STATE_DAO_BAO_MISSING = 0;
	public const int STATE_DAO_BAO_ESCAPING = 1;
	public const int STATE_DAO_BAO_GRAY = 2;

	//灵兽精魄
	public const int TYPE_LINGSHOU_STONE = 1;
	//灵兽精魄守卫
	public const int TYPE_LINGSHOU_STONE_GUARD = 2;
	//灵兽
	public const int TYPE_LINGSHOU_BOSS = 3;

    //野外BOSS
    public const int TYPE_BOSS_WILD = 1;

    //末世BOSS
    public const int TYPE_BOSS_MOTOU = 2;

    //禁地恶灵
    public const int TYPE_BOSS_FORBIDEN = 3;
    /// <summary>
    /// The boss type codes are not contiguous: 4 is not used here, and the spirit-beast boss is 5.
    /// </summary>
    public const int TYPE_BOSS_LINGSHOU = 5;
    //跨服野外小怪
    public const int TYPE_BOSS_SPANLINGSHOU = 6;

    //标题内容的国际化文字
    public static readonly int[] MAIN_WINDOW_TAB_LABEL = new int[]{ 115053,  
                                                               115000,
															   115001,
															   115002};
		

	//标签索引
	public static readonly int INDEX_SINGLE_TREASURE = 0;
	/// <summary>
	/// The tab indices run from 0 to 4 in this order.
	/// </summary>
	public static readonly int INDEX_WILD_TREASURE = 1;
	public static readonly int INDEX_MO_TOU = 2;
    public static readonly int INDEX_XU_WU = 3;
    public static readonly int INDEX_LINGSHOU = 4;
	//首杀奖
	public static readonly int TYPE_FIRST_KILL = 1;                         
	//首通奖
	public static readonly int TYPE_FIRST_PASS = 2;

	//野外活动活动挑战按钮
	public static readonly int[] TAB_TYPE_WILD_BTNS = new int[]{ 104111,
														   104112};
}
