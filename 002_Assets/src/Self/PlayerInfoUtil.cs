/*
 * Static helpers for the player's worn equipment and attribute display. setEquipInfo turns a pack
 * update into an EquipVO and stores it by slot index both in the static equipList and in
 * PlayerData. The other helpers read PlayerData to compare equipment ids, split the encoded level,
 * format attribute values for labels and show floating texts for attribute gains. Levels of 1000
 * or more are read as a tier in the thousands plus a level in the lower three digits.
 */
using System.Collections;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;

public class PlayerInfoUtil
{
    /// <summary>
    ///  装备列表 
    /// </summary>
    public static Dictionary<int, EquipVO> equipList = new Dictionary<int, EquipVO>();

    /// <summary>
    /// 时装
    /// </summary>
    public static Dictionary<int, EquipVO> fashionList = new Dictionary<int, EquipVO>();

    public static ProtoRefineSuit refineSuit = new ProtoRefineSuit();

    /// <summary>
    /// 设置装备信息
    /// </summary>
    public static EquipVO setEquipInfo(PackUpdateVO packUpdateVO)
    {
        // Returns null when the item id does not resolve to an EquipVO; otherwise
        // getInstanceEquipVo produces the object that is filled with the slot data and stored.
        EquipVO a = MoreUtil.PackVo(packUpdateVO.id) as EquipVO;
        if (a == null)
            return null;
        a = a.getInstanceEquipVo(a, packUpdateVO.id);
        a.packType = packUpdateVO.packType;
        a.index = packUpdateVO.index;
        a.uuid = packUpdateVO.uuid;
        a.counts = packUpdateVO.count;
        a.bind = packUpdateVO.bind;
		a.SetEquipInfo(packUpdateVO.iMsg);
		a.increaseHrut = packUpdateVO.increaseHrut;
		a.reduceHurt = packUpdateVO.reduceHurt;
		// part mirrors the slot index, so a pack update for index 5 yields an item with part 5
		// stored under key 5 in both dictionaries, replacing any earlier item in that slot.
		a.part = packUpdateVO.index;
        equipList[packUpdateVO.index] = a;
        PlayerData.getInstance().data.equipList[packUpdateVO.index] = a;

        
        // Items with a nonzero limitTime are also registered with PackListUtil's limited item
        // tracking.
        if (a.limitTime!=0)
        {
            PackListUtil.getInstance().AddLimitItem(a);
        }
        return a;
    }
    public static bool IsUseEquipById(string id)
    {
        // Compares a candidate id with the equipment worn in the slot given by characters 1 and 2.
        // Ids shorter than 13 characters return false, and non-digits in the parsed positions make
        // int.Parse throw. The result is true only when the worn id's digit at position 5 and its
        // two-digit number at positions 6 to 7 are each at least the candidate's. For example,
        // worn 3 and 12 against candidate 2 and 15 gives false, because 12 is less than 15.
        if (id.Length<13)
        {
            return false;
        }
        int part = int.Parse(id.Substring(1, 2));
        EquipVO vo = PlayerData.getInstance().getEquipPart(part,true);
        if (vo!=null)
        {
            if (int.Parse(vo.id.Substring(5,1))>=int.Parse(id.Substring(5,1)) && int.Parse(vo.id.Substring(6, 2)) >= int.Parse(id.Substring(6, 2)))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Indexed by tier minus one, so tiers 1 to 12 are valid and a higher tier throws
    /// IndexOutOfRangeException.
    /// </summary>
    static int[] level = { 45, 50, 55, 60, 65, 70, 75, 80, 85, 90, 95, 100 };
    public static int GetTopLevel()
    {
        // Levels under 1000 return unchanged. Otherwise the lower three digits are compared with
        // the tier's entry in the level table, and the larger is returned: lvl 2030 has tier 2 and
        // table value 50, so it returns 50, while lvl 2070 returns 70.
        int subLvl = PlayerData.getInstance().data.lvl;
        int subTopLvl = subLvl / 1000;
        if (subTopLvl<1)
        {
            return subLvl;
        }
        int topLvl = subLvl % 1000;
        int topLvl2 = level[subTopLvl - 1]%1000;

        if (topLvl>topLvl2)
        {
            return topLvl;
        }
        else
        {
            return topLvl2;
        }
    }


    public static string ChangeLvl(int lvl)
    {
        // Below 1000, the number is shown directly with the 100363 suffix; otherwise the 107538
        // format receives the tier and the remainder, so 2030 passes 2 and 30.
        if (lvl < 1000)
            return lvl + LanUtil.getValue("100363");
        else
            return string.Format(LanUtil.getValue("107538"),lvl/1000,lvl%1000) + LanUtil.getValue("100363");
    }

    public static string GetPropertyValve(string key)
    {
        // Compares key against the localized attribute names in order and returns the first
        // match's value as text; an unrecognized key returns "0". Matching is exact text equality,
        // so callers must pass labels from the same language table.
        string value = "0";
        if (LanUtil.getValue(310525).ToString().Equals(key))
        {
            value = string.Format("{0}", PlayerData.getInstance().data.attack_lower);
        }
        else if (LanUtil.getValue(310526).Equals(key))//物理防御  310526 = 物防
        {
            value = string.Format("{0}", PlayerData.getInstance().data.defence);
        }
        else if (LanUtil.getValue(310527).ToString().Equals(key))//气血值  310527 = 生命
        {
            value = string.Format("{0}", PlayerData.getInstance().data.maxHp);
        }
        else if (LanUtil.getValue(310528).ToString() == key)//法术值  310528 = 灵力
        {
            value = string.Format("{0}", PlayerData.getInstance().data.maxMp);
        }
        else if (LanUtil.getValue(310238).Equals(key))//命中
        {
            value = string.Format("{0}", PlayerData.getInstance().data.hit);
        }
        else if (LanUtil.getValue(310529).Equals(key))//闪避
        {
            value = string.Format("{0}", PlayerData.getInstance().data.dodge);
        }
        else if (LanUtil.getValue(310243).Equals(key))//攻速
        {
            // The 0.0 format keeps one decimal, so 1.26 shows as 1.3.
            value = string.Format("{0:0.0}", PlayerData.getInstance().data.attackSpeed);
        }
        else if (LanUtil.getValue(310530).Equals(key) )//移速
        {
            value = string.Format("{0:0.0}", PlayerData.getInstance().data.moveSpeed);
        }
        else if (LanUtil.getValue(310531).Equals(key))//物理伤害反弹
        {
            // The 0% format multiplies by 100 and drops decimals, so 0.126 shows as 13%; the 0.0%
            // formats below keep one decimal and give 12.6%.
            value = string.Format("{0:0%}", PlayerData.getInstance().data.hurtAttach);
        }
        else if (LanUtil.getValue(310532).Equals(key))//"物理伤害免疫"
        {
            value = string.Format("{0:0%}", PlayerData.getInstance().data.hurtAvoid);
        }
        else if (LanUtil.getValue(310533).Equals(key) )//"法术伤害反弹"
        {
            value = string.Format("{0:0.0}", PlayerData.getInstance().data.hurtRebound);
        }
        else if (LanUtil.getValue(310534).Equals(key))//生命恢复
        {
            value = string.Format("{0}", PlayerData.getInstance().data.hpRecover);
        }
        else if (LanUtil.getValue(310535).Equals(key))//"十全恢复"
        {
            value = string.Format("{0:0.0%}", PlayerData.getInstance().data.hurtPet);
        }
        else if (LanUtil.getValue(310536).Equals(key))//"属性攻击"
        {
            value = string.Format("{0:0.0}", PlayerData.getInstance().data.elementAttack);
        }
        else if (LanUtil.getValue(310537).Equals(key)  )//"属性防御"
        {
            value = string.Format("{0:0.0}", PlayerData.getInstance().data.elementDefense);
        }
        else if (LanUtil.getValue(310538).Equals(key))//"弱点防御"
        {
            value = string.Format("{0:0.0}", PlayerData.getInstance().data.immuneDefense);
        }
        else if (LanUtil.getValue(310539).Equals(key))//"穿透"
        {
            value = string.Format("{0:0.0}", PlayerData.getInstance().data.block);
        }
        else if (LanUtil.getValue(310540).Equals(key))//"流血"
        {
            value = string.Format("{0:0.0%}", PlayerData.getInstance().data.bleeding);
        }
        else if (LanUtil.getValue(310541).Equals(key))//"暴击"
        {
            value = string.Format("{0:0.0%}", PlayerData.getInstance().data.crit);
        }
        else if (LanUtil.getValue(310542).Equals(key))//"吸血"
        {
            value = string.Format("{0:0.0%}", PlayerData.getInstance().data.vampire);
        }
        else if (LanUtil.getValue(310543).Equals(key))//"反击"
        {
            value = string.Format("{0:0.0%}", PlayerData.getInstance().data.lounder);
        }
        else if (LanUtil.getValue(310544).Equals(key))//"暴击伤害"
        {
            value = string.Format("{0}", PlayerData.getInstance().data.critHurt);
        }
        else if (LanUtil.getValue(310545).Equals(key) )//"暗击"
        {
            value = string.Format("{0:0%}", PlayerData.getInstance().data.force);
        }
        else if (LanUtil.getValue(310546).Equals(key))//"暗击伤害"
        {
            value = string.Format("{0:0%}", PlayerData.getInstance().data.forceHurt);
        }
        else if (LanUtil.getValue(310547).Equals(key))//"剩余属性点"
        {
            value = string.Format("{0}", PlayerData.getInstance().data.attrFree);
        }
        else if (LanUtil.getValue(310548).Equals(key))//"力量"
        {
            value = string.Format("{0}", PlayerData.getInstance().data.power);
        }
        else if (LanUtil.getValue(310549).Equals(key) )//"气力"
        {
            value = string.Format("{0}", PlayerData.getInstance().data.strength);
        }
        else if (LanUtil.getValue(310550).Equals(key) )//"敏捷"
        {
            value = string.Format("{0}", PlayerData.getInstance().data.agile);
        }
        else if (LanUtil.getValue(310551).Equals(key))//"智力"
        {
            value = string.Format("{0}", PlayerData.getInstance().data.wisdom);
        }
        return value;
    }


    public static void ShowPropertyChangeFloatText(Hashtable changeData)
    {
        // Maps language text ids to the change values in changeData; a key absent from the
        // Hashtable yields null and is skipped below.
        Dictionary<int,object> propertys = new Dictionary<int,object>();
        propertys.Add(111500,changeData["attack_lower"]);
        propertys.Add(111501,changeData["defense"]);
        propertys.Add(111502,changeData["hit"]);
        propertys.Add(111503,changeData["dodge"]);
        propertys.Add(111504,changeData["maxHp"]);
        propertys.Add(111505,changeData["maxMp"]);
        
        propertys.Add(111507,changeData["crit"]);
        propertys.Add(111508,changeData["critHurt"]);
        propertys.Add(111509,changeData["attackSpeed"]);
        propertys.Add(111510,changeData["moveSpeed"]);
        propertys.Add(111511,changeData["hurtAvoid"]);
        propertys.Add(111512,changeData["hurtAttach"]);
        propertys.Add(111513,changeData["hurtRebound"]);
        propertys.Add(111514,changeData["hpRecover"]);
        propertys.Add(111515,changeData["hurtPet"]);
        propertys.Add(111516,changeData["elementAttack"]);
        propertys.Add(111517,changeData["elementDefense"]);
        propertys.Add(111518,changeData["immuneDefense"]);
        propertys.Add(111519,changeData["block"]);
        propertys.Add(111520,changeData["bleeding"]);
        propertys.Add(111521,changeData["vampire"]);
        propertys.Add(111522,changeData["lounder"]);
        propertys.Add(111523,changeData["force"]);
        propertys.Add(111524,changeData["forceHurt"]);
        string temp = "";
        // The rRoleAttrChange notification with false is sent before any float text appears.
        AppFacade.getInstance().SendNotification("rRoleAttrChange",false);
        foreach (int key in propertys.Keys)
        {
            object value = propertys[key];
            if (value == null)
                continue;
            // Values are parsed as float. Text that fails to parse leaves 0 and, like zero or
            // negative changes, shows nothing. Each positive change uses its language text as a
            // format string filled with the raw value; for example, a defense change of 12 is
            // inserted into the text for id 111501.
            float parms = 0;
            float.TryParse(value.ToString(),out parms);
            if (parms > 0)
            {
                temp = string.Format(LanUtil.getValue(key), value);
                FloatTextControl.addLeftMulti(temp);
            }
        }
    }
}
