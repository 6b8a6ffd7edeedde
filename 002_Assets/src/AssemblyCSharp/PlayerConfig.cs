/*
 * Caches each career's config dictionary on first request and returns the entry for the player's
 * current level, reading career and level from the PlayerData singleton; a null lookup result is
 * cached as well.
 */
using System.Collections.Generic;

public class PlayerConfig
{
    static Dictionary<int, Dictionary<string, object>> careerConfigs = new Dictionary<int, Dictionary<string, object>>();

    public static Dictionary<string, object> GetConfig()
    {
        int career = PlayerData.getInstance().data.career;
        if (careerConfigs.ContainsKey(career) == false)
        {
            // Career is 1-based: career 1 reads the first name, and any career outside 1 to 3
            // throws IndexOutOfRangeException.
            string[] careerStr = { "zhanShi", "gongShou", "faShi" };
            careerConfigs[career] = AssemblyCSharp.ConfigManager.getInstance().getMiniJson(careerStr[career - 1]) as Dictionary<string, object>;
        }
        return careerConfigs[career];
    }

    public static object GetCurLevelConfig()
    {
        Dictionary<string, object> dic = GetConfig();
        string lvl = PlayerData.getInstance().data.lvl.ToString();
        return JsonUtil.getMiniObject(dic, lvl);
    }
}
