/// <summary>
/// Tab index constants 0 to 3 for the sky-stair views, plus an array holding four language ids,
/// matching that count.
/// </summary>
public class SkyStairConst
{
    public const int SKY_STAIR_AGAINST = 0;     //对战
    public const int SKY_STAIR_ARWARD = 1;      //奖励预览
    public const int SKY_STAIR_GOAL = 2;        //赛季目标
    public const int SKY_STAIR_SEASON_HURNDRED = 3;
                                                //赛季百强
    public readonly static int[] SKY_STAIR_MAIN_TAB_LANG_ID = new int[]{ 
        288001,
        288002,
        288003,
        288004,
    };
}
