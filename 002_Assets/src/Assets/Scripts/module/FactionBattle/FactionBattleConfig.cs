/*
 * Lazily loads the "factionBattle" config on first use and answers queries about streak-win tiers
 * ("winTimes") and world-level reward bands ("levelInfo"). Every public method calls initConfig
 * first, so callers need no setup order. The item-ID and flag queries combine a tier's hasRed and
 * hasForever switches with the level band picked by getTrueData: hasRed takes entry 0 of that band
 * and hasForever takes entry 1. Those two queries return shared lists that are cleared on the next
 * call, so a caller must copy a result it wants to keep.
 */
using System.Collections.Generic;
using AssemblyCSharp;
public class FactionBattleConfig
{
    private static FactionBattleConfig _instance;

    public static FactionBattleConfig getInstance()
    {
        if (_instance == null)
        {
            _instance = new FactionBattleConfig();
        }
        return _instance;
    }

    Dictionary<string, object> _dictConfig;
    List<object> _lsStreakTimes;
    List<object> _lsLevelInfo;
    Dictionary<string, object> _dictStreakTimesItem;

    void initConfig()
    {
        // The config is read only once. A missing "winTimes" or "levelInfo" key throws, and a
        // value of another type leaves the field null.
        if (_dictConfig == null)
        {
            _dictConfig = GameCopyManager.getInstance().getConfig("factionBattle");
            _lsStreakTimes = _dictConfig["winTimes"] as List<object>;
            _lsLevelInfo = _dictConfig["levelInfo"] as List<object>;
        }
    }

    public List<object> getConfigDataByKey(string key)
    {
        initConfig();
        return _dictConfig[key] as List<object>;
    }

    public int getStreakTimesByIndex(int index)
    {
        initConfig();
        return int.Parse((_lsStreakTimes[index] as Dictionary<string, object>)["times"].ToString());
    }

    /// <summary>
    /// True only when the tier's hasRed and hasForever are both 1.
    /// </summary>
    public bool isHasBothByIndex(int index)
    {
        initConfig();
        _dictStreakTimesItem = _lsStreakTimes[index] as Dictionary<string, object>;
        return (int.Parse(_dictStreakTimesItem["hasRed"].ToString()) == 1 && int.Parse(_dictStreakTimesItem["hasForever"].ToString()) == 1);
    }

    /// <summary>
    /// Returns the buff of the tier whose times equals the count exactly, or the localized fallback
    /// text when no tier matches.
    /// </summary>
    public string getStreakBuff(int times)
    {
        initConfig();
        for (int i = 0; i < _lsStreakTimes.Count; i++)
        {
            _dictStreakTimesItem = _lsStreakTimes[i] as Dictionary<string, object>;
            if (int.Parse(_dictStreakTimesItem["times"].ToString()) == times)
            {
                return _dictStreakTimesItem["buff"].ToString();
            }
        }
        return LanUtil.getValue(110103);
    }

    /// <summary>
    /// Returns the index of the last tier whose times is at most the given count, or 0 if none is.
    /// With tiers 3, 5 and 10 and a count of 7, it returns 1.
    /// </summary>
    public int getStreakScollIndex(int times)
    {
        initConfig();
        int index = 0;
        for (int i = 0; i < _lsStreakTimes.Count; i++)
        {
            if (int.Parse((_lsStreakTimes[i] as Dictionary<string, object>)["times"].ToString()) <= times)
            {
                index = i;
            }
        }
        return index;
    }

    public int getStreakItemMaxCount()
    {
        initConfig();
        return _lsStreakTimes.Count;
    }

    public List<object> getStreakItems()
    {
        initConfig();
        return _lsStreakTimes;
    }

    List<string> lsItemID = new List<string>();

    public List<string> getStreakItemIDsByIndex(int index, int worldLevel)
    {
        initConfig();
        lsItemID.Clear();
        _dictStreakTimesItem = _lsStreakTimes[index] as Dictionary<string, object>;

        List<object> lsRreward = getTrueData(worldLevel, "items");
        if (int.Parse(_dictStreakTimesItem["hasRed"].ToString()) == 1)
        {
            lsItemID.Add(lsRreward[0].ToString());
        }
        if (int.Parse(_dictStreakTimesItem["hasForever"].ToString()) == 1)
        {
            lsItemID.Add(lsRreward[1].ToString());
        }
        return lsItemID;
    }

    /// <summary>
    /// Picks the first band, in list order, whose level threshold is at least the requested level.
    /// With thresholds 50, 100 and 200, a level of 120 picks index 2. A level above every
    /// threshold, or of 0 or less, falls back to index 0.
    /// </summary>
    public List<object> getTrueData(int level, string key)
    {
        initConfig();
        int truePlace = 0;
        int currLevel = 0;
        int tmpLevel = 0;
        Dictionary<string, object> dict;
        for (int i = 0; i < _lsLevelInfo.Count; i++)
        {
            dict = _lsLevelInfo[i] as Dictionary<string, object>;
            tmpLevel = int.Parse(dict["level"].ToString());
            // Once a match sets currLevel to a value at least as large as level, this test fails
            // for every later entry, so the first qualifying band wins.
            if (currLevel < level && level <= tmpLevel)
            {
                currLevel = tmpLevel;
                truePlace = i;
            }
        }
        return (_lsLevelInfo[truePlace] as Dictionary<string, object>)[key] as List<object>;
    }

    List<int> lsItemFlag = new List<int>();

    public List<int> getWinItemFlagsByIndex(int index, int worldLevel)
    {
        initConfig();
        lsItemFlag.Clear();
        _dictStreakTimesItem = _lsStreakTimes[index] as Dictionary<string, object>;

        List<object> lsFlag = getTrueData(worldLevel, "flag");
        if (int.Parse(_dictStreakTimesItem["hasRed"].ToString()) == 1)
        {
            lsItemFlag.Add(int.Parse(lsFlag[0].ToString()));
        }
        if (int.Parse(_dictStreakTimesItem["hasForever"].ToString()) == 1)
        {
            lsItemFlag.Add(int.Parse(lsFlag[1].ToString()));
        }
        return lsItemFlag;
    }

    public int getWinItemsCount()
    {
        initConfig();
        return _lsStreakTimes.Count;
    }

    /// <summary>
    /// True when the current scene id, integer-divided by 1000, matches an entry in "cantEnter".
    /// For example, scene 12003 is compared as 12. A missing or non-list "cantEnter" means no map
    /// is forbidden.
    /// </summary>
    public bool isForbiddenMap()
    {
        initConfig();
        List<object> list = null;
        if (_dictConfig.ContainsKey("cantEnter"))
        {
            list = _dictConfig["cantEnter"] as List<object>;
        }

        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (int.Parse(list[i].ToString()) == MapConfig.currSceneId / 1000)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
