/*
 * Equipment item record built on ToolVO, filled from two sources. getInstanceEquipVo copies stats
 * from the static item config for an id. SetEquipInfo then overwrites stats from a server message,
 * rebuilds the four extract slots and sets serverData. part and career are worked out from id on
 * first read and cached, with -1 meaning not yet computed. The Get* methods wrap the lists and the
 * effects dictionary in new LuaTables for Lua code. Both fill paths parse JieJI from characters
 * 6–7 of id, so ids must be at least 8 characters long.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using msg;
using AssemblyCSharp;


public class EquipVO : ToolVO
{
    public int JieJI;//装备阶级

    public string _srcCid = "";//装备生成该装备的模型

    public int score = 0;        //战斗力
    /// <summary>
    /// Filled from iMsg.totalScore, while score takes iMsg.score.
    /// </summary>
    public int synScore;
    public MarryRing isMarryActive;
    public double attack = 0;
    public int defence = 0;
    public double hp = 0;
    public float attackSpeed;
    public int hit = 0;
    public int dodge = 0;
    public int magic = 0;
    public List<LegendAttr> blueAttr = new List<LegendAttr>();
    public List<LegendAttr> purpleAttr = new List<LegendAttr>();
    public int crit = 0;
    public int toughness = 0;
    /// <summary>
    /// Stays null unless the config holds "effects"; GetEquipVoEffects then returns null.
    /// </summary>
    public Dictionary<string, object> efffects;

    /// <summary>
    /// 强化等级，该获取方式以过时,请使用ItemCommand.GetGoldStrongData()获取
    /// </summary>
    [System.Obsolete("强化等级，该获取方式以过时,请使用ItemCommand.GetGoldStrongData()获取")]
    public int intensifyLevel = 0;

    /// <summary>
    /// Stays null until a server message carrying strongAttr arrives; a later message without it
    /// keeps the previous value.
    /// </summary>
    public IntensifyVO Intensify;

    public List<JewelVO> jewel_list = new List<JewelVO>();
    public int luckValue = 0; 
    public object iMsgObj;
    public string material;
    /// <summary>
    /// False after a config fill and true after SetEquipInfo.
    /// </summary>
    public bool serverData = false;
    public EquipVO()
    {
        // serverMore is an inherited ToolVO field.
        serverMore = true;
    }
    private int _part = -1;
    public int part
    {
        get
        {
            // If getSecondType itself returns -1, the lookup repeats on every read. Setting part
            // to -1 forces a fresh lookup.
            if (_part == -1)
            {
                _part = ToolUtil.getSecondType(id);
            }
            return _part;
        }
        set
        {
            _part = value;
        }
    }
    private int _career = -1;
    public int career
    {
        get
        {
            // career has no setter, and the cached value does not follow later changes to id.
            if (_career == -1)
            {
                _career = ToolUtil.getItemCareer(id);
            }
            return _career;
        }
    }

    public FashionVo fashionVo;//装备时装信息
    public ExtractUnit[] extractList;//装备精粹开放列表
    public EquipWashInfo washInfo;//装备洗炼信息
    public string effTitleType;//出现在Tips效果里面洗炼属性文字上特效类型
    public string effTitleVal;//出现在Tips效果里面洗炼属性文字上特效的值
    public float increaseHrut;
    public float reduceHurt;
    public int Taozhuangtype = 0;
    public List<EquipWashGroupVO> superInfo = new List<EquipWashGroupVO>();
    /// <summary>
    /// Five slots, not filled anywhere in EquipVO.
    /// </summary>
    public int[] UnionScore = new int[5];
    public LuaTable GetBlueAttr()
    {
        return LuaUtil.createLuaTable(blueAttr);
    }
    public LuaTable GetPurpleAttr()
    {
        return LuaUtil.createLuaTable(purpleAttr);
    }
    public LuaTable GetEquipVoEffects()
    {
        if (efffects != null)
        {
            return LuaUtil.createLuaTable(efffects);
        }
        return null;
    }
    public LuaTable GetJewelArray()
    {
        return LuaUtil.createLuaTable(jewel_list);
    }
    public LuaTable GetExtractList()
    {
        // extractList is only built by SetEquipInfo; a List cannot be built from a null array, so
        // call this after SetEquipInfo.
        return LuaUtil.createLuaTable(new List<ExtractUnit>(extractList));
    }
    /// <summary>
    /// 装备是否洗炼过
    /// </summary>
    public bool isWashed()
    {
        bool isWashed = false;
        if (washInfo != null)
        {
            // Only the first wash entry is checked: the item counts as washed when that entry
            // exists and its currPro is nonzero.
            isWashed = washInfo.currWashInfo.Count > 0 && washInfo.currWashInfo[0].currPro != 0 ? true : false;
        }
        return isWashed;
    }
    public JuebanAttr juebanAttr;
    /// <summary>
    /// Fills and returns the vo passed in, not this object; the id argument also replaces vo.id.
    /// </summary>
    public EquipVO getInstanceEquipVo(EquipVO vo, string id)
    {
        Dictionary<string, object> item = PackConfig.getItemByID(id.ToString());
        vo.id = id;
        vo.name = JsonUtil.getString(item, "name");
        vo.des = JsonUtil.getString(item, "des");
        int tempLvl = JsonUtil.getInt(item, "use_lvl");
        // A missing or zero use_lvl becomes 1.
        vo.use_lvl = tempLvl == 0 ? 1 : tempLvl;
        // For an id such as "10203005", Substring(6, 2) is "05", giving JieJI 5. Shorter ids or
        // non-digit characters there throw.
        vo.JieJI = int.Parse(id.Substring(6, 2));
        if (item != null)
        {
            object configValue;
            // Each stat key is optional. A missing key leaves the field as it was, so a reused vo
            // keeps its older value. A value that is not numeric text makes the Parse call throw.
            if (item.TryGetValue("iconId", out configValue))
            {
                vo.iconId = configValue.ToString();
            }
            if (item.TryGetValue("src_cid", out configValue))
            {
                vo.srcCid = configValue.ToString();
            }

            if (item.TryGetValue("effects", out configValue))
            {
                vo.efffects = configValue as Dictionary<string, object>;
            }
            if (item.TryGetValue("vipType", out configValue))
            {
                vo.vipType = int.Parse(configValue.ToString());
            }
            if (item.TryGetValue("defence", out configValue))
            {
                vo.defence = int.Parse(configValue.ToString());
            }
            if (item.TryGetValue("health", out configValue))
            {
                // Parsed as an int and then widened into the double hp.
                vo.hp = int.Parse(configValue.ToString());
            }
            if (item.TryGetValue("attackSpeed", out configValue))
            {
                vo.attackSpeed = float.Parse(configValue.ToString());
            }
            if (item.TryGetValue("hit", out configValue))
            {
                vo.hit = int.Parse(configValue.ToString());
            }
            if (item.TryGetValue("dodge", out configValue))
            {
                vo.dodge = int.Parse(configValue.ToString());
            }
            if (item.TryGetValue("mp", out configValue))
            {
                vo.magic = int.Parse(configValue.ToString());
            }
            if (item.TryGetValue("crit", out configValue))
            {
                vo.crit = int.Parse(configValue.ToString());
            }
            if (item.TryGetValue("toughness", out configValue))
            {
                vo.toughness = int.Parse(configValue.ToString());
            }

            if (item.ContainsKey("kind"))
            {
                vo.kind = JsonUtil.getInt(item, "kind");
            }

            // The list is replaced only when "blueAttr" exists. Each of the ten sub-values is read
            // by a dotted path and added in this fixed order only when nonzero, so the list can
            // end up empty.
            if (item.ContainsKey("blueAttr"))
            {
                vo.blueAttr = new List<LegendAttr>();
                float expPer = JsonUtil.getFloat(item, "blueAttr.expPer");
                if (expPer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "expPer";
                    attr.value = expPer;
                    vo.blueAttr.Add(attr);
                }
                float hurtPet = JsonUtil.getFloat(item, "blueAttr.hurtPet");
                if (hurtPet != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "hurtPet";
                    attr.value = hurtPet;
                    vo.blueAttr.Add(attr);
                }
                float mpRecoverKillMonsterPer = JsonUtil.getFloat(item, "blueAttr.mpRecoverKillMonsterPer");
                if (mpRecoverKillMonsterPer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "mpRecoverKillMonsterPer";
                    attr.value = mpRecoverKillMonsterPer;
                    vo.blueAttr.Add(attr);
                }
                float hurtRebound = JsonUtil.getFloat(item, "blueAttr.hurtRebound");
                if (hurtRebound != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "hurtRebound";
                    attr.value = hurtRebound;
                    vo.blueAttr.Add(attr);
                }
                float equipDropPer = JsonUtil.getFloat(item, "blueAttr.equipDropPer");
                if (equipDropPer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "equipDropPer";
                    attr.value = equipDropPer;
                    vo.blueAttr.Add(attr);
                }
                float goldDropPer = JsonUtil.getFloat(item, "blueAttr.goldDropPer");
                if (goldDropPer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "goldDropPer";
                    attr.value = goldDropPer;
                    vo.blueAttr.Add(attr);
                }
                float dodgePer = JsonUtil.getFloat(item, "blueAttr.dodgePer");
                if (dodgePer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "dodgePer";
                    attr.value = dodgePer;
                    vo.blueAttr.Add(attr);
                }
                float force = JsonUtil.getFloat(item, "blueAttr.force");
                if (force != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "force";
                    attr.value = force;
                    vo.blueAttr.Add(attr);
                }
                float attackThreeLevel = JsonUtil.getFloat(item, "blueAttr.attackThreeLevel");
                if (attackThreeLevel != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "attackThreeLevel";
                    attr.value = attackThreeLevel;
                    vo.blueAttr.Add(attr);
                }
                float attackFiveLevel = JsonUtil.getFloat(item, "blueAttr.attackFiveLevel");
                if (attackFiveLevel != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "attackFiveLevel";
                    attr.value = attackFiveLevel;
                    vo.blueAttr.Add(attr);
                }
            }

            // Same pattern with six sub-values. purpleAttr.attackSpeed is kept apart from the
            // attackSpeed field set above.
            if (item.ContainsKey("purpleAttr"))
            {
                vo.purpleAttr = new List<LegendAttr>();
                float attackSpeed = JsonUtil.getFloat(item, "purpleAttr.attackSpeed");
                if (attackSpeed != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "attackSpeed";
                    attr.value = attackSpeed;
                    vo.purpleAttr.Add(attr);
                }
                float attackTotalPer = JsonUtil.getFloat(item, "purpleAttr.attackTotalPer");
                if (attackTotalPer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "attackTotalPer";
                    attr.value = attackTotalPer;
                    vo.purpleAttr.Add(attr);
                }
                float hurtAttach = JsonUtil.getFloat(item, "purpleAttr.hurtAttach");
                if (hurtAttach != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "hurtAttach";
                    attr.value = hurtAttach;
                    vo.purpleAttr.Add(attr);
                }
                float hurtAvoid = JsonUtil.getFloat(item, "purpleAttr.hurtAvoid");
                if (hurtAvoid != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "hurtAvoid";
                    attr.value = hurtAvoid;
                    vo.purpleAttr.Add(attr);
                }
                float hpTotalPer = JsonUtil.getFloat(item, "purpleAttr.hpTotalPer");
                if (hpTotalPer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "hpTotalPer";
                    attr.value = hpTotalPer;
                    vo.purpleAttr.Add(attr);
                }
                float defenseTotalPer = JsonUtil.getFloat(item, "purpleAttr.defenseTotalPer");
                if (defenseTotalPer != 0)
                {
                    LegendAttr attr = new LegendAttr();
                    attr.key = "defenseTotalPer";
                    attr.value = defenseTotalPer;
                    vo.purpleAttr.Add(attr);
                }
            }
            if (item.ContainsKey("score"))
            {
                vo.score = JsonUtil.getInt(item, "score");
            }
            if (item.ContainsKey("sys_price"))
            {
                vo.price = JsonUtil.getInt(item, "sys_price");
            }
            if (item.ContainsKey("auction"))
            {
                vo.auction = JsonUtil.getInt(item, "auction");
            }
            if (item.ContainsKey("validTime"))
            {
                vo.limitTime = JsonUtil.getInt64(item, "validTime");
            }
            if (item.ContainsKey("auction_price"))
            {
                vo.minPrice = JsonUtil.getInt(item, "auction_price");
            }
            if (item.ContainsKey("star"))
            {
                vo.star = JsonUtil.getInt(item, "star");
            }
            if (item.ContainsKey("effValSrc"))
            {
                // Expected to be a two-item list: element 0 is the title effect type and element 1
                // its value.
                List<object> effValSrc = JsonUtil.getMiniObject(item, "effValSrc") as List<object>;
                vo.effTitleType = effValSrc[0].ToString();
                vo.effTitleVal = effValSrc[1].ToString();
            }

            // The icon atlas path uses iconId and falls back to the item id when the config gave
            // no iconId.
            vo.url = UrlManager.ModuleAtlasPath("toolIcon", vo.iconId == null ? id : vo.iconId);
            vo.serverData = false;
        }
        return vo;
    }
    public string srcCid
    {
        get
        {
            return _srcCid;
        }
        set
        {
            _srcCid = value;
        }
    }
    public override void SetEquipInfo(IMsg iMsg)
    {
        // Cleared first so that repeated messages do not stack gems; null gem entries are skipped.
        this.jewel_list.Clear();
        if (iMsg.equipAttr.gemListAttr != null)
        {
            int i = 0;
            while (i < iMsg.equipAttr.gemListAttr.Count)
            {
                GemAttr gem = iMsg.equipAttr.gemListAttr[i];
                if (gem != null)
                {
                    JewelVO jewel = new JewelVO();
                    jewel.index = gem.index;
                    jewel.id = gem.itemId;
                    jewel.attack = gem.attack;
                    jewel.hp = gem.hp;
                    jewel.defense = gem.defense;
                    jewel.critHurt = gem.critHurt;
                    jewel.crit = gem.crit;
                    jewel.hurtAvoid = gem.hurtAvoid;
                    this.jewel_list.Add(jewel);
                }
                i++;
            }
        }
        if (iMsg.equipAttr.strongAttr != null)
        {
            this.Intensify = new IntensifyVO();
            this.Intensify.maxLevel = iMsg.equipAttr.strongAttr.maxLevel;
            this.Intensify.Curattack = iMsg.equipAttr.strongAttr.curLvlAttr.attack;
            this.Intensify.Curdefense = iMsg.equipAttr.strongAttr.curLvlAttr.defense;
            this.Intensify.Curhp = iMsg.equipAttr.strongAttr.curLvlAttr.hp;
            this.Intensify.Nextattack = iMsg.equipAttr.strongAttr.nextLvlAttr.attack;
            this.Intensify.Nextdefense = iMsg.equipAttr.strongAttr.nextLvlAttr.defense;
            this.Intensify.Nexthp = iMsg.equipAttr.strongAttr.nextLvlAttr.hp;
        }
        // Base stats change only when the message has baseAttr; otherwise values from the config
        // fill stay.
        if (iMsg.equipAttr.baseAttr != null)
        {
            this.attack = iMsg.equipAttr.baseAttr.attack;
            this.defence = iMsg.equipAttr.baseAttr.defense;
            this.attackSpeed = iMsg.equipAttr.baseAttr.attackSpeed;
            this.hp = iMsg.equipAttr.baseAttr.hp;
            this.hit = iMsg.equipAttr.baseAttr.hit;
            this.dodge = iMsg.equipAttr.baseAttr.dodge;
            this.magic = iMsg.equipAttr.baseAttr.mp;
        }
        if (iMsg.equipAttr.tzAttr != null)
        {
            this.Taozhuangtype = iMsg.equipAttr.tzAttr.type;
        }

        if (iMsg.equipAttr.juebanAttr != null)
        {
            this.juebanAttr = iMsg.equipAttr.juebanAttr;
        }

        // Rebuilt with four fresh slots on every call, numbered 1 to 4, so nothing carries over
        // from an earlier message.
        extractList = new ExtractUnit[4];


        for (int i = 0; i < 4; i++)
        {
            extractList[i] = new ExtractUnit();
            extractList[i].index = i + 1;

        }

        // Opens the first JingcuiHoleCount slots; a count above 4 would index past the array.
        for (int i = 0; i < iMsg.JingcuiHoleCount; i++)
        {

            extractList[i].openHole = true;
        }

        // Each server entry is matched to a slot by its 1-based indel; an entry whose indel is not
        // 1–4 matches no slot and is dropped.
        for (int i = 0; i < iMsg.jingcuiAttr.Count; i++)
        {

            for (int j = 0; j < extractList.Length; j++)
            {
                if (extractList[j].index == iMsg.jingcuiAttr[i].indel)
                {
                    extractList[j].key = (iMsg.jingcuiAttr[i].key);
                    extractList[j].vaild = (iMsg.jingcuiAttr[i].vaild);



                    // When the config has no entry for the key, the error is logged and the break
                    // ends the search. The slot keeps key and vaild but gets no name, value or
                    // costs.
                    object ext = EquipExtractConfigData.getInstance().extractList[iMsg.jingcuiAttr[i].key];

                    if (ext == null)
                    {
                        DebugManager.LogError("前端配置不存在这个精粹属性:" + iMsg.jingcuiAttr[i].key);

                        break;
                    }



                    extractList[j].occ = JsonUtil.getInt(ext, "occ");
                    extractList[j].color = JsonUtil.getInt(ext, "color");

                    List<object> nameInfo = JsonUtil.getMiniObject(ext, "name") as List<object>;
                    extractList[j].name = nameInfo[0].ToString();

                    // A "%" in the second item of the name list switches the slot to percent
                    // display.
                    extractList[j].showPer = nameInfo[1].ToString() == "%";


                    // Removal costs are picked by the slot's color from the config tables.
                    extractList[j].tackOutCopper = EquipExtractConfigData.getInstance().tackOutCopper[extractList[j].color];
                    extractList[j].tackOutGold = EquipExtractConfigData.getInstance().tackOutGold[extractList[j].color];



                    List<object> valueBounds = JsonUtil.getMiniObject(ext, "value") as List<object>;


                    if (extractList[j].showPer)
                    {
                        // Bounds 0.05 and 0.12 give "(5%—12%)", and a server value of 0.123
                        // becomes 12.3.
                        extractList[j].valueRange = "(" + System.Math.Round(float.Parse(valueBounds[0].ToString()) * 100, 1) + "%—" + System.Math.Round(float.Parse(valueBounds[1].ToString()) * 100, 1) + "%)";

                        extractList[j].value = (float)System.Math.Round(iMsg.jingcuiAttr[i].value * 100, 1);

                    }
                    else
                    {
                        extractList[j].valueRange = "(" + float.Parse(valueBounds[0].ToString()) + "—" + float.Parse(valueBounds[1].ToString()) + ")";
                        // Plain values are truncated toward zero, so 37.9 becomes 37.
                        extractList[j].value = (int)(iMsg.jingcuiAttr[i].value);
                    }
                    // Stops at the first matching slot, so each server entry fills at most one
                    // slot.
                    break;

                }

            }

        }
        this.score = iMsg.score;

        this.synScore = iMsg.totalScore;

        this.star = iMsg.equipAttr.star;

        // The server lists replace the config-built blue and purple lists outright.
        this.blueAttr = iMsg.equipAttr.blueAttr;
        this.purpleAttr = iMsg.equipAttr.purpleAttr;
        this.limitTime = System.Convert.ToInt64(iMsg.remainValidTm);
        this.JieJI = int.Parse(id.Substring(6, 2));
        serverData = true;
        // wingFight takes the message's fight value cast to int, and type is forced to 1 for every
        // server-filled item.
        wingFight = (int)iMsg.fight;
        type = 1;
    }

    public int wingFight = 0;
}
