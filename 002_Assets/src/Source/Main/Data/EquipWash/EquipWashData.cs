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
            foreach (msg.Xilian f in _xilianlist.xilianList)
            {
                EquipPartWashVO _EquipWashlist = new EquipPartWashVO();
                _EquipWashlist.count = f.count;
                _EquipWashlist.number = f.number;
                _EquipWashlist.score = f.score;
                _EquipWashlist.openLvl = f.openLvl;
                if (f.iMsg != "")
                {
                    List<object> objArr = MiniJSON.Json.Deserialize(f.iMsg) as List<object>;
                    int i = 1;
                    foreach (object obj in objArr)
                    {
                        EquipWashVO s = new EquipWashVO();

                        s.attribute_name = JsonUtil.getString(obj, "name");

                        s.color = JsonUtil.getInt(obj, "color");

                        s.currPro = JsonUtil.getFloat(obj, "random");

                        List<object> rangeList = JsonUtil.getMiniObject(obj, "range") as List<object>;
                        s.minPro = float.Parse(rangeList[0].ToString());

                        s.maxPro = float.Parse(rangeList[1].ToString());

                        for (int ff = 0; ff < f.checks.Count; ff++)
                        {
                            XilianCheck a = f.checks[ff];
                            if (a.name == s.attribute_name)
                            {
                                s.islock = a.check;
                            }
                        }
                       
                        _EquipWashlist.EquipWashlist[i] = s;
                        i++;
                    }
                }
                EquipWashlist[(int)_EquipWashlist.number] = _EquipWashlist;
            }
        }
    }
}
