/*
 * Builds item value objects from the item config. PackVo sends ids whose first type from
 * ToolUtil.getFirstType is 1 to equip and every other id to props, and each builder copies the row
 * from PackConfig.getItemByID into an EquipVO or PropsVO. A missing config, a throwing lookup or a
 * null row gives null, so callers of getVoById must handle null. Optional fields are copied only
 * when their key is present, while the rest are read through JsonUtil every time. The appearance
 * flags come from digits of the id string itself, through the private helpers at the end.
 */
using AssemblyCSharp;
using System.Collections.Generic;

public class MoreUtil
{
    public MoreUtil()
    {
    }

    //获取道具
    public static ToolVO PackVo(string id)
    {
        
        // The first type decides the builder: 1 goes to equip, and anything else, including
        // unrecognised values, goes to props.
        int type = ToolUtil.getFirstType(id);
        ToolVO vo = null;
        if (type == 1)
        {
            vo = MoreUtil.equip(id);
        }
        else
        {
            vo = MoreUtil.props(id);
        }
        if (vo != null)
        {
            // Only a non-null result gets the type, so a failed lookup still comes back as null.
            vo.type = type;
        }
        return vo;
    }
    //获取道具
    public static ToolVO getVoById(string id)
    {
        // The new ToolVO is replaced by PackVo's result, so this returns null when the config has
        // no row for the id.
        ToolVO vo = new ToolVO();
        vo = PackVo(id);
        return vo;
    }

    public static ToolVO getVoById(double id)
    {
        // The number goes through double.ToString, so an integral value such as 101001 becomes the
        // id string "101001".
        return getVoById(id.ToString());
    }
    //装备
    public static ToolVO equip(string id)
    {
        // Returns null without a warning when the item config isn't loaded; only a failed or empty
        // lookup below logs one.
        if (PackConfig.getItemConfig() == null)
            return null;
        Dictionary<string, object> itemById;
        try
        {
            // A lookup that throws is treated the same as a missing row: it logs a warning and
            // returns null.
            itemById = PackConfig.getItemByID(id.ToString());
        }
        catch
        {
            DebugManager.LogWarning("PackConfig找不到id为:" + id + "的装备");
            return null;
        }
        if (itemById == null)
        {
            DebugManager.LogWarning("PackConfig找不到id为:" + id + "的装备");
            return null;
        }
        EquipVO equipVo = new EquipVO();
        equipVo.id = id;
        // Every built vo starts as a single item, and counts is never read from the config.
        equipVo.counts = 1L;
        equipVo.name = JsonUtil.getString(itemById, "name");
        equipVo.auction = JsonUtil.getInt(itemById, "auction");
        if (itemById.ContainsKey("goldPrice"))
            equipVo.goldPrice = JsonUtil.getInt(itemById, "goldPrice");
        // A use level of 0 is raised to 1, so a row with use_lvl 0 gets level 1 while 30 stays 30;
        // props keeps 0 as it is.
        int num = JsonUtil.getInt(itemById, "use_lvl");
        equipVo.use_lvl = num == 0 ? 1 : num;
        equipVo.des = JsonUtil.getString(itemById, "des");
        if (itemById.ContainsKey("gain_des"))
            equipVo.gainDes = JsonUtil.getString(itemById, "gain_des");
        equipVo.sellMoneyType = JsonUtil.getInt(itemById, "money_type");
        equipVo.price = JsonUtil.getInt(itemById, "sys_price");
        equipVo.minPrice = JsonUtil.getInt(itemById, "BaoDiJiaGe");
        equipVo.TuiJianPrice = JsonUtil.getInt(itemById, "auction_price");
        // showModel is true only for the value 1, and any other value gives false; when the key is
        // absent the field keeps its default.
        if (itemById.ContainsKey("showModel"))
            equipVo.showModel = JsonUtil.getInt(itemById, "showModel") == 1;
        if (itemById.ContainsKey("defence"))
            equipVo.defence = JsonUtil.getInt(itemById, "defence");
        if (itemById.ContainsKey("health"))
            equipVo.hp = JsonUtil.getInt(itemById, "health");
        if (itemById.ContainsKey("hit"))
            equipVo.hit = JsonUtil.getInt(itemById, "hit");
        if (itemById.ContainsKey("dodge"))
            equipVo.dodge = JsonUtil.getInt(itemById, "dodge");
        if (itemById.ContainsKey("crit"))
            equipVo.crit = JsonUtil.getInt(itemById, "crit");
        if (itemById.ContainsKey("toughness"))
            equipVo.toughness = JsonUtil.getInt(itemById, "toughness");
        if (itemById.ContainsKey("src_cid"))
            equipVo.srcCid = JsonUtil.getString(itemById, "src_cid");
        if (itemById.ContainsKey("type"))
            equipVo.type = JsonUtil.getInt(itemById, "type");
        if (itemById.ContainsKey("star"))
            equipVo.star = JsonUtil.getInt(itemById, "star");
        if (itemById.ContainsKey("effValSrc"))
        {
            // Only the first two entries are read, as title type and then title value, so the list
            // needs at least two elements.
            List<object> miniObject = JsonUtil.getMiniObject(itemById, "effValSrc") as List<object>;
            equipVo.effTitleType = miniObject[0].ToString();
            equipVo.effTitleVal = miniObject[1].ToString();
        }
        if (itemById.ContainsKey("TestUse"))
        {
            equipVo.TestUse = JsonUtil.getInt(itemById, "TestUse");
        }
        if (itemById.ContainsKey("AutoUse"))
        {
            equipVo.autoUse = JsonUtil.getInt(itemById, "AutoUse");
        }
        if (itemById.ContainsKey("winIndex"))
        {
            // Entries are appended to the vo's existing winIndex list, each one converted with
            // ToString.
            List<object> miniObject = JsonUtil.getMiniObject(itemById, "winIndex") as List<object>;
            if (miniObject != null)
            {
                for (int index = 0; index < miniObject.Count; ++index)
                    equipVo.winIndex.Add(miniObject[index].ToString());
            }
        }
        if (itemById.ContainsKey("effects"))
            equipVo.efffects = JsonUtil.getMiniObject(itemById, "effects") as Dictionary<string, object>;
        equipVo.cannotDestroy = JsonUtil.getInt(itemById, "cannotDestroy");
        if (itemById.ContainsKey("iconId"))
            equipVo.iconId = JsonUtil.getString(itemById, "iconId");
        if (itemById.ContainsKey("vipType"))
            equipVo.vipType = JsonUtil.getInt(itemById, "vipType");
        if (itemById.ContainsKey("UnionScore"))
        {
            // Scores are written by index into the vo's existing UnionScore array, so the config
            // list may not be longer than that array, and each entry must parse as an int.
            List<object> miniObject = JsonUtil.getMiniObject(itemById, "UnionScore") as List<object>;
            for (int index = 0; index < miniObject.Count; ++index)
            {
                equipVo.UnionScore[index] = int.Parse(miniObject[index].ToString());
            }
        }
        if (itemById.ContainsKey("sellConfirm")) 
        {
            equipVo.fastSell = JsonUtil.getInt(itemById, "sellConfirm");
        }
        if (itemById.ContainsKey("value"))
        {
            List<object> miniObject = JsonUtil.getMiniObject(itemById, "value") as List<object>;
            equipVo.valueList = new List<double>();
            for (int index = 0; index < miniObject.Count; ++index)
            {
                float result = 0.0f;
                // TryParse leaves 0 for an entry it can't parse, so "1.5" gives 1.5 and "abc"
                // gives 0; because the value is parsed as a float before widening to double, 0.1
                // is stored as about 0.10000000149.
                float.TryParse(miniObject[index].ToString(), out result);
                equipVo.valueList.Add((double)result);
            }
        }
        if (itemById.ContainsKey("gain_id"))
        {
            List<object> miniObject = JsonUtil.getMiniObject(itemById, "gain_id") as List<object>;
            equipVo.gainList = new List<string[]>();
            // Each inner list becomes a string array, so [[3, "101"], [7]] gives {"3","101"} and
            // {"7"}; every entry must itself be a list.
            for (int index1 = 0; index1 < miniObject.Count; ++index1)
            {
                List<object> list = miniObject[index1] as List<object>;
                string[] forIndex = new string[list.Count];
                for (int index2 = 0; index2 < list.Count; ++index2)
                {
                    forIndex[index2] = list[index2].ToString();
                }
                equipVo.gainList.Add(forIndex);
            }
        }
        // The icon path uses iconId when the row set one and falls back to the item id otherwise.
        equipVo.url = UrlManager.ModuleAtlasPath("toolIcon", (object)equipVo.iconId == null ? id : equipVo.iconId);
        // For equipment the appearance flag comes only from the sixth character of the id, and the
        // text flag is always false.
        equipVo.isSppearance = MoreUtil.isEquipSppearance(id.ToString());
        equipVo.isSppearancetext = false;
        return equipVo;
    }
    //道具
    public static ToolVO props(string id)
    {
        // A fresh PropsVO is filled by the two-argument overload.
        PropsVO PropsVo = new PropsVO();
        return props(id, PropsVo);
    }
    //道具
    public static ToolVO props(string id, PropsVO resultVO)
    {
        // The failure rules match equip: the result is null, with a warning only when the lookup
        // throws or finds nothing, and resultVO is left untouched.
        if (PackConfig.getItemConfig() == null)
            return null;
        Dictionary<string, object> itemById;
        try
        {
            itemById = PackConfig.getItemByID(id.ToString());
        }
        catch
        {
            DebugManager.LogWarning("PackConfig找不到id为:" + id + "的道具");
            return null;
        }
        if (itemById == null)
        {
            DebugManager.LogWarning("PackConfig找不到id为:" + id + "的道具");
            return null;
        }
        // The caller's resultVO is filled in place and returned, which lets a caller pass a
        // PropsVO subclass or an instance it wants reused.
        resultVO.id = id;
        resultVO.counts = 1L;
        resultVO.name = JsonUtil.getString(itemById, "name");
        resultVO.auction = JsonUtil.getInt(itemById, "auction");
        if (itemById != null)
        {
            if (itemById.ContainsKey("goldPrice"))
                resultVO.goldPrice = JsonUtil.getInt(itemById, "goldPrice");
            // Unlike equip, a use level of 0 is kept as 0 here.
            resultVO.use_lvl = JsonUtil.getInt(itemById, "use_lvl");
            resultVO.des = JsonUtil.getString(itemById, "des");
            if (itemById.ContainsKey("gain_des"))
                resultVO.gainDes = JsonUtil.getString(itemById, "gain_des");
            resultVO.sellMoneyType = JsonUtil.getInt(itemById, "money_type");
            resultVO.price = JsonUtil.getInt(itemById, "sys_price");
            // buyPrice comes from "price" while price holds "sys_price", so the two keys feed
            // different fields.
            resultVO.buyPrice = JsonUtil.getInt(itemById, "price");
            resultVO.minPrice = JsonUtil.getInt(itemById, "BaoDiJiaGe");
            resultVO.TuiJianPrice = JsonUtil.getInt(itemById, "auction_price");
            resultVO.unUse = JsonUtil.getInt(itemById, "unUse");
            // This is assigned even when the key is absent, giving false unless the value read is
            // 1.
            resultVO.showModel = JsonUtil.getInt(itemById, "showModel") == 1;
            resultVO.cannotDestroy = JsonUtil.getInt(itemById, "cannotDestroy");
            if (itemById.ContainsKey("model"))
                resultVO.model = JsonUtil.getString(itemById, "model");
            if (itemById.ContainsKey("use_des"))
                resultVO.shortDes = JsonUtil.getString(itemById, "use_des");
            if (itemById.ContainsKey("type"))
                resultVO.type = JsonUtil.getInt(itemById, "type");
            if (itemById.ContainsKey("winIndex"))
            {
                List<object> miniObject = JsonUtil.getMiniObject(itemById, "winIndex") as List<object>;
                if (miniObject != null)
                {
                    for (int index = 0; index < miniObject.Count; ++index)
                        resultVO.winIndex.Add(miniObject[index].ToString());
                }
            }
            if (itemById.ContainsKey("iconId"))
                resultVO.iconId = JsonUtil.getString(itemById, "iconId");
            if (itemById.ContainsKey("batchUse"))
                resultVO.batchUse = JsonUtil.getInt(itemById, "batchUse") == 1;
            if (itemById.ContainsKey("attribute"))
                resultVO.proList = JsonUtil.getMiniObject(itemById, "attribute") as List<object>;
            if (itemById.ContainsKey("useFlyTxt"))
            {
                resultVO.useFlyTxt = JsonUtil.getString(itemById, "useFlyTxt");
            }
            if (itemById.ContainsKey("overlap"))
            {
                // overlap is read as a 64-bit value, unlike the int fields around it.
                resultVO.overlap = JsonUtil.getInt64(itemById, "overlap");
            }
            if (itemById.ContainsKey("kind"))
            {
                resultVO.kind = JsonUtil.getInt(itemById, "kind");
            }
            if (itemById.ContainsKey("itemList"))
            {
                Dictionary<string, object> miniObject = JsonUtil.getMiniObject(itemById, "itemList") as Dictionary<string, object>;
                // BoxItemCount starts as the number of entries in the itemList map, so three
                // entries give 3; the fayin or shenhun branch below replaces it when present.
                resultVO.BoxItemCount = miniObject.Count;
            }
            if (itemById.ContainsKey("sellConfirm")) 
            {
                resultVO.fastSell = JsonUtil.getInt(itemById, "sellConfirm");
            }
            if (itemById.ContainsKey("fayin"))
            {
                // The count comes from the second element of the list read under the "fayin.count"
                // key, so [x, "12"] gives 12; if that read is not a list, the itemList count
                // stays.
                List<object> miniObject = JsonUtil.getMiniObject(itemById, "fayin.count") as List<object>;
                if (miniObject != null) {
                    resultVO.BoxItemCount = int.Parse(miniObject[1].ToString());
                }                
            }
            else if (itemById.ContainsKey("shenhun"))
            {        
                // This branch is checked only when fayin is absent, so fayin wins when a row has
                // both keys; here the value must be a list of at least two entries whose second
                // entry is an integer.
                List<object> miniObject = JsonUtil.getMiniObject(itemById, "shenhun.count") as List<object>;     
                resultVO.BoxItemCount = int.Parse(miniObject[1].ToString());             
            }
            if (itemById.ContainsKey("TestUse"))
            {
                resultVO.TestUse = JsonUtil.getInt(itemById, "TestUse");
            }
            if (itemById.ContainsKey("AutoUse"))
            {
                resultVO.autoUse = JsonUtil.getInt(itemById, "AutoUse");
            }
            if (itemById.ContainsKey("gold"))
            {
                resultVO.costMoney = JsonUtil.getInt(itemById, "gold");
            }
            if (itemById.ContainsKey("useFunctionOpen"))
                resultVO.useFunctionOpen = JsonUtil.getString(itemById, "useFunctionOpen");
            if (itemById.ContainsKey("gain_id"))
            {
                List<object> miniObject = JsonUtil.getMiniObject(itemById, "gain_id") as List<object>;
                resultVO.gainList = new List<string[]>();

                for (int index1 = 0; index1 < miniObject.Count; ++index1)
                {
                    List<object> list = miniObject[index1] as List<object>;
                    Dictionary<int, object> maps = miniObject[index1] as Dictionary<int, object>;                    
                    // Only non-empty inner lists are kept and other entries are skipped, so
                    // gainList can be shorter than the config list.
                    if (list != null && list.Count > 0)
                    {
                        string[] forIndex = new string[list.Count];

                        for (int index2 = 0; index2 < list.Count; ++index2)
                        {
                            forIndex[index2] = list[index2].ToString();
                        }                        
                        resultVO.gainList.Add(forIndex);
                    }
                }
            }
            if (itemById.ContainsKey("value"))
            {
                List<object> miniObject = JsonUtil.getMiniObject(itemById, "value") as List<object>;
                resultVO.valueList = new List<double>();
                for (int index = 0; index < miniObject.Count; ++index)
                {
                    float result = 0.0f;
                    float.TryParse(miniObject[index].ToString(), out result);
                    resultVO.valueList.Add((double)result);
                }
            }
            if (itemById.ContainsKey("src_cid"))
            {
                // Props store src_cid in m_scrCid, whereas equip stores it in srcCid.
                resultVO.m_scrCid = JsonUtil.getString(itemById, "src_cid");
            }
        }
        resultVO.url = UrlManager.ModuleAtlasPath("toolIcon", (object)resultVO.iconId == null ? id : resultVO.iconId);
        // Props get both flags from the id prefix: isSppearance adds the 603 rule, while the text
        // flag covers the listed prefixes only.
        resultVO.isSppearance = MoreUtil.isSppearance(id.ToString());
        resultVO.isSppearancetext = MoreUtil.isEquipSppearancetext(id.ToString());
        return resultVO;
    }

    private static bool isSppearance(string id)
    {
        // The first three characters must be digits, so an id shorter than three characters or
        // starting with non-digits throws; a prefix of "000" gives 0 and returns false.
        string str = id.Substring(0, 3);
        int num = int.Parse(str);
        if (num != 0)
        {
            switch (num)
            {
                // These six prefixes always count as appearance items.
                case 313:
                case 314:
                case 401:
                case 422:
                case 427:
                case 428:
                    return true;
            }
            if (num == 603)
            {
                // For prefix 603 the sixth character decides, with digits 4 to 9 giving true and 0
                // to 3 giving false; "603005" gives true and "603002" gives false.
                string index = id.Substring(5, 1);
                int result = int.Parse(index);
                if (result != 0)
                {
                    return result >= 4;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        return false;
    }

    private static bool isEquipSppearance(string id)
    {
        // The sixth character is read as a digit, so the id needs at least six characters;
        // "120004" yields true and "120001" yields false.
        string index = id.Substring(5, 1);
        int result = int.Parse(index);
        if (result != 0)
        {
            return result >= 4;
        }
        else
            return false;
    }

    private static bool isEquipSppearancetext(string id)
    {
        // This uses the same prefix list as isSppearance but without the 603 rule, so a 603 id is
        // never flagged for text.
        string str = id.Substring(0, 3);
        int num = int.Parse(str);
        if (num != 0)
        {
            switch (num)
            {
                case 313:
                case 314:
                case 401:
                case 422:
                case 427:
                case 428:
                    return true;
            }
        }
        return false;
    }
}
