/*
 * Plain data holders for mount state, per-level stats and per-grade config; RideManager fills
 * RideLevelVO and RideGradeVO from the ride config.
 */
using msg;
using System.Collections.Generic;

// 骑乘数据 vo
public class RideVO
{
    public double totalExp;
    public double exp;
    public bool isShow;
    public int showGrade;
    public int level;
    // 1-12 升阶
    public int showLevel;
    public int itemid;
    public int grade;
    public string levelUpItem;
    public List<RideStone> rideStoneList;
}

// 骑乘等级 vo
public class RideLevelVO
{
    public int level = 1;
    public int hp = 0;
    public int attack = 0;
    public int defense = 0;
    public int moveSpeed = 0;
}

// 骑乘阶数 vo
public class RideGradeVO
{
    public int grade;
    public string name;
    public string gradeName;
    public string resName;
    public int attack;
    public int defense;
    public int hp;
    public int moveSpeed;
    public List<int> hpList;
    public List<int> moveSpeedList;
    public int needLevel;
    public int type;
    public string unlockItem;
    public int unlockItemCount;


    /// <summary>
    /// The grade number is also the id used to match fashions and to compute red-point indices.
    /// </summary>
    public int id
    {
        get { return grade; }
    }

    /// <summary>
    /// Reads moveSpeedList, which GetGradeVO creates only for type-1 grades.
    /// </summary>
    public int maxLevel
    {
        get {
            return moveSpeedList.Count;
        }
    }
}
