/*
 * Reads the "goldpoint" configuration once and turns it into lists that the gold point screens
 * query. The shared instance is created on the first GetInstance call, and its constructor parses
 * the config into several lists: cost and unlock level per grade, occupation buttons, grade
 * buttons, part buttons keyed by a string, and item entries tagged with occupation, grade and
 * part. The query methods filter these lists. They look up a grade's cost and cost text, collect
 * the items for one occupation, grade and part, and pick the grade the player's level has
 * unlocked. UpdataHistory rebuilds the history list from a server message on every call.
 * UpdataGoldRedPoint turns whether the player can afford the unlocked grade into a red point
 * state.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

/// <summary>
/// 璧勯噾绋嬪簭閰嶇疆
/// </summary>
public class GoldPointManager
{
    /// <summary>
    /// Created on the first GetInstance call, and the same instance is returned afterwards.
    /// </summary>
    private static GoldPointManager instance;

    /// <summary>
    /// Parsed "goldpoint" config. It is set before any of the Set methods run, and they all read
    /// from it.
    /// </summary>
    private object config;
    public List<GoldButtonData> m_occuList;
    public List<GoldButtonData> m_gradeList;
    /// <summary>
    /// Part buttons keyed by the dictionary keys of "partItemIcon". GetPartList looks them up by
    /// occupation and level written together as one string.
    /// </summary>
    private Dictionary<string, List<GoldButtonData>> m_partDic;
    public List<GoldData> m_GoldDataList;
    public List<OpenGoldData> m_costLevelList;
    public List<GoldHistory> m_historyList;
    public List<object> m_grdeobj;

    public GoldPointManager()
    {
        m_occuList = new List<GoldButtonData>();
        m_gradeList = new List<GoldButtonData>();
        m_GoldDataList = new List<GoldData>();
        m_partDic = new Dictionary<string, List<GoldButtonData>>();
        m_costLevelList = new List<OpenGoldData>();
        m_historyList = new List<GoldHistory>();
        m_grdeobj = new List<object>();

        // The config must be loaded before the setup calls below, because each of them reads from
        // this field.
        config = ConfigManager.getInstance().getMiniJson("goldpoint");

        //閰嶇疆寮€鍚帶鍒堕噾钂?
        List<object> o = JsonUtil.getMiniObject(config, "preposition") as List<object>;
        SetMoney(o);
        //閰嶇疆鑱屼笟鎸夐挳
        SetOccuButton();
        //閰嶇疆椹簭鎸夐挳
        SetGradeButton();
        //閰嶇疆閮ㄤ綅鎸夐挳
        SetPartButton();
        //閰嶇疆璧勯噾搴撳悇绉嶇淮搴︿笅瑁呭鏁版嵁
        SetGoldData();
    }

    //閰嶇疆寮€鍚帶鍒堕噾钂?
    private void SetMoney(List<object> moneyList)
    {
        //娓呯┖褰撳墠鏁版嵁
        m_costLevelList.Clear();
        // With no "preposition" entry, the grade cost list stays empty. Grade lookups then return
        // null, and the level-based grade methods return their defaults.
        if (moneyList == null)
        {
            return;
        }
        OpenGoldData data = null;
        for (int i = 0; i < moneyList.Count; i++)
        {
            data = new OpenGoldData();
            data.m_grade = JsonUtil.getInt(moneyList[i], "grade");
            data.m_openLevel = JsonUtil.getInt(moneyList[i], "openLvl");

            // The "money" pair must have exactly two elements, the money type and then the amount.
            // For example, [1, 500] gives type 1 and cost 500.0. Any other shape leaves
            // m_costMoney null, but the grade is still added.
            List<object> list = JsonUtil.getMiniObject(moneyList[i], "money") as List<object>;
            if (list != null)
            {
                CostMoney money = new CostMoney();
                if (list.Count == 2)
                {
                    money.m_type = Convert.ToInt32(list[0]);
                    money.m_costMoney = double.Parse(list[1].ToString());
                    data.m_costMoney = money;
                }
            }
            m_costLevelList.Add(data);

        }
      
    }
    //閰嶇疆鑱屼笟鎸夐挳
    private void SetOccuButton()
    {
        List<object> listType = JsonUtil.getMiniObject(config, "buttion") as List<object>;
        List<object> listName = JsonUtil.getMiniObject(config, "buttonName") as List<object>;
        if (listType != null && listName != null)
        {
            GoldButtonData data = null;
            // Types and names are paired by index, so the buttons are built only when both lists
            // exist and have the same length.
            if (listType.Count == listName.Count)
            {
                for (int i = 0; i < listType.Count; i++)
                {
                    data = new GoldButtonData(Convert.ToInt32(listType[i]), listName[i].ToString());
                    m_occuList.Add(data);
                }
            }

        }
    }
    //閰嶇疆椹簭鎸夐挳
    private void SetGradeButton()
    {
         // Replaces the empty list set in the constructor, so this field is null when the config
         // has no "buttonList".
         m_grdeobj = JsonUtil.getMiniObject(config, "buttonList") as List<object>;
        string name = JsonUtil.getString(config, "buttonListName");
        if (m_grdeobj != null)
        {
            GoldButtonData data = null;
            for (int i = 0; i < m_grdeobj.Count; i++)
            {
                // Each entry's integer is passed to the "buttonListName" string as format argument
                // 0. For example, entry 3 fills every "{0}" with "3".
                data = new GoldButtonData(Convert.ToInt32(m_grdeobj[i]), string.Format(name, Convert.ToInt32(m_grdeobj[i])));
                m_gradeList.Add(data);
            }

        }
    }
    //閰嶇疆閮ㄤ綅鎸夐挳
    private void SetPartButton()
    {
        List<object> typeList = JsonUtil.getMiniObject(config, "partButton") as List<object>;
        List<object> nameList = JsonUtil.getMiniObject(config, "partName") as List<object>;
        Dictionary<string, object> equipList = JsonUtil.getMiniObject(config, "partItemIcon") as Dictionary<string, object>;

        if (typeList != null && nameList != null && equipList != null)
        {
            GoldButtonData data = null;
            if (typeList.Count == nameList.Count)
            {

                IDictionaryEnumerator iter = equipList.GetEnumerator();
                while (iter.MoveNext())
                {
                    List<object> itemList = iter.Value as List<object>;
                    if (itemList != null)
                    {
                        List<GoldButtonData> listGold = new List<GoldButtonData>();
                        // Each item list is paired by index with typeList and nameList. An item
                        // list longer than those lists would index past their end.
                        for (int i = 0; i < itemList.Count; i++)
                        {
                            data = new GoldButtonData(Convert.ToInt32(typeList[i]), nameList[i].ToString(), itemList[i].ToString());
                            listGold.Add(data);
                        }

                        // Repeated keys overwrite the earlier list, so the last one read wins.
                        if (m_partDic.ContainsKey(iter.Key.ToString()))
                        {
                            m_partDic[iter.Key.ToString()] = listGold;
                        }
                        else
                        {
                            m_partDic.Add(iter.Key.ToString(), listGold);
                        }

                    }

                }
            }

        }
    }
    //鑾峰彇鎸囧畾骞翠唤銆侀┈搴忕殑閮ㄤ綅鍒楄〃
    public List<GoldButtonData> GetPartList(int occu, int level)
    {
        // The key is the two numbers written one after the other. For example, occu 1 and level 23
        // give "123".
        string str = occu.ToString() + level.ToString();
        if (m_partDic.ContainsKey(str))
        {
            List<GoldButtonData> partList = new List<GoldButtonData>();
            for (int i = 0; i < m_partDic[str].Count; i++)
            {
                // Returns fresh copies stamped with the requested occupation and level, so callers
                // can change them without touching the stored buttons. Returns null when the key
                // is absent.
                GoldButtonData data = new GoldButtonData(m_partDic[str][i].m_typeId, m_partDic[str][i].m_name, m_partDic[str][i].m_item, occu, level);
                partList.Add(data);
            }
            return partList;
        }
        return null;

    }
	//鑾峰彇璧勯噾搴撳悇绉嶈绾т笅瑁呭鏁版嵁
    private void SetGoldData()
    {
        m_GoldDataList.Clear();

        Dictionary<string, object> goldData = JsonUtil.getMiniObject(config, "list") as Dictionary<string, object>;
        if (goldData != null)
        {
            List<GoldData> dataList = new List<GoldData>();
            GoldData data = null;
            IDictionaryEnumerator iter = goldData.GetEnumerator();
            // The dictionary keys are ignored. Each value becomes one GoldData added to
            // m_GoldDataList.
            while (iter.MoveNext())
            {
                data = new GoldData();
                data.m_occu = JsonUtil.getInt(iter.Value, "occ");
                data.m_grade = JsonUtil.getInt(iter.Value, "grade");
                data.m_part = JsonUtil.getInt(iter.Value, "part");
                data.m_location = JsonUtil.getInt(iter.Value, "number");
                data.m_itemId = JsonUtil.getString(iter.Value, "itemId");
                data.m_effect = JsonUtil.getBool(iter.Value, "effect");

                dataList.Add(data);
                m_GoldDataList.Add(data);
            }

        }
    }

    public void UpdataHistory(msg.GoldPointEquipList msg)
    {
        m_historyList.Clear();
        GoldHistory goldHistory = null;
        // Walks the message from the end, so the last equip in the message becomes the first
        // history entry.
        for (int i = msg.equipList.Count - 1; i > -1; i--)
        {
            goldHistory = new GoldHistory();
            goldHistory.m_itemId = msg.equipList[i].itemId.ToString();
            goldHistory.m_uuid = msg.equipList[i].uuid;
            goldHistory.m_name = msg.equipList[i].name;

            m_historyList.Add(goldHistory);
        }
    }
    //鑾峰彇椹簭灞炴€т笅瑁呭鏁版嵁鍒楄〃
    public List<GoldData> GetGoldDataList(OccuGradePart dataPart)
    {
        // Returns an empty list when nothing matches occupation, grade and part together. Returns
        // null only if m_GoldDataList has been set to null.
        List<GoldData> goldDataList = null;
        if (m_GoldDataList != null)
        {
            goldDataList = new List<GoldData>();
            for (int i = 0; i < m_GoldDataList.Count; i++)
            {
                if (m_GoldDataList[i].m_occu == dataPart.m_occu)
                {
                    if (m_GoldDataList[i].m_grade == dataPart.m_grade)
                    {
                        if (m_GoldDataList[i].m_part == dataPart.m_part)
                        {
                            goldDataList.Add(m_GoldDataList[i]);
                        }
                    }
                }
            }
        }
        return goldDataList;
      
    }
    //鍒ゆ柇閲戦挶鏄惁瓒冲
    public bool isEnoughMoney(int grade)
    {
        // Uses the first cost entry whose grade matches, and returns false when the grade has no
        // entry.
        OpenGoldData CostOpenData = m_costLevelList.Find(f => f.m_grade == grade);
        if (CostOpenData != null)
        {
            return MoneyConfig.isEnoughMoney(CostOpenData.m_costMoney.m_costMoney, CostOpenData.m_costMoney.m_type);
        }
        return false;
    }
   
    //鑾峰彇鏄剧ず娑堣€楅噾骞時tring
    public string ShowCostStr(int grade)
    {
        // Returns an empty string for a grade with no cost entry.
        string costStr = "";
        OpenGoldData CostOpenData = m_costLevelList.Find(f => f.m_grade == grade);
        if (CostOpenData != null)
        {
            costStr = MoneyConfig.makeMoneyThreeString(CostOpenData.m_costMoney.m_costMoney, CostOpenData.m_costMoney.m_type, true);
        }
        return costStr;
    }
    /// <summary>
    /// Button model. The item, occupation and grade fields keep their defaults ("" and 0) unless
    /// they are passed in, as SetPartButton and GetPartList do.
    /// </summary>
    public class GoldButtonData
    {
        public int m_typeId;
        public string m_name;
        public string m_item;
        public int m_partOucc;
        public int m_partGrade;
        public GoldButtonData(int type, string name, string item = "", int occu = 0, int grade = 0)
        {
            m_typeId = type;
            m_name = name;
            m_item = item;
            m_partOucc = occu;
            m_partGrade = grade;
        }
    }
    public OpenGoldData GetOpenData(int grade)
    {
        return m_costLevelList.Find(f => f.m_grade == grade);
    }

    /// <summary>
    /// Keeps the last entry, in config order, whose unlock level is at or below the player's level.
    /// For example, grades 1, 2 and 3 opening at levels 10, 20 and 30 give grade 2 for a level 25
    /// player. Returns 4 when nothing is unlocked.
    /// </summary>
    public int ReturnShowGrade()
    {
        int grade = 4;
        for (int i = 0; i < m_costLevelList.Count; i++)
        {
            if (m_costLevelList[i].m_openLevel <= PlayerData.getInstance().data.level)
            {
                grade = m_costLevelList[i].m_grade;
            }
        }
        return grade;
    }

    /// <summary>
    /// Same scan as ReturnShowGrade, but returns 0 when nothing is unlocked.
    /// </summary>
    public int ReturnGrade()
    {
        int grade = 0;
        for (int i = 0; i < m_costLevelList.Count; i++)
        {
            if (m_costLevelList[i].m_openLevel <= PlayerData.getInstance().data.level)
            {
                grade = m_costLevelList[i].m_grade;
            }
        }
        return grade;
    }

    /// <summary>
    /// Cost entry found by the last UpdataGoldRedPoint call. It is overwritten on each call.
    /// </summary>
    private OpenGoldData data;

    public void UpdataGoldRedPoint()
    {
        data = GetOpenData(ReturnGrade());
        if (data != null)
        {
            // Compares the grade's cost amount against money type 1, not against the entry's
            // stored m_type.
            if (MoneyConfig.isEnoughMoney(data.m_costMoney.m_costMoney, 1))
            {
                RedPointManager.GetInstance().SetState(RedPointType.GoldPointDo, true);
                return;
            }
        }
        RedPointManager.GetInstance().SetState(RedPointType.GoldPointDo, false);
    }
    public static GoldPointManager GetInstance()
    {
        if (instance == null)
            instance = new GoldPointManager();
        return instance;
    }
      

}
/// <summary>
/// Filter key passed to GetGoldDataList. All three fields must match an entry's fields.
/// </summary>
public class OccuGradePart
{
    public int m_occu;
    public int m_grade;
    public int m_part;

}
/// <summary>
/// One configured item, read from an entry of the config's "list" dictionary.
/// </summary>
public class GoldData
{
    public int m_occu;
    public int m_grade;
    public int m_part;
    /// <summary>
    /// Read from the entry's "number" field.
    /// </summary>
    public int m_location;
    public string m_itemId;
    public bool m_effect;
}
public class GoldHistory
{
    public string m_uuid;
    public string m_itemId;
    public string m_name;
}
/// <summary>
/// Unlock level and cost for one grade, read from the "preposition" config.
/// </summary>
public class OpenGoldData
{
    public int m_grade;
    public int m_openLevel;
    public CostMoney m_costMoney;
}
public class CostMoney
{
    public int m_type;
    public double m_costMoney;
}
