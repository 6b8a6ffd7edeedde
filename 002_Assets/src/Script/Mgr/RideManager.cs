/*
 * Holds the client-side mount state as a lazily created singleton and answers lookups against the
 * "ride" config; effect points come from a separate "rideconfig" config loaded on first use.
 * RideProxy writes the server fields (grade, level, exp, stones, fashions) and then calls
 * UpdateRedPoint, which turns that state and pack counts into red-point states. GetGradeVO parses
 * a grade entry anew on each call, while GetRideGradeList builds the full list once and caches it.
 * dispose resets the grade, the init flag, and the stone and fashion lists.
 */
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 骑乘管理类
/// </summary>
public class RideManager
{
    public double totalExp;
    public double exp;
    public bool isShow;
    public int showGrade;
    public bool showFashion;
    /// <summary>
    /// Combined level across grades, set by RideProxy as (grade - 1) * 12 + showLevel; grade 3,
    /// level 5 gives 29.
    /// </summary>
    public int level;
    public int showLevel;
    public int itemid;
    /// <summary>
    /// -1 means no ride data has been parsed yet; RideProxy.ParseRide opens the grade-up window
    /// only when the stored grade is not -1 and differs from the incoming one.
    /// </summary>
    public int grade = -1;
    public string levelUpItem;
    /// <summary>
    /// Set once a full RideInfo has been parsed; RideStoneWindow checks it to choose between
    /// drawing cached data and requesting it.
    /// </summary>
    public bool isInited = false;

    public List<msg.RideStone> rideStoneList;
    public List<RideFashionVO> fashionList;
    public List<RideGradeVO> rideGradeList;

    private static RideManager instance;
    /// <summary>
    /// The "ride" config, loaded once in the constructor and used by the grade, level, mount-point
    /// and stone lookups.
    /// </summary>
    private Dictionary<string, object> config;
    private Dictionary<string, object> newconfig;

    public RideManager()
    {
        config = (ConfigManager.getInstance().getMiniJson("ride") as Dictionary<string, object>);
        levelUpItem = JsonUtil.getString(config, "levelUpItem");
        fashionList = new List<RideFashionVO>();
        rideStoneList = new List<msg.RideStone>();
        rideGradeList = new List<RideGradeVO>();
    }

    /// <summary>
    /// Lazy singleton without locking; the first caller triggers the config load in the
    /// constructor.
    /// </summary>
    public static RideManager GetInstance()
    {
        if (instance == null)
        {
            instance = new RideManager();
        }
        return instance;
    }

    public Dictionary<string, object> GetConfig()
    {
        return config;
    }

    /// <summary>
    /// Recomputes red points in three passes. First, stones that cannot be used have their index
    /// banned. Second, owned fashions below max level light up when the level-up item is in the
    /// pack. Third, unowned type-1 grades light up when the pack holds enough of their unlock item.
    /// </summary>
    public void UpdateRedPoint()
    {
        for (int i = 0; i < rideStoneList.Count; i++)
        {
            msg.RideStone stone = rideStoneList[i];
            int needLevel = JsonUtil.getInt(PackConfig.getItemByID(stone.itemId.ToString()), "unlocklevel");
            int max = JsonUtil.getInt(PackConfig.getItemByID(stone.itemId.ToString()), "max");
            // A stone is banned when the combined level is below its unlocklevel or its used count
            // has reached max; the ban index is 40 plus its position in rideStoneList.
            if (GetInstance().level < needLevel || max <= stone.count)
            {
                RedPointManager.GetInstance().AddBanCheck(40 + i);
            }
        }

        RideFashionVO fashionVO;
        PackInfoVO packInfoVO = PackListUtil.getInstance().getDragInfoVO(levelUpItem, true);
        // A missing pack entry counts as zero of the level-up item.
        int counts = packInfoVO != null ? (int)packInfoVO.counts : 0;

        for (int i = 0; i < fashionList.Count; i++)
        {
            fashionVO = fashionList[i];
            RideGradeVO gradeVO = GetInstance().GetGradeVO(fashionVO.id);

            // Index is 260 plus the last two digits of the grade id minus one, e.g. grade 205
            // gives 260 + (5 - 1) = 264.
            int index = 260 + (gradeVO.id % 100 - 1);
            // maxLevel is the number of per-level moveSpeed values configured for the grade.
            if (fashionVO.level < gradeVO.maxLevel)
            {
                RedPointManager.GetInstance().SetState(index, counts >= 1 ? true : false);
            }
            else
                RedPointManager.GetInstance().SetState(index, false);
        }

        // 未激活
        List<RideGradeVO> list = GetRideGradeList();
        // Only type-1 grades take part here; their points use base 240 with the same id
        // arithmetic.
        list = list.FindAll((RideGradeVO r) => r.type == 1);
        for (int i = 0; i < list.Count; i++)
        {
            RideGradeVO gradeVO = list[i];
            int index = 240 + (gradeVO.id % 100 - 1);
            if (fashionList.FindIndex(r => r.id == gradeVO.id) >= 0)
            {
                RedPointManager.GetInstance().SetState(index, false);
            }
            else
            {
                packInfoVO = PackListUtil.getInstance().getDragInfoVO(gradeVO.unlockItem, true);
                int count = packInfoVO != null ? (int)packInfoVO.counts : 0;
                bool state = gradeVO.unlockItemCount <= count;
                RedPointManager.GetInstance().SetState(index, state);
            }
        }
    }

    /// <summary>
    /// Builds the list on the first call from every key under "grade" and returns the cached list
    /// afterwards. Keys go through int.Parse, so a non-numeric key throws.
    /// </summary>
    public List<RideGradeVO> GetRideGradeList()
    {
        if (rideGradeList.Count > 0)
            return rideGradeList;
        Dictionary<string, object> gradeObject = JsonUtil.getMiniObject(GetConfig(), "grade") as Dictionary<string, object>;
        foreach (string gradeStr in gradeObject.Keys)
        {
            RideGradeVO gradeVO = GetInstance().GetGradeVO(int.Parse(gradeStr));
            rideGradeList.Add(gradeVO);
        }
        return rideGradeList;
    }

    /// <summary>
    /// Reads "grade.&lt;n&gt;" and returns null when it is absent. Type 0 gets single hp and
    /// moveSpeed values; type 1 gets per-level lists and leaves the single values at zero.
    /// unlockItem is a two-element array of item id and count.
    /// </summary>
    public RideGradeVO GetGradeVO(int grade)
    {
        RideGradeVO vo = new RideGradeVO();

        object obj = JsonUtil.getMiniObject(config, "grade." + grade);
        if (obj == null)
            return null;
        vo.grade = grade;
        vo.name = JsonUtil.getString(obj, "name");
        vo.gradeName = JsonUtil.getString(obj, "gradeName");
        vo.resName = JsonUtil.getString(obj, "resName");
        vo.needLevel = JsonUtil.getInt(obj, "needLevel");
        vo.attack = JsonUtil.getInt(obj, "attack");
        vo.defense = JsonUtil.getInt(obj, "defense");
        vo.type = JsonUtil.getInt(obj, "type");
        vo.unlockItem = JsonUtil.getString(obj, "unlockItem.0");
        vo.unlockItemCount = JsonUtil.getInt(obj, "unlockItem.1");
        if (vo.type == 0)
        {
            vo.hp = JsonUtil.getInt(obj, "hp");
            vo.moveSpeed = JsonUtil.getInt(obj, "moveSpeed");
        }
        else if (vo.type == 1)
        {
            vo.hpList = new List<int>();
            vo.moveSpeedList = new List<int>();
            List<object> hplist = JsonUtil.getMiniObject(obj, "hp") as List<object>;
            for (int i = 0; i < hplist.Count; i++)
            {
                int hp = int.Parse(hplist[i].ToString());
                vo.hpList.Add(hp);
            }
            hplist = JsonUtil.getMiniObject(obj, "moveSpeed") as List<object>;
            for (int i = 0; i < hplist.Count; i++)
            {
                int hp = int.Parse(hplist[i].ToString());
                vo.moveSpeedList.Add(hp);
            }
        }
        return vo;
    }

    public RideLevelVO GetLevelVO(int level)
    {
        RideLevelVO vo = new RideLevelVO();
        object obj = JsonUtil.getMiniObject(config, "level." + level);
        if (obj == null)
            return null;
        vo.level = level;
        vo.attack = JsonUtil.getInt(obj, "attack");
        vo.defense = JsonUtil.getInt(obj, "defense");
        vo.hp = JsonUtil.getInt(obj, "hp");
        vo.moveSpeed = JsonUtil.getInt(obj, "moveSpeed");

        return vo;
    }

    public int GetOwnerWalk(string mountCid)
    {
        int walkid = JsonUtil.getInt(config, mountCid + ".owner_walk");
        return walkid;
    }

    public List<object> GetMountPoint(string mountCid)
    {
        List<object> list = JsonUtil.getMiniObject(config, mountCid + ".mount_point") as List<object>;
        return list;
    }

    public List<object> GetEffectPoint(string rid)
    {
        if (newconfig == null)
        {
            newconfig = (ConfigManager.getInstance().getMiniJson("rideconfig") as Dictionary<string, object>);
        }

        List<object> list = JsonUtil.getMiniObject(newconfig, rid + ".mount_effect_point") as List<object>;
        return list;
    }

    /// <summary>
    /// The entry at resName.mount_effect_point.index is an array read by position: hook, name, UI
    /// name, then the rotation and UI rotation vectors.
    /// </summary>
    public RideEffectPointVO GetEffectPointVO(string resName, int index)
    {
        if (newconfig == null)
        {
            newconfig = (ConfigManager.getInstance().getMiniJson("rideconfig") as Dictionary<string, object>);
        }

        RideEffectPointVO vo = new RideEffectPointVO();

        object obj = JsonUtil.getMiniObject(newconfig, resName + ".mount_effect_point." + index);
        vo.index = index;
        vo.hook = JsonUtil.getString(obj, "0");
        vo.name = JsonUtil.getString(obj, "1");
        vo.uiname = JsonUtil.getString(obj, "2");
        vo.rote = JsonUtil.getVector3(obj, "3");
        vo.uirote = JsonUtil.getVector3(obj, "4");

        return vo;
    }

    internal RideFashionVO GetFashionVO(int id)
    {
        return fashionList.Find(f => f.id == id);
    }

    /// <summary>
    /// rideGradeList is kept because it is built from config, not from server state.
    /// </summary>
    public void dispose()
    {
        grade = -1;
        isInited = false;
        rideStoneList.Clear();
        fashionList.Clear();
    }
}
