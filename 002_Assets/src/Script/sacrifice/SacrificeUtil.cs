/*
 * Keeps the sacrifice state the server last sent in static fields and maps a SacrificeBallType to
 * its sprite, colour and effect names. The ball-info handler fills the fields and the window reads
 * them. The type lookups index the parallel arrays by the enum's integer value, so a value outside
 * 0 to 4 throws IndexOutOfRangeException.
 */
using UnityEngine;

/// <summary>
/// 祭祀: 服务器给的次数/消耗/奖励, 五个球 (SacrificeBallType) 的名字/图/特效
/// </summary>
public class SacrificeUtil
{
    /// <summary>球的图 (sacrificeAtlas), 顺序同 SacrificeBallType</summary>
    private static string[] spriteNames = { "firespirit01", "icespirit01", "watersoul01", "andrew01", "thundersoul01" };
    private static string[] colors = { "ff4b4b", "7fe3ff", "3c9bff", "c86bff", "ffd200" };

    /// <summary>普通祭祀消耗 (绑元), 高级祭祀消耗 (元宝)</summary>
    public static int normal_consume;
    public static int senior_consume;
    /// <summary>剩余次数</summary>
    public static int normal_left_times;
    public static int senior_left_times;
    /// <summary>最近一次祭祀的类型: 0 普通, 1 高级</summary>
    public static int sacrificeType;
    /// <summary>奖励的货币数量, 0 时奖励是道具 toolVO</summary>
    public static int money_amount;
    public static ToolVO toolVO;
    /// <summary>打开窗口时指定的球 (序号)</summary>
    public static string ballTypeWhenOpen;

    public static string GetSpriteNameWithType(SacrificeBallType type)
    {
        return spriteNames[(int)type];
    }

    public static int GetIndexWithSpriteName(string spriteName)
    {
        // Returns -1 when the name is not in spriteNames.
        return System.Array.IndexOf(spriteNames, spriteName);
    }

    public static string GetColorBallNameWithType(SacrificeBallType type)
    {
        int i = (int)type;
        // Wraps the localized name in a colour tag; for example, type index 2 reads key 102207.
        return "[" + colors[i] + "]" + LanUtil.getValue(102205 + i) + "[-]";
    }

    /// <summary>"lSacrificeShowUIEffect" 的特效名</summary>
    public static string GetEffectKeyStringWithType(SacrificeBallType type)
    {
        // For example, "icespirit01" becomes "Jisi_icespirit".
        return "Jisi_" + spriteNames[(int)type].Replace("01", "");
    }

    /// <summary>打开时选中的球, 用过就清掉</summary>
    public static int GetIndexWithOpenType()
    {
        // A non-numeric string makes int.Parse throw. Clearing the field afterwards makes the next
        // open start at ball 0.
        int index = string.IsNullOrEmpty(ballTypeWhenOpen) ? 0 : int.Parse(ballTypeWhenOpen);
        ballTypeWhenOpen = null;
        return index;
    }
}
