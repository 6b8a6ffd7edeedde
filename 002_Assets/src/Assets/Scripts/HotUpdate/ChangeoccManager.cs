/*
 * Serves as the single shared store for the occupation-change feature: it keeps the server's
 * ChangeOccInfo, the current stage index, the selected process cell and the skill-attribute point
 * state that the panel and cells read and write. It loads the "changeocc" and "changeoccAttr" JSON
 * configs on first use and caches them. Other methods read fields from these configs, for example
 * to fill skill-attribute cells, get the clean cost and item, or get a stage's task list.
 * Checkstarredpoint turns the red-point flags off and then on again from the config and the
 * player's data. The rest are small helpers that map occupation ids and levels to display values.
 */
using AssemblyCSharp;
using msg;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChangeoccManager
{
    /// <summary>
    /// Created on the first GetInstance call and never replaced, so every caller shares the same
    /// fields.
    /// </summary>
    private static ChangeoccManager instance;
    /// <summary>
    /// Stays null until GetChangeoccconfig or GetChangeocccTaskbyindex loads it; after that the
    /// cached dictionary is reused.
    /// </summary>
    private Dictionary<string, System.Object> Changeoccconfig = null;
    private Dictionary<string, System.Object> skillAttrConfig = null;
    /// <summary>
    /// Latest occupation-change progress; its next, schedule, num, occ, step and state fields drive
    /// the red points, GetnewOcc and the process window and cells, and those must not run while it
    /// is null.
    /// </summary>
    public msg.ChangeOccInfo ChangeOccInfo;
    /// <summary>
    /// Stage index used as the key "new.&lt;nowindex&gt;" when ChangeoccprocessWindow and
    /// ChangeoccprocessCell look up task and item lists.
    /// </summary>
    public int nowindex;
    /// <summary>
    /// The process cell that is highlighted now; ChangeoccprocessCell.onAllClick uses it to keep
    /// only one cell selected.
    /// </summary>
    public ChangeoccprocessCell _ChangeoccprocessCell;
    public int totalattack = 0;
    public int totaldef = 0;
    public int totalhp = 0;
    public ChangeOccCell ChangeOccCell;
    // 职业技能属性属性值
    public ChangeoccSkillAttrVO skillAttrVO;

    private ChangeoccManager()
    {
        // Built here so that skillAttrVO is never null; its point, usePoint and list are shared by
        // ChangeoccSkillAttrPanel and ChangeoccSkillAttrCell.
        skillAttrVO = new ChangeoccSkillAttrVO();
    }

    public static ChangeoccManager GetInstance()
    {
        if (instance == null)
        {
            instance = new ChangeoccManager();
        }
        return instance;
    }
    public Dictionary<string, System.Object> GetChangeoccconfig()
    {
        if (Changeoccconfig == null)
        {
            // The "as" cast gives null if the config is missing or not an object, and the next
            // call then tries the load again.
            Changeoccconfig = ConfigManager.getInstance().getMiniJson("changeocc") as Dictionary<string, System.Object>;
        }
        return  Changeoccconfig;
    }

    public Dictionary<string, System.Object> GetSkillAttrConfig()
    {
        if (skillAttrConfig == null)
        {
            skillAttrConfig = ConfigManager.getInstance().getMiniJson("changeoccAttr") as Dictionary<string, System.Object>;
        }
        return skillAttrConfig;
    }

    public void FillSkillAttrCellVO(ChangeoccSkillAttrCellVO cellVO)
    {
        int id = cellVO.id;
        // Each entry is stored under "skill.<id>"; for id 3 the path is "skill.3".
        System.Object obj = JsonUtil.getMiniObject(GetSkillAttrConfig(), "skill." + id);
        if (obj == null)
        {
            // If there is no config entry, the VO keeps its earlier values; level is never set
            // here.
            return;
        }
        cellVO.skillID = JsonUtil.getInt(obj, "skillId");
        cellVO.value = JsonUtil.getFloat(obj, "attr.value");
        cellVO.lockDesc =  JsonUtil.getString(obj, "lockDesc");
        cellVO.maxLevel = JsonUtil.getInt(obj, "maxLevel");
        cellVO.originDesc = JsonUtil.getString(obj, "skillDes");
        cellVO.origin = JsonUtil.getString(obj, "origin");
        cellVO.name = JsonUtil.getString(obj, "descName");
    }

    // clean cost
    public int GetSkillAttrCleanCost()
    {
        return  JsonUtil.getInt(GetSkillAttrConfig(), "cost");
    }

    public string GetSkillAttrCleanItem()
    {
        return JsonUtil.getString(GetSkillAttrConfig(), "cleanItem");
    }

    public bool IsCanSkillAttrClean()
    {
        string itemid = GetSkillAttrCleanItem();
        // Looks up how many clean items the player has in the pack; any count above zero allows a
        // clean without spending gold.
        long num = PackListUtil.getInstance().getDragInfoVO(itemid).counts;
        return num > 0;
    }

    public System.Collections.Generic.List<System.Object> GetChangeocccTaskbyindex(int index)
    {
        // Uses the same lazy load as GetChangeoccconfig, so either method can be called first.
        if (Changeoccconfig == null)
        {
            Changeoccconfig = ConfigManager.getInstance().getMiniJson("changeocc") as Dictionary<string, System.Object>;
        }
        // Gets the list at "new.<index>.tasklist", for example "new.2.tasklist"; the result is
        // null if the path is not a list.
        List<object> Changeoccconfigtask = JsonUtil.getMiniObject(Changeoccconfig, "new." + index + ".tasklist") as List<System.Object>;
        return  Changeoccconfigtask;
    }
    public string Get0ccName(int id = 0)
    {
        string str = "";
        // An id of 0 means the player's current occCareer is used.
        if (id == 0)
        {
            str = GetName(PlayerData.getInstance().data.occCareer);
        }
        else
        {
            str = GetName(id);
        }
        return str;
    }
    public void Checkstarredpoint()
    {
        // Below the level read from "4.unlockleve" the method returns at once and leaves every
        // red-point flag as it was.
        int unLockLevel = JsonUtil.getInt(GetInstance().GetChangeoccconfig(), "4.unlockleve");
        if (PlayerData.getInstance().data.level < unLockLevel)
            return;

        // All CHANGE_OCC2 points are turned off first, so only the one chosen below is left on.
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_01, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_BY, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_JN, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SZ, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_JX, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SJ, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_CN, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_TP, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_TX, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SS, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_MJ, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SP, false);
        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SY, false);

        if (ChangeOccInfo != null)
        {
            if (ChangeOccInfo.next == 4)
            {
                // A schedule of 12 or more goes to the CHANGE_OCC2_01 point, which is set only
                // while num is below 4.
                if (ChangeOccInfo.schedule >= 12)
                {
                    if (ChangeOccInfo.num < 4)
                    {
                        RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_01, true);
                    }
                }
                else
                {
                    // The step to check is the one after the current progress; with schedule 5,
                    // the keys used are "4.6.needexp", "4.6.needitem" and "4.6.iconh".
                    int nowindex = ChangeOccInfo.schedule +1;
                    float needExp = JsonUtil.getFloat(GetInstance().GetChangeoccconfig(), "4." + nowindex + ".needexp");
                    List<object> needitem = JsonUtil.getMiniObject(GetInstance().GetChangeoccconfig(), "4." + nowindex + ".needitem") as List<System.Object>;
                    // needitem is read as [item id, required count].
                    PackInfoVO v = PackListUtil.getInstance().getDragInfoVO(needitem[0].ToString());
                    // Either enough of the item or enough experience is enough to light the point.
                    if ((v.counts >= int.Parse(needitem[1].ToString()) || PlayerData.getInstance().data.exp >= needExp) && PlayerData.getInstance().data.level >= unLockLevel)
                    {
                        // The step's iconh string selects which red point to light;
                        // Setstarredpoint ignores any unmatched string.
                        Setstarredpoint(JsonUtil.getString(GetInstance().GetChangeoccconfig(), "4." + nowindex + ".iconh"));
                    }
                }
            }
        }
    }
    /// <summary>
    /// 显示点点
    /// </summary>
    private void Setstarredpoint(string  name)
    {
        switch (name)
        {
            case "by":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_BY, true);
                break;
            case "jn":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_JN, true);
                break;
            case "sz":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SZ, true);
                break;
            case "jx":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_JX, true);
                break;
            case "sj":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SJ, true);
                break;
            case "cn":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_CN, true);
                break;
            case "tp":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_TP, true);
                break;
            case "tx":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_TX, true);
                break;
            case "ss":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SS, true);
                break;
            case "mj":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_MJ, true);
                break;
            case "sp":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SP, true);
                break;
            case "sy":
                RedPointManager.GetInstance().SetState(RedPointId.CHANGE_OCC2_SY, true);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Maps the 15 listed occupation ids to language strings; any other id returns an empty string.
    /// </summary>
    private string GetName(int id)
    {
        string str="";
        switch (id)
        {
            case 101:
                str = LanUtil.getValue(261008);
                break;
            case 102:
                str = LanUtil.getValue(261009);
                break;
            case 103:
                str = LanUtil.getValue(261010);
                break;
            case 104:
                str = LanUtil.getValue(261011);
                break;
            case 105:
                str = LanUtil.getValue(261012);
                break;
            case 201:
                str = LanUtil.getValue(261013);
                break;
            case 202:
                str = LanUtil.getValue(261014);
                break;
            case 203:
                str = LanUtil.getValue(261015);
                break;
            case 204:
                str = LanUtil.getValue(261016);
                break;
            case 205:
                str = LanUtil.getValue(261017);
                break;
            case 301:
                str = LanUtil.getValue(261018);
                break;
            case 302:
                str = LanUtil.getValue(261019);
                break;
            case 303:
                str = LanUtil.getValue(261020);
                break;
            case 304:
                str = LanUtil.getValue(261021);
                break;
            case 305:
                str = LanUtil.getValue(261022);
                break;
        }
        return str;
    }
    /// <summary>
    /// 转换职业代表
    /// </summary>
    /// <param name="occNum"></param>
    /// <returns></returns>
    public int GetOccType(int occNum)
    {
        // Values 1–5 map to 1, 5, 11, 20 and 20; any other value returns 0.
        switch (occNum)
        {
            case 1:
                return 1;
            case 2:
                return 5;
            case 3:
                return 11;
            case 4:
                return 20;
            case 5:
                return 20;
        }
        return 0;
    }
    public int GetnewOcc()
    {
       // If occ's last digit minus 1 is 4 (occ 25 gives 5−1=4), the result is 20. Otherwise step
       // is returned when step is 0 or state is 3, else step−1; with step 3 and state 1 the result
       // is 2.
       int occupation = ChangeOccInfo.occ % 10 - 1 == 4 ? 20 : (ChangeOccInfo.step == 0 || ChangeOccInfo.state == 3) ? ChangeOccInfo.step : ChangeOccInfo.step - 1;
       return occupation;
    }
    public string GetLevellabbylv(int Level)
    {
        string Levellabs = "";
        // A level above 370 shows a language prefix plus the levels over 370, so 375 shows the
        // prefix followed by "5"; 370 or lower shows the number only.
        Levellabs = Level > 370 ? LanUtil.getValue(LanUtil.getValue(310198)) + (Level - 370) : Level.ToString();
        return Levellabs;
    }
    public string GetLevellabbylvocc(int Level,int occ)
    {
        string Levellabs = "";
        // Same as GetLevellabbylv, but the prefix form is also gated on occ % 10 − 1 being at
        // least 4; for occ 15 that value is 4, and for occ 13 it is 2, which shows the plain
        // number.
        Levellabs = Level > 370 && occ % 10 - 1  >=4 ? LanUtil.getValue(310198) + (Level - 370) : Level.ToString();
        return Levellabs;
    }
}
