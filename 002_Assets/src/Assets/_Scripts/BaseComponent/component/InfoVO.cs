/*
 * Keeps one shared store of boss records, split into one list per floor, and fills it from server
 * data and the "boss" config. SetAllInfo loads the full set, adds name, level and color from
 * config to each record, works out its State, and then copies the panel red-point flags into
 * Point. RefreshInfo merges later updates into AllList by BossSort and sends "rRefreshPage" once
 * at the end. SetSpecialList fills a second per-floor store, which GetKillerID searches. Both
 * stores are created on first read with floor_num slots, so every record's floor must lie in
 * 0..floor_num-1.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;
/// <summary>
/// 获取小对象数据
/// </summary>
public class InfoVO
{
    /// <summary>
    /// Backing array for AllList. It is public, so callers can replace it directly, and a null here
    /// is rebuilt the next time AllList is read.
    /// </summary>
    public List<ProtoBossVO>[] m_all_list;
    public List<ProtoBossVO>[] AllList //所有数据
    {
        get
        {
            // Built on first read: with floor_num 6 this makes six empty lists at indexes 0..5.
            // The size is fixed when the array is built, so changing floor_num later does not
            // resize it.
            if (m_all_list == null)
            {
                m_all_list = new List<ProtoBossVO>[floor_num];
                for (int i = 0; i < floor_num; i++)
                {
                    m_all_list[i] = new List<ProtoBossVO>();
                }
            }

            return m_all_list;

        }

        set
        {

            m_all_list = value;

        }

    }

    /// <summary>
    /// Second per-floor store. It is filled only by SetSpecialList and read by GetKillerID.
    /// </summary>
    public List<ProtoBossVO>[] speciallist;
    public List<ProtoBossVO>[] SpecialList //可自动挂机的数据
    {
        get
        {
            if (speciallist == null)
            {
                speciallist = new List<ProtoBossVO>[floor_num];
                for (int i = 0; i < floor_num; i++)
                {
                    speciallist[i] = new List<ProtoBossVO>();
                }
            }
            return speciallist;
        }
        set { speciallist = value; }
    }

    /// <summary>
    /// Sets the size of both per-floor arrays and the bound of the loops in RemoveNull and
    /// GetKillerID. Point is sized to 6 on its own.
    /// </summary>
    public static int floor_num = 6;//boss class nums
    public static int next_time = 90;
    public static bool[] Point = new bool[6];


    /// <summary>
    /// Overwrites slot j on the record's own floor. j must be a valid index in that floor's list,
    /// or the indexer throws.
    /// </summary>
    public void Replace(ProtoBossVO vo, int j)
    {
        AllList[vo.floor][j] = vo;
    }

    public void Add(ProtoBossVO vo)
    {
        AllList[vo.floor].Add(vo);
    }

    /// <summary>
    /// Removes the first entry equal to vo from its floor. ProtoBossVO does not override Equals, so
    /// this only matches the same instance.
    /// </summary>
    public void Remove(ProtoBossVO vo, int j)
    {

        AllList[vo.floor].Remove(vo);

    }

    public void RemoveNull()
    {
        for (int i = 0; i < floor_num; i++)
        {
            for (int j = 0; j < AllList[i].Count; j++)
            {
                ProtoBossVO vo = AllList[i][j];
                if (vo == null)
                {
                    AllList[i].Remove(vo);
                    // Steps back after a removal so the element that shifted into slot j is
                    // checked next. Example: [a,null,null,b] loses the null at 1, j goes back to 0
                    // and then up to 1, finds the second null and removes it, leaving [a,b].
                    j--;
                }
            }
        }

    }

    public static int now_floor = 0;
    public static InfoVO instance;
    public int NowID = 0;
    public int time_tick = 0;
    /// <summary>
    /// Singleton created on first read. There is no locking, so creation happens on whichever
    /// thread first reads it.
    /// </summary>
    public static InfoVO Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new InfoVO();
            }
            return instance;

        }
    }


    /// <summary>
    /// 刷新同一只小怪
    /// </summary>
    /// <param name="data"></param>
    public void RefreshInfo(List<ProtoBossVO> data)
    {
        // Each incoming record is matched against its floor by BossSort. A match is replaced, or
        // removed when is_deleter is set, and a record with no match is appended. These records
        // get no config name, level or color here, unlike in SetAllInfo.
        for (int i = 0; i < data.Count; i++)
        {

            bool update = false;//刷新
            ProtoBossVO vo = data[i];

            switch (vo.floor)
            {
                case 0:
                    ItemOne.is_fresh = true;
                    break;
                case 1:
                    ItemTwo.is_fresh = true;
                    break;
            }

            for (int j = 0; j < AllList[vo.floor].Count; j++)
            {
                if (vo.BossSort == AllList[vo.floor][j].BossSort)
                {
                    if (!vo.is_deleter)
                    {
                        Replace(vo, j);
                    }
                    else
                    {
                        AllList[vo.floor].Remove(AllList[vo.floor][j]);
                    }
                    update = true;
                }
            }
            // Example: floor 2 holds sorts [5,7]. An update with sort 7 and is_deleter false
            // replaces slot 1, while an update with sort 9 finds no match and is appended.
            if (!update)
                Add(vo);
        }

        // Built and sent once, after all records are merged, rather than once per record.
        Hashtable ht = new Hashtable();
        ht.Add("first", false);
        ht.Add("floor", 0);
        AssemblyCSharp.AppFacade.getInstance().SendNotification("rRefreshPage", ht);
    }
    /// <summary>
    /// boss sort  level
    /// </summary>
    /// <param name="data"></param>
    public void SetSpecialList(List<ProtoBossVO> data)
    {
        // Config keys are built from BossSort: sort 127 reads "127.name" and "127.level".
        // Convert.ToInt32 throws on text that is not numeric.
        var bossJson = ConfigManager.getInstance().getMiniJson("boss") as Dictionary<string, object>;
        for (int i = 0; i < data.Count; i++)
        {
            ProtoBossVO info = data[i];
            info.BossName = JsonUtil.getString(bossJson, string.Format("{0}.name", info.BossSort));
            info.BossLevel = Convert.ToInt32(JsonUtil.getString(bossJson, string.Format("{0}.level", info.BossSort)));
            // Appends without checking for duplicates, so a second call with the same data doubles
            // the entries.
            SpecialList[info.floor].Add(info);
        }
    }

    /// <summary>
    /// 设置全部数据
    /// </summary>
    /// <param name="data"></param>
    public void SetAllInfo(List<ProtoBossVO> data)
    {
        // Records the global tick at the moment the full data was loaded.
        time_tick = GlobalVar.cur_tick;
        var bossJson = ConfigManager.getInstance().getMiniJson("boss") as Dictionary<string, object>;
        for (int i = 0; i < data.Count; i++)
        {
            ProtoBossVO info = data[i];
            info.BossName = JsonUtil.getString(bossJson, string.Format("{0}.name", info.BossSort));
            info.BossLevel = Convert.ToInt32(JsonUtil.getString(bossJson, string.Format("{0}.level", info.BossSort)));
            info.color = Convert.ToInt32(JsonUtil.getString(bossJson, string.Format("{0}.color", info.BossSort)));
            // Later checks override earlier ones. Example: BossId 3, color 2, lefttime 0, player
            // lvl 10 and needLevel 20 give State 1, then 0, then 2. A record that matches none of
            // the checks keeps the State it arrived with.
            if (info.BossId > 0)
            {
                info.State = 1;
            }
            if (info.color == 2)
            {
                if (info.lefttime == 0)
                    info.State = 0;
            }
            if (info.color == 2)
            {
                int needlvl = Convert.ToInt32(JsonUtil.getString(bossJson, string.Format("{0}.needLevel", info.BossSort)));
                if (PlayerData.getInstance().data.lvl < needlvl)
                    info.State = 2;
            }


            // A State of 1 sets the red-point flag of that floor's panel. Floor 0 has no case
            // here.
            if (info.State == 1)
            {
                switch (info.floor)
                {
                    case 1:
                        ItemTwo.is_redpoint = false;
                        break;
                    case 2:
                        ItemThree.is_redpoint = false;
                        break;
                    case 3:
                        ItemFour.is_redpoint = true;
                        break;
                    case 4:
                        ItemFive.is_redpoint = false;
                        break;
                    case 5:
                        ItemSix.is_redpoint = false;
                        break;
                }
            }
            // Appends as SetSpecialList does, so loading again without Clear doubles the records.
            AllList[info.floor].Add(info);
        }
        // Copies the six panel flags into Point once all records are processed, ItemOne through
        // ItemSix in indexes 0 to 5.
        Point[0] = ItemOne.is_redpoint;
        Point[1] = ItemTwo.is_redpoint;
        Point[2] = ItemThree.is_redpoint;
        Point[3] = ItemFour.is_redpoint;
        Point[4] = ItemFive.is_redpoint;
        Point[5] = ItemSix.is_redpoint;

    }

    public void SetCanKill()
    {

    }

    /// <summary>
    /// Scans every floor of SpecialList for the first non-null record whose BossId matches and
    /// whose aim_role is set, and returns that role_id. Returns 0 when nothing matches.
    /// </summary>
    public long GetKillerID(long bossID)
    {

        for (int i = 0; i < floor_num; i++)
        {
            for (int j = 0; j < SpecialList[i].Count; j++)
            {
                ProtoBossVO vo = SpecialList[i][j];
                if (vo != null)
                {
                    if (bossID == vo.BossId)
                    {
                        if (vo.aim_role != null)
                        {
                            return vo.aim_role.role_id;
                        }
                    }
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Resets only AllList, which is rebuilt empty on the next read. SpecialList, time_tick and the
    /// static fields keep their values.
    /// </summary>
    public void Clear()
    {
        m_all_list = null;
    }
}
/// <summary>
/// Data for one boss. Part of it comes from protocol data, and InfoVO fills BossName, BossLevel,
/// color and State from config.
/// </summary>
public class ProtoBossVO
{
    public int BossSort; //boss 类型 127
    public ProtoRoleInfo aim_role; //玩家 模型信息 ProtoRoleInfo 3
    public string BossName;//boss名称 2
    public int State;//状态 0未刷新 1刷新 2 为没到等级 （客户端）
    public string Location; //位置 客户端
    public int BossLevel; //小怪等级 2
    public string BossTime; //拜访时间 4
    public string BossNeed; //礼品需求 5
    public string last_role_name;  //最后攻击玩家名称 13
    public List<object> PresentList; //物品结果列表 9
    public int color;//是否橙怪
    public int floor;//第几层
    public bool is_deleter;
    public long now_id;
    public long BossId; //12
    public long last_role_id;////最后一击玩家ID 10
    public int born_time;  //时间
    public int scene_id; //127
    public int lefttime; //专属怪剩余时间
    public int packenough;//包裹是否足够
    public ProtoCoord vec2pos;//boss在场景中的坐标
}

/// <summary>
/// Plain value holder. The constructor copies its five arguments into the matching fields.
/// </summary>
public class TaskBossVO
{
    public string boss_name;
    public int boss_time;
    public Vector2 boss_pos;
    public int scene_id;
    public int boss_level;
    public TaskBossVO(string _boss_name, int _boss_time, Vector2 _boss_pos, int _scene_id, int _lvl)
    {
        boss_name = _boss_name;
        boss_time = _boss_time;
        boss_pos = _boss_pos;
        scene_id = _scene_id;
        boss_level = _lvl;
    }

}
