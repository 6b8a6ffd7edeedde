/*
 * Holds wash state shared across screens: the selected cell, a lock attribute list, and a per-slot
 * table rebuilt whenever xilianlist is assigned. The setter converts each msg.Xilian into an
 * EquipPartWashVO keyed by its number. It parses iMsg JSON into EquipWashVO entries numbered from
 * 1, takes min and max from the first two "range" values, and takes the lock flag from the check
 * whose name matches the attribute.
 */
using System.Collections.Generic;

using log4net;
using MiniJSON;
using msg;
using ProtoBuf;

public class EquipWashData
{
    public static List<string> lockattr = new List<string>();
    public static EquipWashCell NowEquipWashCell;
    public static LuaInterface.LuaTable GetEquipWashlist()
    {
        // Exposes the slot table to Lua as a table.
        return LuaUtil.createLuaTable(EquipWashlist);
    }

    //装备洗练数据等级空间
    public static Dictionary<int, EquipPartWashVO> EquipWashlist = new Dictionary<int, EquipPartWashVO> { };
    private static msg.Xilians _xilianlist;
    public static msg.Xilians xilianlist
    {
        get
        {
            return _xilianlist;
        }
        set
        {
            _xilianlist = value;
            // Entries are added or replaced but never removed, so a slot missing from a new list
            // keeps its old data; assigning null throws here.
            foreach (msg.Xilian xilian in _xilianlist.xilianList)
            {
                EquipPartWashVO partWash = new EquipPartWashVO();
                partWash.count = xilian.count;
                partWash.number = xilian.number;
                partWash.score = xilian.score;
                partWash.openLvl = xilian.openLvl;
                // An empty iMsg leaves the slot with no attributes.
                if (xilian.iMsg != "")
                {
                    List<object> objArr = MiniJSON.Json.Deserialize(xilian.iMsg) as List<object>;
                    int i = 1;
                    foreach (object attrObj in objArr)
                    {
                        EquipWashVO washVo = new EquipWashVO();

                        washVo.attribute_name = JsonUtil.getString(attrObj, "name");

                        washVo.color = JsonUtil.getInt(attrObj, "color");

                        washVo.currPro = JsonUtil.getFloat(attrObj, "random");

                        List<object> rangeList = JsonUtil.getMiniObject(attrObj, "range") as List<object>;
                        washVo.minPro = float.Parse(rangeList[0].ToString());

                        washVo.maxPro = float.Parse(rangeList[1].ToString());

                        // If several checks share the attribute's name, the last one wins; with no
                        // match, islock keeps its default.
                        for (int j = 0; j < xilian.checks.Count; j++)
                        {
                            XilianCheck check = xilian.checks[j];
                            if (check.name == washVo.attribute_name)
                            {
                                washVo.islock = check.check;
                            }
                        }
                       
                        partWash.EquipWashlist[i] = washVo;
                        i++;
                    }
                }
                EquipWashlist[(int)partWash.number] = partWash;
            }
        }
    }
}
