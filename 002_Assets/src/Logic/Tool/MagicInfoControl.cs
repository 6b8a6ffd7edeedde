/*
 * Reads difficulty data for one dungeon from the fuben config table under entry 28100, and
 * remembers the last difficulty chosen. GetInfo must run before FubenTeam, because it stores the
 * index that FubenTeam uses to check the player's level and to fill FuBenTeamWindow's static
 * grade, config entry and selectedId. Lookups use paths such as "28100.level.N.0" or
 * "28100.awardUI.N", where N is the difficulty index. The lazily created singleton loads the
 * config once in its constructor; Clean drops the instance, so the next access reloads it.
 */
using System.Collections.Generic;
using System;
using AssemblyCSharp;
using Proto;

//管理玩法 厉震寰 难度等级数据表，
public class MagicInfoControl
{
    static MagicInfoControl instance;

    Dictionary<string, object> config;
    /// <summary>
    /// Stays 0 until GetInfo stores a selection; FubenTeam reads it.
    /// </summary>
    int select;
    int configId = 28100;
    public static MagicInfoControl Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MagicInfoControl();
            }
            return instance;
        }
    }

    public MagicInfoControl()
    {
        GetConfig();
    }

    /// <summary>
    /// 选择编队界面
    /// </summary>
    public bool FubenTeam()
    {
        // The required level is compared in its raw packed form, the same number that ChangeTxtLvl
        // later splits for display.
        if (PlayerData.getInstance().data.lvl >= GetLevel(select))
        {
            FuBenTeamWindow.grade = select;    //申请副本难度

            FuBenTeamWindow.myData = JsonUtil.getMiniObject(config, configId.ToString()) as Dictionary<string, object>;
        
           List<object> tmp = GetFubenGrade();
           
           // The entry at index select in the grade list, converted through its string form to
           // int, becomes selectedId; an index past the end of the list throws
           // ArgumentOutOfRangeException.
           FuBenTeamWindow.selectedId = Convert.ToInt32(tmp[select].ToString());
                 
            return true;
        }
        else
        {
            // When the player is below the required level, alert text 310560 is shown and false
            // keeps the team window closed.
            OperateAlert.getInstance().show(LanUtil.getValue(310560));
            return false;
        }
    }
    /// <summary>
    /// 返回select打包好的TowerVO
    /// </summary>
    public TowerVO GetInfo(int _select)
    {
        select = _select;
        return new TowerVO
        {
            select = this.select,
            power = GetPower(this.select),
            needLevel = ChangeTxtLvl(GetLevel(this.select)),
            awardList = GetAward(this.select)
        };
    }
    void GetConfig()
    {
        config = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string, object>;
    }

    /// <summary>
    /// 地宫副本 难度数组
    /// </summary>
     List<object> GetFubenGrade()
    {
        List<object> list = JsonUtil.getMiniObject(config,string.Format("{0}.grade",configId)) as List<object>;
        return list;
    }


    //战力
    int GetPower(int level)
    {
        return JsonUtil.getInt(config, string.Format("{0}.power.{1}.0", configId, level));
    }

    List<object> GetAward(int level)
    {                       
        return JsonUtil.getMiniObject(config, string.Format("{0}.awardUI.{1}",configId, level)) as List<object>;

    }
    //获取要求等级int类型
    int GetLevel(int level)
    {
        return JsonUtil.getInt(config, string.Format("{0}.level.{1}.0",configId, level));
    }
    //将等级类型转换成string类型
    string ChangeTxtLvl(int lvl)
    {
        // Splits the packed level into thousands and remainder. For example, 2050 gives i=2 and
        // j=50, which uses the two-argument text 310561, while 80 gives i=0 and j=80, which uses
        // the one-argument text 310557.
        int i = lvl /1000;
        int j = lvl % 1000;
        if (i == 0)
            return string.Format(LanUtil.getValue(310557), j);
        else
            return string.Format(LanUtil.getValue(310561), i, j);

    }


    public void Clean()
    {
        instance = null;
    }

}

public class TowerVO
{
    public int select;
    public int power;
    public string needLevel;
    public List<object> awardList;
}
