/*
 * Queues and shows horn broadcast texts read from the "HornBroadcast" config. The constructor
 * loads the level and task tables once. SetTaskPlay and SetLevelPlay push matching entries onto a
 * pending queue. CheckPlayer runs on the timer that OverTime registers: it shows the lowest-keyed
 * queued text, or, when nothing is queued, a random line from the player's current level entry.
 * Only the queue changes after construction, and Clear empties only the queue.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

class BroadcastManager
{
    public BroadcastManager()
    {
        m_levelInfo = new List<BroadcastD>();
        m_taskInfo = new List<BroadcastD>();
        m_playInfo = new List<BroadcastD>();
        // The config object is kept in a field because SetLevelInfo and SetTaskInfo read their
        // sub-tables from it, so it must be assigned before those two calls.
        config = ConfigManager.getInstance().getMiniJson("HornBroadcast");
        // Only a value of exactly 1 turns broadcasting on; any other value leaves m_isOpen false.
        m_isOpen = (JsonUtil.getInt(config, "isOpen") == 1);
        m_checkTime = JsonUtil.getInt(config, "playCheck");
        SetLevelInfo();
        SetTaskInfo();
    }

    public static BroadcastManager instance;
    System.Random ran = new System.Random();
    /// <summary>
    /// Holds the last random index CheckPlayer picked for a level line.
    /// </summary>
    int currentIndex = 0;
    private object config;

    public bool m_isOpen;
    public int m_checkTime;
    List<BroadcastD> m_levelInfo;
    List<BroadcastD> m_taskInfo;
    /// <summary>
    /// Pending entries waiting to be shown; it holds at most one entry per m_shorId because both
    /// Set...Play methods check for an existing key before adding.
    /// </summary>
    private List<BroadcastD> m_playInfo;
    
    /// <summary>
    /// Clear List
    /// </summary>
    public void Clear()
    {
        m_playInfo.Clear();
    }

    public class BroadcastD
    {
        /// <summary>
        /// Parsed from the config key; a key that is not an integer leaves it 0.
        /// </summary>
        public int m_shorId;
        public int m_level;
        public string m_taskId;
        public List<string> m_playStr;
    }

    /// <summary>
    /// 设置等级广播信息
    /// </summary>
    void SetLevelInfo()
    {
        m_levelInfo.Clear();

        Dictionary<string, object> dic = JsonUtil.getMiniObject(config, "levelInfo") as Dictionary<string, object>;
        if (dic != null)
        {
            System.Collections.IDictionaryEnumerator em = dic.GetEnumerator();
            while (em.MoveNext())
            {
                BroadcastD boradStruct = new BroadcastD();
                int.TryParse(em.Key.ToString(), out boradStruct.m_shorId);
                boradStruct.m_level = JsonUtil.getInt(em.Value, "levelMIn");
                // If levelDes is absent or not a list, m_playStr stays null, yet the entry is
                // still added; CheckPlayer needs a non-empty list for any entry it shows.
                List<object> obj = JsonUtil.getMiniObject(em.Value, "levelDes") as List<object>;
                if (obj != null)
                {
                    boradStruct.m_playStr = new List<string>();
                    for (int i = 0; i < obj.Count; i++)
                    {
                        boradStruct.m_playStr.Add(obj[i].ToString());
                    }
                }
                m_levelInfo.Add(boradStruct);
            }
        }
    }

    /// <summary>
    /// 设置任务广播信息
    /// </summary>
    void SetTaskInfo()
    {
        m_taskInfo.Clear();

        Dictionary<string, object> dic = JsonUtil.getMiniObject(config, "taskInfo") as Dictionary<string, object>;
        if (dic != null)
        {
            System.Collections.IDictionaryEnumerator em = dic.GetEnumerator();
            while (em.MoveNext())
            {
                BroadcastD boradStruct = new BroadcastD();
                int.TryParse(em.Key.ToString(), out boradStruct.m_shorId);
                boradStruct.m_taskId = JsonUtil.getString(em.Value, "taskId");
                boradStruct.m_playStr = new List<string>();
                // Task entries always carry exactly one string, the taskDes text.
                boradStruct.m_playStr.Add(JsonUtil.getString(em.Value, "taskDes"));
                m_taskInfo.Add(boradStruct);
            }
        }
    }

    //定时检测
    public void CheckPlayer()
    {
        System.Random ran = new System.Random();
        if (m_playInfo.Count > 0)
        {
            // Sorting by m_shorId ascending means the smallest key is shown and removed first; for
            // example, keys 7 and 3 queued in that order show 3 first.
            m_playInfo.Sort((a, b) => a.m_shorId - b.m_shorId);
            FloatTextControl.Show(m_playInfo[0].m_playStr[0], 5);
            m_playInfo.Remove(m_playInfo[0]);
        }
        else
        {
            BroadcastD boradStruct = ReturnLevel();
            if (boradStruct != null)
            {
                // The upper bound of Next is exclusive, so any index from 0 to Count-1 may be
                // picked.
                currentIndex = ran.Next(0, boradStruct.m_playStr.Count);
                FloatTextControl.Show(boradStruct.m_playStr[currentIndex], 5);
            }
        }
    }

    //从新开始定时
    public void OverTime()
    {
        // Any earlier CheckPlayer registration is removed before a new one is added with
        // m_checkTime, and OverTime passes itself as the last argument.
        FrameTimerManager.getInstance().remove(CheckPlayer);
        FrameTimerManager.getInstance().add(m_checkTime, 1, CheckPlayer, OverTime);
    }

    //任务播音
    public void SetTaskPlay(string taskId)
    {
        BroadcastD boradStruct = m_taskInfo.Find(f => f.m_taskId == taskId);
        if (boradStruct != null)
        {
            // Entries are matched by m_shorId alone, so a task entry whose key equals that of a
            // queued level entry is not added.
            BroadcastD Info = m_playInfo.Find(f => f.m_shorId == boradStruct.m_shorId);
            if (Info == null)
            {
                m_playInfo.Add(boradStruct);
            }
        }
    }

    //等级播音
    public void SetLevelPlay()
    {
        BroadcastD boradStruct =  ReturnLevel();
       if(boradStruct != null)
       {
           BroadcastD Info = m_playInfo.Find(f => f.m_shorId == boradStruct.m_shorId);
           if (Info == null)
           {
               m_playInfo.Add(boradStruct);
           }
       }
    }

    //读取等级配置表
    private BroadcastD ReturnLevel()
    {
        int Level = PlayerData.getInstance().data.level;
        BroadcastD boradStruct = null;
        // Every entry is checked and the last one whose m_level the player meets wins, in config
        // enumeration order; with entries at 1, 10 and 20 and level 15, the 10 entry is returned,
        // and a level below every m_level returns null.
        for (int i = 0; i < m_levelInfo.Count; i++)
        {
            if (Level >= m_levelInfo[i].m_level)
            {
                boradStruct = m_levelInfo[i];
            }
        }
        return boradStruct;
    }

    //单例
    public static BroadcastManager GetInstance()
    {
        // The instance is created lazily on the first call, which also loads the config.
        if (instance == null)
            instance = new BroadcastManager();
        return instance;
    }
}
