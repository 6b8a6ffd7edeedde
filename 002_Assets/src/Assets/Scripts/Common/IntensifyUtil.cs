/*
 * Static helpers for equipment enhancement stats: a table of which stat keys each equipment part
 * can grow, lookups from a stat key or a numeric stat code to a localized name, and a combat-power
 * estimate. GetForce ties these together. It reads entry "1" of the equipProperty config and fills
 * the part table. It then sums refine, advanced, wash and gem bonuses per stat through
 * ReCalculatePro and weights those sums together with the equipment's own stats. The int overloads
 * share one code order: 0 attack, 1 health, 2 defence, 3 crit, 4 hit, 5 dodge, 6 toughness, 7
 * magic.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class IntensifyUtil
{
    /// <summary>
    /// One inner list per equipment part, indexed by part minus 1 (GetForce reads it as
    /// intensifyProArray[equip.part - 1]); each inner list holds the stat keys that part grows.
    /// Stays null until getProString has run, and then holds 12 entries.
    /// </summary>
    public static List<List<String>> intensifyProArray;

    /// <summary>
    /// 取得属性强化属性列表
    /// </summary>
    public static void getProString(){
        // The table is built only on the first call; later calls leave it as it is.
        if(intensifyProArray == null){
            intensifyProArray = new List<List<string>>();
            List<String> intensifyProList = new List<String>();
            intensifyProList.Add("defence");
            intensifyProArray.Add(intensifyProList);
            // Each new list becomes the next index. This second entry is for part 2 and grows both
            // defence and health, so GetForce adds up to two bonuses for that part.
            intensifyProList = new List<String>();
            intensifyProList.Add("defence");
            intensifyProList.Add("health");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("defence");
            intensifyProList.Add("health");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("attack");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("health");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("health");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("defence");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("attack");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("attack");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("attack");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("attack");
            intensifyProArray.Add(intensifyProList);
            intensifyProList = new List<String>();
            intensifyProList.Add("attack");
            intensifyProArray.Add(intensifyProList);
        }
    }

    /// <summary>
    /// 将属性名转换到中文名
    /// </summary>
    /// <param name="pro"></param>
    /// <returns></returns>
    public static string switchProStringToName(string pro)
    {
        // Keys not listed below, including null, return the empty string.
        string proName = "";
        switch (pro)
        {
            case "attack":
                proName = LanUtil.getValue("110001");
                break;
            case "defence":
                proName = LanUtil.getValue("110002");
                break;
            case "health":
                proName = LanUtil.getValue("110003");
                break;
            case "crit":
                proName = LanUtil.getValue("110004");
                break;
            case "toughness":
                proName = LanUtil.getValue("110005");
                break;
            case "hit":
                proName = LanUtil.getValue("110006");
                break;
            case "dodge":
                proName = LanUtil.getValue("110007");
                break;
            case "magic":
                proName = LanUtil.getValue("110008");
                break;
            case "damage":
                proName = LanUtil.getValue("110009");
                break;
            case "reduction":
                proName = LanUtil.getValue("110010");
                break;
        }
        return proName;
    }


    /// <summary>
    /// 将属性名转换到中文名
    /// </summary>
    /// <param name="pro"></param>
    /// <returns></returns>
    public static string switchProStringToName(int pro)
    {
        // Only codes 0–7 are mapped; any other code returns the empty string, and damage and
        // reduction have no numeric code.
        string proName = "";
        switch (pro)
        {
            case 0:
                proName = LanUtil.getValue("110001");
                break;
            case 1:
                proName = LanUtil.getValue("110003");
                break;
            case 2:
                proName = LanUtil.getValue("110002");
                break;
            case 3:
                proName = LanUtil.getValue("110004");
                break;
            case 4:
                proName = LanUtil.getValue("110006");
                break;
            case 5:
                proName = LanUtil.getValue("110007");
                break;
            case 6:
                proName = LanUtil.getValue("110005");
                break;
            case 7:
                proName = LanUtil.getValue("110008");
                break;
        }
        return proName;
    }

    /// <summary>
    /// 重新计算属性,获取属性战斗力的理论最大值
    /// </summary>
    /// <param name="dic"></param>
    /// <param name="pro"></param>
    /// <param name="num"></param>
    private static void ReCalculatePro(Dictionary<string, int> dic, int pro, int num)
    {
        // Codes outside 0–7 change nothing. Every key used below must already exist in dic,
        // because the indexer throws KeyNotFoundException for a missing key; GetForce's dictionary
        // supplies all eight.
        switch (pro)
        {
            case 0:
                dic["attack"] += num;
                break;
            case 1:
                dic["health"] += num;
                break;
            case 2:
                dic["defence"] += num;
                break;
            case 3:
                dic["crit"] += num;
                break;
            case 4:
                dic["hit"] += num;
                break;
            case 5:
                dic["dodge"] += num;
                break;
            case 6:
                dic["toughness"] += num;
                break;
            case 7:
                dic["magic"] += num;
                break;
        }
    }

    /// <summary>
    /// 重新计算属性,获取属性战斗力的理论最大值
    /// </summary>
    /// <param name="dic"></param>
    /// <param name="pro"></param>
    /// <param name="num"></param>
    public static void ReCalculatePro(Dictionary<string, int> dic, string pro, int num)
    {
        // Only the eight growable stat keys change the dictionary; damage, reduction and unknown
        // keys are ignored. As with the int overload, dic must already contain the key.
        switch (pro)
        {
            case "attack":
                dic["attack"] += num;
                break;
            case "health":
                dic["health"] += num;
                break;
            case "defence":
                dic["defence"] += num;
                break;
            case "crit":
                dic["crit"] += num;
                break;
            case "hit":
                dic["hit"] += num;
                break;
            case "dodge":
                dic["dodge"] += num;
                break;
            case "toughness":
                dic["toughness"] += num;
                break;
            case "magic":
                dic["magic"] += num;
                break;
        }
    }

    /// <summary>
    /// 通过部位确定属性
    /// </summary>
    /// <param name="part"></param>
    /// <returns></returns>
    public static string GetPropertyNameByPart(int part)
    {
        // Every part counts as defence unless it appears in ToolUtil.AttackEquip; the loop stops
        // at the first match.
        string s = "defence";
        for (int i = 0; i < ToolUtil.AttackEquip.Length; i++)
        {
            if (part == ToolUtil.AttackEquip[i])
            {
                s = "attack";
                break;
            }
        }
        return s;
    }

    /// <summary>
    /// Returns 0 when the part resolved from the id is a defence part and 1 when it is an attack
    /// part.
    /// </summary>
    public static int GetPropertyType(string id)
    {
        int part = ToolUtil.getEquipsPart(id);
        if (GetPropertyNameByPart(part) == "defence") return 0;
        else return 1;
    }

    /// <summary>
    /// 计算战斗力
    /// </summary>
    public static double GetForce(ToolVO vo)
    {
        // A null item scores 0.
        if (vo == null) return 0;
        double num = 0;
        // Every later step reads equip, so the estimate depends on the item actually being an
        // EquipVO.
        EquipVO equip = vo as EquipVO;

        //取得可成长属性理论最大值
        Dictionary<string, int> dic = new Dictionary<string, int>()
        {
            {"attack",0},
            {"health",0},
            {"defence",0},
            {"crit",0},
            {"hit",0},
            {"dodge",0},
            {"toughness",0},
            {"magic",0},
        };

        // All refine data comes from entry "1" of the cached equipProperty config.
        Dictionary<string, System.Object> configDic = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "1") as Dictionary<string, System.Object>;
        // Called here so the part table exists before it is indexed below.
        getProString();
        int count = (JsonUtil.getMiniObject(configDic, "refine_result") as List<System.Object>).Count;
        for (int i = 0; i < count; i++)
        {
            // Only refine_result rows whose equip_part equals this equipment's part contribute.
            if (JsonUtil.getInt(configDic, "refine_result." + i + ".equip_part") == equip.part)
            {
                Dictionary<string,System.Object> proConfig=JsonUtil.getMiniObject(configDic,"refine_result."+i) as Dictionary<string,System.Object>;
                List<String> proList = intensifyProArray[equip.part - 1];
                for (int j = 0; j < proList.Count; j++)
                {
                    // At enhance level L the code reads row L-1 of each stat, columns 0 and 1.
                    // Level 0 yields 0 for both, so nothing is added.
                    int val1 = equip.intensifyLevel != 0 ? JsonUtil.getInt(proConfig, proList[j] + "." + (equip.intensifyLevel - 1) + ".0") : 0;//优超
                    int val2 = equip.intensifyLevel != 0 ? JsonUtil.getInt(proConfig, proList[j] + "." + (equip.intensifyLevel - 1) + ".1") : 0;//优特
                    // When the two columns are equal the loop ends, so this stat and any later
                    // stats in the part's list add nothing.
                    if (DataUtils.absInt(val1 - val2) == 0)
                    {
                        break;
                    }
                    // Adds the gap between the two columns; for example, 120 and 80 add 40 to that
                    // stat.
                    ReCalculatePro(dic, proList[j], DataUtils.absInt(val1 - val2));
                }
            }
        }

        //进阶属性
        if (equip.superInfo.Count > 0 && equip.superInfo[0].currPro != 0)
        {
            // Advanced attributes are counted only when the list is non-empty and its first entry
            // has a nonzero currPro.
            for (int i = 0; i < equip.superInfo.Count; i++)
            {
                EquipWashGroupVO washSuperVo = equip.superInfo[i];
                ReCalculatePro(dic, washSuperVo.attribute_type, washSuperVo.currPro);
            }
        }

        //洗练属性
        if (equip.isWashed())
        {
            // Wash attributes are added only when the item reports itself as washed.
            for (int i = 0; i < equip.washInfo.currWashInfo.Count; i++)
            {
                EquipWashGroupVO washVo = equip.washInfo.currWashInfo[i];
                ReCalculatePro(dic, washVo.attribute_type, washVo.currPro);
            }
        }

        //宝石属性
        if (equip.jewel_list.Count > 0)
        {
            for (int i = 0; i < equip.jewel_list.Count; i++)
            {
                // Each socketed gem is resolved to its item data by id.
                ToolVO gemVo = MoreUtil.getVoById(equip.jewel_list[i].id.ToString());
                for (int j = 0; j < gemVo.proList.Count; j++)
                {
                    List<System.Object> gemProList = gemVo.proList[j] as List<System.Object>;
                    // Each gem property entry is a [statKey, value] pair, and the value is
                    // converted to int before it is added.
                    ReCalculatePro(dic, gemProList[0].ToString(), Convert.ToInt32(gemProList[1]));
                }
            }
        }

        // Attack and defence count one for one, health is divided by 50 and magic by 100, each
        // after its bonuses are added.
        num += equip.attack + dic["attack"] + equip.defence + dic["defence"] + (equip.hp + dic["health"]) / 50f + (equip.magic + dic["magic"]) / 100f;
        // Hit and dodge count double, crit and toughness one for one.
        num += (equip.hit + dic["hit"]) * 2 + (equip.dodge + dic["dodge"]) * 2 + equip.crit + dic["crit"] + equip.toughness + dic["toughness"];
        // The whole sum is doubled. For example, attack 100 and health 500 with nothing else gives
        // (100 + 500/50) × 2 = 220.
        num *= 2;

        return num;
    }
}
