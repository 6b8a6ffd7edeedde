/*
 * Builds and caches the talent tree for the player's career from the player skill config. The tree
 * holds talent classes, each class holds attribute groups, and each group holds skill view
 * objects. getInnateUIConfig walks the innateSkill → ZhiYe<career> map and creates each skill
 * through getInnateSkillVoBy_Id. It then fills the skill's current and next values from
 * SkillConfig level data with SetInnateSkillValue and also appends it to the flat totleInnateSkill
 * list. The cached tree is returned until ClearData drops it; the next call then rebuilds both the
 * tree and the flat list.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public class InnateConfig
{

    private static InnateConfig instance;
    /// <summary>
    /// Cached result of getInnateUIConfig; null means the next call rebuilds the tree from config.
    /// </summary>
    private List<InnateClass> innateSkillList;

    public static InnateConfig getInstance()
    {
        if (instance == null)
        {
            instance = new InnateConfig();
        }
        return instance;
    }


    /// <summary>
    /// Flat list of the same skill objects placed in the tree, in build order; it is cleared and
    /// refilled only when the tree is rebuilt.
    /// </summary>
    public List<InnateSkillVo> totleInnateSkill = new List<InnateSkillVo>();

    private InnateConfig() { }


    /// <summary>
    /// Looks up the level table for the skill id and sets currentValue from the current level's
    /// entry, or from level "1" when currentLv is 0. nextValue is set only while currentLv is below
    /// maxLv; at max level it keeps its previous value. Example: currentLv 0, maxLv 3 reads
    /// currentValue from "1" and nextValue from (0+1) = "1" as well.
    /// </summary>
    public void SetInnateSkillValue(InnateSkillVo vo)
    {
        // The id is parsed as an integer, so a non-numeric id throws FormatException here.
        var levelConfig = SkillConfig.getLevelConfig(int.Parse(vo.id));
        if (vo.currentLv > 0)
        {
            vo.currentValue = float.Parse(levelConfig[vo.currentLv.ToString()].ToString());
        }
        else
        {
            vo.currentValue = float.Parse(levelConfig["1"].ToString());
        }

        if (vo.currentLv < vo.maxLv)
        {
            vo.nextValue = float.Parse(levelConfig[(vo.currentLv + 1).ToString()].ToString());
        }

    }


    /// <summary>
    /// Only drops the cached tree; totleInnateSkill keeps its items until the next
    /// getInnateUIConfig call clears it.
    /// </summary>
    public void ClearData()
    {
        innateSkillList = null;
    }



    //得到天赋组数据
    /*
     * 数据格式如下
     *   "innateSkill":{  
            "ZhiYe1":{
                "1":{    			//天赋树类型，天赋树一共12棵
                    "1":["11011","11031","11051"],    //第一类为修炼，第二类为真气 ,每一行指第几组属性相关的天赋 ，具体看Excel文件
                    "2":["11111",
                         "11131",
                         "11151"],
                    "3":["11211",
                         "11231",
                         "11251"],
                    "4":["11311",
                         "11331",
                         "11351"]
                },
                "2":{
                    "1":["12011",
                         "12031",
                         "12051"],
                    "2":["12111",
                         "12131",
                         "12151"],
                    "3":["12211",
                         "12231",
                         "12251"],
                    "4":["12311",
                         "12331",
                         "12351"]
                },
                "3":{
                    "1":["13011",
                         "13031",
                         "13051"],
                    "2":["13111",
                         "13131",
                         "13151"],
                    "3":["13211",
                         "13231",
                         "13251"],
                    "4":["13311",
                         "13331",
                         "13351"]
                }
            },*/
    public List<InnateClass> getInnateUIConfig()
    {
        // Later calls return the same list instance without rereading config until ClearData sets
        // it back to null.
        if (innateSkillList != null)
        {
            return innateSkillList;
        }
        // Cleared before rebuilding so that a second build does not add the same skills to the
        // flat list again.
        totleInnateSkill.Clear();

        innateSkillList = new List<InnateClass>();
        var config = SkillConfig.getPlayerConfig();
        // Selects the branch for the current career, e.g. career 1 reads innateSkill.ZhiYe1,
        // giving a dictionary keyed by tree type.
        var innateConfig = JsonUtil.getMiniObject(JsonUtil.getMiniObject(config, "innateSkill"), "ZhiYe"+PlayerData.getInstance().data.career) as Dictionary<string, object>;
        foreach (KeyValuePair<string, object> kvp in innateConfig)
        {
            InnateClass ic = new InnateClass();
            // Only the first character of the key becomes the InnateType, so key "1" maps to type
            // 1.
            ic.innateType = (InnateType)int.Parse(kvp.Key[0].ToString());

            var innatePart = kvp.Value as Dictionary<string, object>;
            ic.InnatePart = new List<InnatePart>();
            foreach (KeyValuePair<string, object> kvpPart in innatePart)
            {
                var part = new InnatePart();
                // The same first-character rule turns the group key into the attribute group.
                part.InateAtr = (InnateAtr)int.Parse(kvpPart.Key[0].ToString());
                part.skillList = new List<InnateSkillVo>();

                // Ids are resolved in list order, so skill order inside a group, and in
                // totleInnateSkill, follows the config.
                var skillIdList = kvpPart.Value as List<object>;
                for (int i = 0; i < skillIdList.Count; i++)
                {
                    // Each id gives a fresh object built from that id's own config entry. That
                    // entry does not hold the tree type or the group, so both are stamped on
                    // afterwards from where the id was found.
                    var vo = getInstance().getInnateSkillVoBy_Id(skillIdList[i].ToString());
                    vo.innateType = ic.innateType;
                    vo.inateAtr = part.InateAtr;
                    // currentLv is still the default 0 on the fresh object, so the values filled
                    // here are the level "1" entries.
                    SetInnateSkillValue(vo);
                    part.skillList.Add(vo);

                    totleInnateSkill.Add(vo);
                }
                ic.InnatePart.Add(part);
            }
            innateSkillList.Add(ic);
        }

        return innateSkillList;
    }


    /// <summary>
    /// 获得这种天赋的基本信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public InnateSkillVo getInnateSkillVoBy_Id(String id)
    {
        // Returns null for an empty id or for an id missing from the player config; otherwise each
        // field below is read from that id's entry.
        if (string.IsNullOrEmpty(id))
        {
            return null;
        }
        InnateSkillVo vo = new InnateSkillVo();
        var config = SkillConfig.getPlayerConfig();
        var skillConfig = JsonUtil.getMiniObject(config, id);
        if (skillConfig == null)
        {
            return null;
        }


        vo.id = id;
        vo.name = JsonUtil.getString(skillConfig, "name");
        vo.maxLv = JsonUtil.getInt(skillConfig, "maxLv");
        vo.des = JsonUtil.getString(skillConfig, "levelUpDesc");
        vo.iconId = JsonUtil.getString(skillConfig, "icon");
        vo.url = UrlManager.ModuleAtlasPath("skillInnate", vo.iconId);
        vo.maxValue = JsonUtil.getFloat(skillConfig, "MaxValue");


        // preSkill is a two-element list: element 0 is the prerequisite skill id and element 1 is
        // the level it must reach. Without it, preSkillID stays "" and PreInnateNeedLv stays 0.
        var preSkill = JsonUtil.getMiniObject(skillConfig, "preSkill") as List<object>;
        if (preSkill != null)
        {
            vo.PreInnateNeedLv = int.Parse(preSkill[1].ToString());
            vo.preSkillID = preSkill[0].ToString();
        }


        //"activate", 1, 9  就是说该天赋的激活条件需要第一组属性点 不能少于9
        var activitePoint = JsonUtil.getMiniObject(skillConfig, "activate") as List<object>;

        // The "activate" list is read by index without a null check, so each entry built here
        // needs one: element 0 picks the attribute group and element 1 gives the points that group
        // needs.
        vo.needInnatePoint = new GroupTotlePoint();
        vo.needInnatePoint.InateAtr = (InnateAtr)int.Parse(activitePoint[0].ToString());
        vo.needInnatePoint.totlePoint = int.Parse(activitePoint[1].ToString());


        vo.needPoint = JsonUtil.getInt(skillConfig, "point");

        // Pos holds [row, column], both counted from 1; each row step adds 140 to X and each
        // column step adds -130 to Y. For example, Pos [2, 3] gives PosX 140 and PosY -260.
        var pointObj = JsonUtil.getMiniObject(skillConfig, "Pos") as List<object>;
        vo.rowId = int.Parse(pointObj[0].ToString());
        vo.colId = int.Parse(pointObj[1].ToString());
        vo.PosX = (vo.rowId-1)*140;
        vo.PosY = (vo.colId-1)*-130;

        return vo;
    }

}


/// <summary>
/// One attribute group inside a talent tree: its attribute, its skills in config order, a point
/// total and a red-point flag.
/// </summary>
public class InnatePart
{
    public InnateAtr InateAtr;
    public List<InnateSkillVo> skillList;
    public int totlePoint;
    public bool isRedPoint=false;
}

/// <summary>
/// One talent tree: its type, taken from the config key, and its attribute groups.
/// </summary>
public class InnateClass
{
    public InnateType innateType;
    public List<InnatePart> InnatePart;
}


/// <summary>
/// View data for one talent skill, filled mostly by getInnateSkillVoBy_Id; currentLv, isActive,
/// activitePoint and the preSkill/nextSkill links stay at their defaults after building.
/// </summary>
public class InnateSkillVo
{
    public string id;
    public string name;

    public bool isRedPoint = false;

    public int maxLv;
    /// <summary>
    /// SetInnateSkillValue uses this as the level table key, and treats 0 as level 1 for the
    /// current value.
    /// </summary>
    public int currentLv;
    public string des;
    public string iconId;
    public float maxValue; 
    public float currentValue;
    public float nextValue;
    public string url;

    public InnateSkillVo preSkill;
    public InnateSkillVo nextSkill;

    public int PreInnateNeedLv;



    public int needPoint;
    public GroupTotlePoint needInnatePoint;
    public int activitePoint;


    /// <summary>
    /// Defaults to "" so that a skill with no prerequisite has an empty id rather than null.
    /// </summary>
    public string preSkillID="";

    public InnateAtr inateAtr;
    public InnateType innateType;

    //界面坐标
    public int PosX;
    public int PosY;

    public int rowId;
    public int colId;

    public bool isActive;
}
