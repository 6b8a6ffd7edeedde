/*
 * Builds soul view objects from three mini-JSON tables fetched through ConfigManager: "soulcell"
 * for cell definitions, "soul" for per-level data and "soulDevour" for devour experience. Entries
 * are looked up by the decimal string of an id or level, and nested values are read with dotted
 * paths such as "5.exp" or "perproty.2". CreateSoulVO and GetNameCell read the cell table, while
 * FillSoulVOLevel, GetNameLevel and GetProperty read the level table. GetProperty scales the
 * player's live equipment, wing or artifact stats by the current and next level's multipliers. The
 * class keeps no fields, so every call reads the tables again through ConfigManager.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SoulUtil
{
    /// <summary>
    /// Reads the cell entry keyed by id and copies its name, icon and unlock text. Each child of
    /// the cell's "openOpt" object becomes one SoulCellOptVO in vo.opts, in the dictionary's
    /// enumeration order.
    /// </summary>
    public static SoulVO CreateSoulVO(int id)
    {
        //SoulCell.json.imageset- icon 
        object config = GetConfig();
        object cell = JsonUtil.getMiniObject(config, id.ToString());
        SoulVO vo = new SoulVO();

        vo.id = id;
        vo.cellName = JsonUtil.getString(cell, "name");
        vo.icon = JsonUtil.getString(cell, "icon");
        vo.unlockDesc = JsonUtil.getString(cell, "unlockDesc");

        // The as cast gives null when "openOpt" is absent or is not a string-keyed dictionary, and
        // the foreach then throws, so every cell entry must carry this object.
        Dictionary<string, object> allLevel = JsonUtil.getMiniObject(cell, "openOpt") as Dictionary<string, object>;
        foreach (KeyValuePair<string, object> kvpLevel in allLevel)
        {
            SoulCellOptVO cellVO = new SoulCellOptVO();
            // Option keys must be integer strings: "3" becomes id 3, and a non-numeric key makes
            // int.Parse throw FormatException.
            cellVO.id = int.Parse(kvpLevel.Key);
            cellVO.level = JsonUtil.getInt(kvpLevel.Value, "level");
            vo.opts.Add(cellVO);
        }
        return vo;
    }

    /// <summary>
    /// Cell definitions used by CreateSoulVO and GetNameCell.
    /// </summary>
    private static object GetConfig()
    {
        return ConfigManager.getInstance().getMiniJson("soulcell");
    }

    /// <summary>
    /// Per-level table shared by FillSoulVOLevel, GetNameLevel and GetProperty.
    /// </summary>
    static object GetLevelCcnfig()
    {
        return ConfigManager.getInstance().getMiniJson("soul");
    }


    /// <summary>
    /// Table read only by GetDevourExp.
    /// </summary>
    static object GetDevourCcnfig()
    {
        return ConfigManager.getInstance().getMiniJson("soulDevour");
    }


    /// <summary>
    /// soulVO.level must already be set, because every value here is looked up from it.
    /// </summary>
    public static void FillSoulVOLevel(SoulVO soulVO)
    {
        object config = GetLevelCcnfig();
        object level = JsonUtil.getMiniObject(config, soulVO.level.ToString());
        // The integer "quality" field is cast straight to the GodSoulQuality enum, so config
        // values must match that enum's numbering.
        soulVO.quality = (GodSoulQuality)JsonUtil.getInt(level, "quality");
        soulVO.name = JsonUtil.getString(level, "name");
        // The path is taken from the table root, not from the current entry: for level 4 it reads
        // "5.exp", the exp field stored on the next level's entry. So the amount needed to leave a
        // level lives on the entry of the level above it.
        soulVO.nextExp = JsonUtil.getDouble(config, (soulVO.level + 1) + ".exp");
    }


    /// <summary>
    /// Maps a 0-based index to an equipment part constant in the order the array lists them.
    /// Indexes outside 0..9 throw IndexOutOfRangeException. The table holds only the first ring
    /// constant.
    /// </summary>
    private int GetEquipPart(int id)
    {
        //headPart clothPart beltPart pantPart shoePart necklacePart ringPart name  weaponPart wingPart
        int[] parts = new int[]{
                ToolUtil.PART_HELM,//0
                ToolUtil.PART_CLOTH,//1
                ToolUtil.PART_BELT,//2
                ToolUtil.PART_PANT,//3
                ToolUtil.PART_SHOE,//4
                ToolUtil.PART_NECKLACE,//5
                ToolUtil.PART_RING1,//6
                ToolUtil.PART_WEAPON_1,//7
                ToolUtil.PART_WEAPON_2,//8
                ToolUtil.PART_WING,//9
            };

        // Example: index 7 returns ToolUtil.PART_WEAPON_1 and index 9 returns ToolUtil.PART_WING.
        return parts[id];
    }

    /// <summary>
    /// 获得主魂等级名字
    /// </summary>
    /// <returns></returns>
    public static string GetNameLevel(int level)
    {   
        // Same lookup as FillSoulVOLevel's name, without needing a SoulVO.
        object config = GetLevelCcnfig();
        object lvl = JsonUtil.getMiniObject(config, level.ToString());
        return JsonUtil.getString(lvl, "name");
    }

    /// <summary>
    /// Reads the same "name" that CreateSoulVO stores as cellName.
    /// </summary>
    public static string GetNameCell(int id)
    {
        object config = GetConfig();
        object lvl = JsonUtil.getMiniObject(config, id.ToString());
        return JsonUtil.getString(lvl, "name");
    }    




    /// <summary>
    /// 根据吞噬等级和品质 获得得到经验
    /// soulDevour 获取
    /// </summary>
    /// <param name="level"></param>
    /// <param name="quality"></param>
    /// <returns></returns>
    public static int GetDevourExp(int level, int quality)
    {
        // The "soulDevour" table is keyed by devour level.
        object config = GetDevourCcnfig();
        // convertExp is indexed from 0 while quality starts at 1, so level 3 with quality 2 reads
        // "3.convertExp.1".
        return JsonUtil.getInt(config, level + ".convertExp." + (quality - 1));
    }

    /// <summary>
    /// Ids 1 to 13 each pick a stat source, and each source uses fixed indexes into the level's
    /// perproty and perprotyExtra arrays. An id with no branch, or a missing source, returns vo
    /// with its properties left at their defaults.
    /// </summary>
    public static SoulPropertyVO GetProperty(int id, int level)
    {
        SoulPropertyVO vo = new SoulPropertyVO();
        //获取当前属性， 获取下一级属性
        object config = GetLevelCcnfig();
        object cur = JsonUtil.getMiniObject(config, level.ToString());
        object next = JsonUtil.getMiniObject(config, (level + 1).ToString());

        // At the last configured level the lookup for level + 1 gives null, and falling back to
        // cur makes the next-level numbers equal the current ones instead of reading from a null
        // entry.
        if (next == null)
            next = cur;

        #region 计算
        // 头，身，腰，腿，脚， 项链，指环， 弓箭手武器，法师武器 ，翅膀，幻丽京魂，幻丽屠魂，幻丽魔魂
        //  计算。 当前等级属性， 下一级属性。 
        if (id == 1)
        {
            //吞噬头盔。提升生命
            EquipVO headEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_HELM, true);
            // Returning early leaves both curProperty and nextProperty untouched.
            if (headEquip == null)
                return vo;//玩家并未装备；不需要计算

            // The base stat is the item's own hp plus its intensify bonus. Every branch then uses
            // base * perproty[k] + perprotyExtra[k].
            double Curhp = (headEquip.hp + headEquip.Intensify.Curhp);
              
            
            // Example: base hp 1000, perproty.2 = 0.05 and perprotyExtra.2 = 20 give maxHp 70.
            // This value keeps its fraction, while the defence below is truncated.
            vo.curProperty.maxHp = Curhp * JsonUtil.getFloat(cur, "perproty.2") + JsonUtil.getFloat(cur, "perprotyExtra.2");
            vo.nextProperty.maxHp = Curhp * JsonUtil.getFloat(next, "perproty.2") + JsonUtil.getFloat(next, "perprotyExtra.2");

            int defence = headEquip.defence + headEquip.Intensify.Curdefense;
            // The int cast truncates toward zero: defence 150 with multiplier 0.1 and extra 3.7
            // gives 18.7, stored as 18.
            vo.curProperty.defence = (int)(defence * JsonUtil.getFloat(cur, "perproty.3") + JsonUtil.getFloat(cur, "perprotyExtra.3"));
            vo.nextProperty.defence = (int)(defence * JsonUtil.getFloat(next, "perproty.3") + JsonUtil.getFloat(next, "perprotyExtra.3"));
        }
        else if (id == 2)
        {
            // Cloth uses indexes 4 and 5. Each armour slot takes the next pair: helm 2/3, cloth
            // 4/5, belt 6/7, pant 8/9, shoe 10/11.
            EquipVO clothEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_CLOTH, true);
            if (clothEquip == null)
                return vo;//玩家并未装备；不需要计算

            double Curhp = (clothEquip.hp + clothEquip.Intensify.Curhp);
            
            vo.curProperty.maxHp = Curhp * JsonUtil.getFloat(cur, "perproty.4") + JsonUtil.getFloat(cur, "perprotyExtra.4");
            vo.nextProperty.maxHp = Curhp * JsonUtil.getFloat(next, "perproty.4") + JsonUtil.getFloat(next, "perprotyExtra.4");

            int defence = clothEquip.defence + clothEquip.Intensify.Curdefense;
            vo.curProperty.defence = (int)(defence * JsonUtil.getFloat(cur, "perproty.5") + JsonUtil.getFloat(cur, "perprotyExtra.5"));
            vo.nextProperty.defence = (int)(defence * JsonUtil.getFloat(next, "perproty.5") + JsonUtil.getFloat(next, "perprotyExtra.5"));

        }
        else if (id == 3)
        {
            // Belt uses the hp/defence pair 6/7.
            EquipVO beltEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_BELT, true);
            if (beltEquip == null)
                return vo;//玩家并未装备；不需要计算

            double Curhp = (beltEquip.hp + beltEquip.Intensify.Curhp);
            
            vo.curProperty.maxHp = Curhp * JsonUtil.getFloat(cur, "perproty.6") + JsonUtil.getFloat(cur, "perprotyExtra.6");
            vo.nextProperty.maxHp = Curhp * JsonUtil.getFloat(next, "perproty.6") + JsonUtil.getFloat(next, "perprotyExtra.6");

            int defence = beltEquip.defence + beltEquip.Intensify.Curdefense;
            vo.curProperty.defence = (int)(defence * JsonUtil.getFloat(cur, "perproty.7") + JsonUtil.getFloat(cur, "perprotyExtra.7"));
            vo.nextProperty.defence = (int)(defence * JsonUtil.getFloat(next, "perproty.7") + JsonUtil.getFloat(next, "perprotyExtra.7"));

        }
        else if (id == 4)
        {
            // Pant uses the hp/defence pair 8/9.
            EquipVO pantEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_PANT, true);
            if (pantEquip == null)
                return vo;//玩家并未装备；不需要计算

            double Curhp = (pantEquip.hp + pantEquip.Intensify.Curhp);
            
            vo.curProperty.maxHp = Curhp * JsonUtil.getFloat(cur, "perproty.8") + JsonUtil.getFloat(cur, "perprotyExtra.8");
            vo.nextProperty.maxHp = Curhp * JsonUtil.getFloat(next, "perproty.8") + JsonUtil.getFloat(next, "perprotyExtra.8");

            int defence = pantEquip.defence + pantEquip.Intensify.Curdefense;
            vo.curProperty.defence = (int)(defence * JsonUtil.getFloat(cur, "perproty.9") + JsonUtil.getFloat(cur, "perprotyExtra.9"));
            vo.nextProperty.defence = (int)(defence * JsonUtil.getFloat(next, "perproty.9") + JsonUtil.getFloat(next, "perprotyExtra.9"));

        }
        else if (id == 5)
        {
            // Shoe uses the hp/defence pair 10/11, the last armour pair.
            EquipVO shoeEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_SHOE, true);
            if (shoeEquip == null)
                return vo;//玩家并未装备；不需要计算

            double Curhp = (shoeEquip.hp + shoeEquip.Intensify.Curhp);
            
            vo.curProperty.maxHp = Curhp * JsonUtil.getFloat(cur, "perproty.10") + JsonUtil.getFloat(cur, "perprotyExtra.10");
            vo.nextProperty.maxHp = Curhp * JsonUtil.getFloat(next, "perproty.10") + JsonUtil.getFloat(next, "perprotyExtra.10");

            int defence = shoeEquip.defence + shoeEquip.Intensify.Curdefense;
            vo.curProperty.defence = (int)(defence * JsonUtil.getFloat(cur, "perproty.11") + JsonUtil.getFloat(cur, "perprotyExtra.11"));
            vo.nextProperty.defence = (int)(defence * JsonUtil.getFloat(next, "perproty.11") + JsonUtil.getFloat(next, "perprotyExtra.11"));

        }
        else if (id == 6)
        {
            // The necklace adds only attack, through index 12.
            EquipVO neclaceEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_NECKLACE, true);
            if (neclaceEquip == null)
                return vo;//玩家并未装备；不需要计算

            double Curattack = (neclaceEquip.attack + neclaceEquip.Intensify.Curattack);

            vo.curProperty.attack = (int)(Curattack * JsonUtil.getFloat(cur, "perproty.12") + JsonUtil.getFloat(cur, "perprotyExtra.12"));
            vo.nextProperty.attack = (int)(Curattack * JsonUtil.getFloat(next, "perproty.12") + JsonUtil.getFloat(next, "perprotyExtra.12"));

        }
        else if (id == 7)
        {
            // Both ring slots feed the single index 13, and either ring may be empty.
            EquipVO ringEquip1 = PlayerData.getInstance().getEquipPart(ToolUtil.PART_RING1, false);
            EquipVO ringEquip2 = PlayerData.getInstance().getEquipPart(ToolUtil.PART_RING2, false);
            // The result is skipped only when both rings are missing.
            if (ringEquip1 == null && ringEquip2 == null)
                return vo;//玩家并未装备；不需要计算
            // Example: ring one with 100 attack and +20 intensify plus ring two with 80 and +0
            // gives Curattack 200.
            double Curattack = 0;
            if(ringEquip1 != null)
                Curattack += (ringEquip1.attack + ringEquip1.Intensify.Curattack);
            if (ringEquip2 != null)
                Curattack +=(ringEquip2.attack + ringEquip2.Intensify.Curattack);

            vo.curProperty.attack = (int)(Curattack * JsonUtil.getFloat(cur, "perproty.13") + JsonUtil.getFloat(cur, "perprotyExtra.13"));
            vo.nextProperty.attack = (int)(Curattack * JsonUtil.getFloat(next, "perproty.13") + JsonUtil.getFloat(next, "perprotyExtra.13"));

        }

        else if (id == 8)//武器 弓
        {
            //攻击 
            EquipVO weaponEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_WEAPON_1, true);
            if (weaponEquip == null)
                return vo;//玩家并未装备；不需要计算

            // Weapons use the lowest indexes: bow 0 and staff 1.
            double Curattack = (weaponEquip.attack + weaponEquip.Intensify.Curattack);

            vo.curProperty.attack = (int)(Curattack * JsonUtil.getFloat(cur, "perproty.0") + JsonUtil.getFloat(cur, "perprotyExtra.0"));
            vo.nextProperty.attack = (int)(Curattack * JsonUtil.getFloat(next, "perproty.0") + JsonUtil.getFloat(next, "perprotyExtra.0"));
        }
        else if (id == 9)//武器法杖
        {
            //攻击
            EquipVO weaponEquip = PlayerData.getInstance().getEquipPart(ToolUtil.PART_WEAPON_2, true);
            if (weaponEquip == null)
                return vo;//玩家并未装备；不需要计算

            // Same formula as the bow branch, but it reads PART_WEAPON_2 and index 1.
            double Curattack = (weaponEquip.attack + weaponEquip.Intensify.Curattack);
            vo.curProperty.attack = (int)(Curattack * JsonUtil.getFloat(cur, "perproty.1") + JsonUtil.getFloat(cur, "perprotyExtra.1"));
            vo.nextProperty.attack = (int)(Curattack * JsonUtil.getFloat(next, "perproty.1") + JsonUtil.getFloat(next, "perprotyExtra.1"));
        }
        else if (id == 10)//翅膀
        {
            // The Lua call returns an array whose element 0 is used as the wing's hp and element 1
            // as its hurt-attach value. Both are parsed from their string form.
            object[] wingAttrData = LuaManager.instance.playLua("Lua_WingManager", "Lua_WingManager.getCurWinghpAttrData", new object[0]);
            // If either value is zero, the player is treated as having no wing and nothing is
            // filled in.
            if (float.Parse(wingAttrData[0].ToString()) == 0 || float.Parse(wingAttrData[1].ToString()) == 0)
                return vo;//玩家并未装备；不需要计算

            // Wing hp is truncated to an integer here, unlike the armour branches.
            vo.curProperty.maxHp = (int)(float.Parse(wingAttrData[0].ToString()) * JsonUtil.getFloat(cur, "perproty.14") + JsonUtil.getFloat(cur, "perprotyExtra.14"));
            vo.nextProperty.maxHp = (int)(float.Parse(wingAttrData[0].ToString()) * JsonUtil.getFloat(next, "perproty.14") + JsonUtil.getFloat(next, "perprotyExtra.14"));

            // hurtAttach keeps its fraction and uses index 15.
            vo.curProperty.hurtAttach = float.Parse(wingAttrData[1].ToString()) * JsonUtil.getFloat(cur, "perproty.15") + JsonUtil.getFloat(cur, "perprotyExtra.15");
            vo.nextProperty.hurtAttach = float.Parse(wingAttrData[1].ToString()) * JsonUtil.getFloat(next, "perproty.15") + JsonUtil.getFloat(next, "perprotyExtra.15");
        }
        else if (id == 11)//幻魂魔魂
        {
            // All three artifact branches use indexes 16 to 19 for attack, hp, crit damage and
            // crit. Only the ArtifactManager getter differs, so one row of multipliers scales
            // every artifact alike.
            ArtifactVO vvo = ArtifactManager.GetInstance().GetDataHP();
            if (vvo == null)
                return vo;//玩家并未装备；不需要计算

            vo.curProperty.attack = (int)(vvo.attack * JsonUtil.getFloat(cur, "perproty.16") + JsonUtil.getFloat(cur, "perprotyExtra.16"));
            vo.nextProperty.attack = (int)(vvo.attack * JsonUtil.getFloat(next, "perproty.16") + JsonUtil.getFloat(next, "perprotyExtra.16"));

            vo.curProperty.maxHp = (int)(vvo.hp * JsonUtil.getFloat(cur, "perproty.17") + JsonUtil.getFloat(cur, "perprotyExtra.17"));
            vo.nextProperty.maxHp = (int)(vvo.hp * JsonUtil.getFloat(next, "perproty.17") + JsonUtil.getFloat(next, "perprotyExtra.17"));

            vo.curProperty.critHurt = (int)(vvo.critHurt * JsonUtil.getFloat(cur, "perproty.18") + JsonUtil.getFloat(cur, "perprotyExtra.18"));
            vo.nextProperty.critHurt = (int)(vvo.critHurt * JsonUtil.getFloat(next, "perproty.18") + JsonUtil.getFloat(next, "perprotyExtra.18"));

            // Crit stays a float so fractional rates survive, while attack, maxHp and critHurt are
            // truncated.
            vo.curProperty.crit = (float)(vvo.crit * JsonUtil.getFloat(cur, "perproty.19") + JsonUtil.getFloat(cur, "perprotyExtra.19"));
            vo.nextProperty.crit = (float)(vvo.crit * JsonUtil.getFloat(next, "perproty.19") + JsonUtil.getFloat(next, "perprotyExtra.19"));
        }
        else if (id == 12)//幻魂屠魂
        {
            // Same formula as the branch above, fed by the attack artifact.
            ArtifactVO vvo = ArtifactManager.GetInstance().GetDataAttack();
            if (vvo == null)
                return vo;//玩家并未装备；不需要计算

            vo.curProperty.attack = (int)(vvo.attack * JsonUtil.getFloat(cur, "perproty.16") + JsonUtil.getFloat(cur, "perprotyExtra.16"));
            vo.nextProperty.attack = (int)(vvo.attack * JsonUtil.getFloat(next, "perproty.16") + JsonUtil.getFloat(next, "perprotyExtra.16"));

            vo.curProperty.maxHp = (int)(vvo.hp * JsonUtil.getFloat(cur, "perproty.17") + JsonUtil.getFloat(cur, "perprotyExtra.17"));
            vo.nextProperty.maxHp = (int)(vvo.hp * JsonUtil.getFloat(next, "perproty.17") + JsonUtil.getFloat(next, "perprotyExtra.17"));

            vo.curProperty.critHurt = (int)(vvo.critHurt * JsonUtil.getFloat(cur, "perproty.18") + JsonUtil.getFloat(cur, "perprotyExtra.18"));
            vo.nextProperty.critHurt = (int)(vvo.critHurt * JsonUtil.getFloat(next, "perproty.18") + JsonUtil.getFloat(next, "perprotyExtra.18"));

            vo.curProperty.crit = (float)(vvo.crit * JsonUtil.getFloat(cur, "perproty.19") + JsonUtil.getFloat(cur, "perprotyExtra.19"));
            vo.nextProperty.crit = (float)(vvo.crit * JsonUtil.getFloat(next, "perproty.19") + JsonUtil.getFloat(next, "perprotyExtra.19"));
        }
        else if (id == 13)//幻魂京魂
        {
            // Same formula again, fed by the crit artifact.
            ArtifactVO vvo = ArtifactManager.GetInstance().GetDataCrit();
            if (vvo == null)
                return vo;//玩家并未装备；不需要计算

            vo.curProperty.attack = (int)(vvo.attack * JsonUtil.getFloat(cur, "perproty.16") + JsonUtil.getFloat(cur, "perprotyExtra.16"));
            vo.nextProperty.attack = (int)(vvo.attack * JsonUtil.getFloat(next, "perproty.16") + JsonUtil.getFloat(next, "perprotyExtra.16"));

            vo.curProperty.maxHp = (int)(vvo.hp * JsonUtil.getFloat(cur, "perproty.17") + JsonUtil.getFloat(cur, "perprotyExtra.17"));
            vo.nextProperty.maxHp = (int)(vvo.hp * JsonUtil.getFloat(next, "perproty.17") + JsonUtil.getFloat(next, "perprotyExtra.17"));

            vo.curProperty.critHurt = (int)(vvo.critHurt * JsonUtil.getFloat(cur, "perproty.18") + JsonUtil.getFloat(cur, "perprotyExtra.18"));
            vo.nextProperty.critHurt = (int)(vvo.critHurt * JsonUtil.getFloat(next, "perproty.18") + JsonUtil.getFloat(next, "perprotyExtra.18"));

            vo.curProperty.crit = (float)(vvo.crit * JsonUtil.getFloat(cur, "perproty.19") + JsonUtil.getFloat(cur, "perprotyExtra.19"));
            vo.nextProperty.crit = (float)(vvo.crit * JsonUtil.getFloat(next, "perproty.19") + JsonUtil.getFloat(next, "perprotyExtra.19"));
        }
        #endregion

        // Also reached by ids that match no branch, which leaves the properties at their defaults.
        return vo;
    }
}
