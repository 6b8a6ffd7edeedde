/*
 * Static read access to the "SkyStair" mini-JSON config, which ConfigManager loads on first use
 * and which is then kept in a static dictionary. Every public getter calls initConfig first, so
 * any of them can be the first call. Most getters read their section from that dictionary on each
 * call. The season-target list is cached separately the first time getCurStageDataByID runs.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class SkyStairConfig
{
    private static Dictionary<string, object> config;

    /// <summary>
    /// Loads only while config is null; if getMiniJson yields something that is not a Dictionary,
    /// the 'as' leaves null and the next call tries again.
    /// </summary>
    private static void initConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("SkyStair") as Dictionary<string, object>;
        }
    }

    /// <summary>
    /// 开服时间
    /// </summary>
    public static string getOpenTime()
    {
        initConfig();

        return JsonUtil.getString(config, "openTime");
    }

    /// <summary>
    /// 最大购买次数
    /// </summary>
    public static int getMaxVipBuyTimes()
    {
        initConfig();

        return JsonUtil.getInt(config, "canBuyTimes");
    }
    /// <summary>
    /// 每场上阵英雄数
    /// </summary>
    public static int getMaxMatchTimes()
    {
        initConfig();

        return JsonUtil.getInt(config, "needBattleNum");
    }

    /// <summary>
    /// 赛季目标
    /// </summary>
    public static Dictionary<string, object> getCurStageDataByID(int id)
    {
        initConfig();

        // Linear scan of the cached seasonTarget list; it returns the first entry whose "id"
        // matches, or null if none does. curSeasonGoal is left holding the last entry it checked.
        if (lsSeasonGoal == null)
        {
            lsSeasonGoal = JsonUtil.getMiniObject(config, "seasonTarget") as List<object>;
        }
        for (int i = 0; i < lsSeasonGoal.Count; i++)
        {
            curSeasonGoal = lsSeasonGoal[i] as Dictionary<string, object>;
            if (JsonUtil.getInt(curSeasonGoal, "id") == id)
            {
                return curSeasonGoal;
            }
        }
        return null;
    }

    /// <summary>
    /// 荣耀奖励
    /// </summary>
    public static List<object> getRewardList()
    {
        initConfig();

        return JsonUtil.getMiniObject(config, "honorAward") as List<object>;
    }
    
    public static List<object> getSeasonGoalList()
    {
        initConfig();
        return JsonUtil.getMiniObject(config, "seasonTarget") as List<object>;
    }
    
    #region 任务

    private static List<object> getMissionList()
    {
        initConfig();

        return JsonUtil.getMiniObject(config, "task") as List<object>;
    }

    /// <summary>
    /// When no task id matches, the first task is returned instead of null; an empty task list
    /// throws at ls[0].
    /// </summary>
    public static object getMissionByID(int id)
    {
        List<object> ls = getMissionList();
        for (int i = 0; i < ls.Count; i++)
        {
            if (JsonUtil.getInt(ls[i], "id") == id)
            {
                return ls[i];
            }
        }

        return ls[0];
    }
    
    #endregion
    
    public static List<object> getInvadeRingColorList()
    {
        initConfig();

        // Reads the "ringColor" list nested inside the "Invade" object.
        return JsonUtil.getMiniObject(JsonUtil.getMiniObject(config,"Invade"),"ringColor") as List<object>;
    }
	
	public static List<object> getInvadeGoalsList()
    {
        initConfig();

        return JsonUtil.getMiniObject(JsonUtil.getMiniObject(config,"Invade"),"goals") as List<object>;
    }
    
    public static Dictionary<string, object> getInvadeConfig()
    {
        initConfig();

        return JsonUtil.getMiniObject(config, "Invade") as Dictionary<string, object>;
    }

    /// <summary>
    /// Filled only by getCurStageDataByID; getSeasonGoalList reads the config directly each time.
    /// </summary>
    private static List<object> lsSeasonGoal;
    private static Dictionary<string, object> curSeasonGoal;
}
