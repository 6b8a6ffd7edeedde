/*
 * Holds cached talisman and player skill configuration, and derives two things from a talisman's
 * level: display text for that level and a combat force score. Both config tables are loaded
 * lazily on first access and then kept for the rest of the run. GetLvlName builds text from
 * language entries, choosing between the upgrade track, capped by maxUpgradeLvl, and the soul
 * track, capped by maxSoulLvl. GetForceWithTalisman uses the isUpgrade flag on TalismanVo to
 * choose which config block and which level field feed the score.
 */
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;

public class TalismanData
{
    public static int lastRankStar = -1;
    public static int lastQualityStar = -1;

    private static Dictionary<string, object> config;
    /// <summary>
    /// Level caps used only by GetLvlName; at or above them the text uses the top tier plus a fixed
    /// final-step entry.
    /// </summary>
    private static int maxUpgradeLvl = 70;
    private static int maxSoulLvl = 20;

    private static Dictionary<string, object> skillConfig;
    public static TalismanItem selectItem;

    public static Dictionary<string, object> getConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("talisman") as Dictionary<string, object>;
        }
        return config;
    }

    public static Dictionary<string, object> SkillConfig()
    {
        if (skillConfig == null)
        {
            skillConfig = ConfigManager.getInstance().getMiniJson("player_skill") as Dictionary<string, object>;
        }
        return skillConfig;
    }

    /// <summary>
    /// Splits lvl into tiers of ten. The tier and step pick language entries by offset. On the
    /// upgrade track, lvl 23 gives tier 3 and step 3, so format "108429" is filled with entries
    /// 108433 and 108433. lvl 30 has step 0, so the one-slot format "108428" is used with entry
    /// 108434. On the soul track, lvl 10 returns entry 108422 directly.
    /// </summary>
    public static string GetLvlName(int lvl, bool isUpgrade = true)
    {
        var bigLvl = lvl / 10 + 1;
        var smallLvl = lvl % 10;
        if (isUpgrade)
        {
            if (lvl < maxUpgradeLvl)
            {
                if (smallLvl != 0) return string.Format(LanUtil.getValue("108429"), LanUtil.getValue(108430 + bigLvl),LanUtil.getValue(108430 + smallLvl)) ;
                else return string.Format(LanUtil.getValue("108428"), LanUtil.getValue(108430 + bigLvl));
            }
            else return string.Format(LanUtil.getValue("108429"), LanUtil.getValue(108430 + maxUpgradeLvl / 10), LanUtil.getValue(108440));
        }
        else
        {
            if (lvl < maxSoulLvl)
            {
                if (smallLvl != 0) return string.Format(LanUtil.getValue("108430"), LanUtil.getValue(108420 + bigLvl), LanUtil.getValue(108430 + smallLvl));
                else return LanUtil.getValue(108420 + bigLvl);
            }
            else return string.Format(LanUtil.getValue("108430"), LanUtil.getValue(108420 +maxSoulLvl / 10), LanUtil.getValue(108440));
        }
    }

    /// <summary>
    /// Picks rankInfo with rankLvl, or qualityInfo with qualityLvl, from the talisman's config
    /// entry. For each attribute under "pro" it reads the value at "attr.lvl" and passes it to
    /// IntensifyUtil.ReCalculatePro with calc.
    /// </summary>
    public static int GetForceWithTalisman(TalismanVo data)
    {
        if (data == null) return 0;
        double force = 0;
        Dictionary<string, int> calc = new Dictionary<string, int> { { "attack", 0 }, { "health", 0 }, { "defence", 0 }, { "crit", 0 }, { "hit", 0 }, { "dodge", 0 }, { "toughness", 0 }, { "magic", 0 } };
        Dictionary<string, object> info;
        int lvl = 0;
        if (data.isUpgrade)
        {
            info = JsonUtil.getMiniObject(getConfig(), data.id + ".rankInfo") as Dictionary<string, object>;
            lvl = data.rankLvl;
        }
        else
        {
            info = JsonUtil.getMiniObject(getConfig(), data.id + ".qualityInfo") as Dictionary<string, object>;
            lvl = data.qualityLvl;
        }
        var pro = JsonUtil.getMiniObject(info, "pro") as Dictionary<string, object>;
        for (int j = 0; j < pro.Count; j++)
        {
            var key = pro.Keys.ToArray()[j];
            var v = JsonUtil.getInt(pro, key + "." + lvl);
            IntensifyUtil.ReCalculatePro(calc, key, v);
        }
        // The defence term reduces to defence itself. With attack 100, defence 40 and health 5000
        // this line adds 240; the hit, dodge, crit and toughness line then adds its part, and the
        // total is doubled and truncated to int.
        force += (calc["attack"] + (calc["defence"] + calc["defence"]) / 2 + calc["health"] / 50f + calc["magic"] / 100f);
        force += (calc["hit"] * 2 + calc["dodge"] * 2 + +calc["crit"] + calc["toughness"]);
        force *= 2;

        return (int)force;
    }
}
