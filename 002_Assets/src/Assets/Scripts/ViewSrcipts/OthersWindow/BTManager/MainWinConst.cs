/// <summary>
/// Index constants for the main left panel buttons. Each INDEX value points into both arrays below,
/// so the arrays must keep the same order and length.
/// </summary>
public class MainWinConst
{
    /// <summary>
    /// 任务 index
    /// </summary>
    public const int INDEX_TASK_BTN = 0;
    /// <summary>
    /// 队伍index
    /// </summary>
    public const int INDEX_TEAM_BTN = 1;
    /// <summary>
    /// 地图index
    /// </summary>
    public const int INDEX_MAP_BTN = 2;
    /// <summary>
    /// 世界BOSS
    /// </summary>
    public const int INDEX_BOSS_BTN = 3;
    /// <summary>
    /// 世界首领 index
    /// </summary>
    public const int BOSS_KING_BTN = 4;



    /// <summary>
    /// The array is read by position, so INDEX_MAP_BTN (2) gives 119002 and BOSS_KING_BTN (4) gives
    /// 119004.
    /// </summary>
    public static readonly int[] ARR_MAIN_LEFT_PANEL_BTN_IDS = { 119000, 119001, 119002,119003,119004 };

    /// <summary>
    /// Same positions as the ids above: index 2 gives "btnOt" and index 4 gives "bossking".
    /// </summary>
    public static readonly string[] ARR_MAIN_LEFT_PANEL_BTN_NAMES = { "BtnTask", "BtnTeam", "btnOt", "btnBoss" ,"bossking"};

}
