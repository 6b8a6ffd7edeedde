/*
 * Keeps daily activity counters and a lazily parsed legend attribute table behind one lazily
 * created instance. The constructor reads the "dailyTask" config once. Setdata then builds a
 * GetWayData for each recognised task in a DailyInfo message and stores it under a small int key
 * from returnIntKet. UpdateDaily later refreshes the counts of entries already in m_getWayDic by
 * matching their string key. GetlegendAttrList parses the "EquipWash" legendAttr list on its first
 * successful call and returns the same dictionary after that.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class TipsData
{
    private object config;
    public XuwuResTips XuwuResCount;
    public SupGetResTips SupCount;
    private static TipsData instance;

    /// <summary>
    /// 获取活动入口计数
    /// </summary>
    public Dictionary<int, GetWayData> m_getWayDic = new Dictionary<int, GetWayData>();
    /// <summary>
    /// 获取今日活动次数是否加载完毕
    /// </summary>
    public bool UpdateOver = false;
    private Dictionary<string, string[]> legendAttrData;

    private TipsData()
    {
        // Held for Setdata, which looks up each task's "daily.<key>" node in it.
        config = ConfigManager.getInstance().getMiniJson("dailyTask");
    }

    /// <summary>
    /// 单例
    /// </summary>
    public static TipsData getInstance()
    {
        if (instance == null)
        {
            instance = new TipsData();
        }
        return instance;
    }

    /// <summary>
    /// 获取任务计数
    /// </summary>
    /// <param name="body"></param>
    public void Setdata(object body)
    {
        // body must be a DailyInfo; any other type casts to null and the Count access below
        // throws.
        DailyInfo dailyInfo = body as DailyInfo;
        GetWayData data = null;
        for (int i = 0; i < dailyInfo.dailyTask.Count; i++)
        {
            // Unmapped task keys return 0 and are skipped, so only the six keys listed in
            // returnIntKet ever reach the dictionary.
            int key = returnIntKet(dailyInfo.dailyTask[i].key);
            if (key == 0)
            {
                continue;
            }

            data = new GetWayData();
            object taskConfig = JsonUtil.getMiniObject(config, "daily." + dailyInfo.dailyTask[i].key);
            data.m_allCount = JsonUtil.getInt(taskConfig, "number");
            // Uses left are the configured daily number minus times used. For example, number 5
            // and useTimes 2 give m_plusCount 3; a useTimes above number leaves it negative.
            data.m_plusCount = data.m_allCount - dailyInfo.dailyTask[i].useTimes;
            data.key = dailyInfo.dailyTask[i].key;
            // A later Setdata replaces the entry for the same int key with a new object, so
            // references held to the old GetWayData stop updating.
            if (!m_getWayDic.ContainsKey(key))
            {
                m_getWayDic.Add(key, data);
            }
            else
            {
                m_getWayDic[key] = data;
            }
        }
    }

    /// <summary>
    /// 更新任务计数
    /// </summary>
    /// <param name="dailyCount"></param>
    public void UpdateDaily(List<TaskGetResTips> dailyCount)
    {
        // Only entries already created by Setdata are updated; TaskGetResTips items whose key is
        // not in the dictionary are ignored. The loop changes fields of the GetWayData objects,
        // not the dictionary itself, so changing them while enumerating is allowed.
        System.Collections.IDictionaryEnumerator enumerator = m_getWayDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            GetWayData data = enumerator.Value as GetWayData;
            for (int i = 0; i < dailyCount.Count; i++)
            {
                if (dailyCount[i].key == data.key)
                {
                    // Here the total comes from the message instead of from config, and the break
                    // means the first matching item wins.
                    data.m_allCount = dailyCount[i].totalCount;
                    data.m_plusCount = dailyCount[i].totalCount - dailyCount[i].useTimes;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Maps a task's string key to the int used as the m_getWayDic key; 0 means the task is not
    /// tracked.
    /// </summary>
    private int returnIntKet(string key)
    {
        switch (key)
        {
            case "task1":
                return 9;
            case "task12":
                return 10;
            case "task7":
                return 11;
            case "task8":
                return 13;
            case "task6":
                return 12;
            case "task3":
                return 14;
            default:
                return 0;
        }
    }

    public Dictionary<string, string[]> GetlegendAttrList()
    {
        // The result is cached after the first call that finds the config list. While legendAttr
        // is missing, the method returns null and tries again on the next call.
        if (legendAttrData == null)
        {
            List<object> legendAttr = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("EquipWash"), "legendAttr") as List<object>;
            if (legendAttr != null)
            {
                legendAttrData = new Dictionary<string, string[]>();
                for (int i = 0; i < legendAttr.Count; i++)
                {
                    // Each entry's Attr list must hold at least three items: element 0 becomes the
                    // key and elements 1 and 2 the value pair. A repeated key makes Dictionary.Add
                    // throw, which leaves the cache partly filled.
                    List<object> attr = JsonUtil.getMiniObject(legendAttr[i], "Attr") as List<object>;
                    string key = attr[0].ToString();
                    string[] attrValues = new string[2];
                    attrValues[0] = attr[1].ToString();
                    attrValues[1] = attr[2].ToString();
                    legendAttrData.Add(key, attrValues);
                }
            }
        }
        return legendAttrData;
    }

    /// <summary>
    /// 获取完成次数结构
    /// </summary>
    public class GetWayData
    {
        /// <summary>
        /// 接口key
        /// </summary>
        public string key;
        /// <summary>
        /// Uses left today, computed as total minus used.
        /// </summary>
        public int m_plusCount;
        public int m_allCount;
    }

}
