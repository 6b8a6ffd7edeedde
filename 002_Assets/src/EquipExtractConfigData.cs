/*
 * Loads the equipment-extraction settings once from the "EquipWash" config's "equip_jingcui" node
 * into a lazily created shared instance. ReadEquipExtractConfig must run before any public field
 * is read, and a static guard turns later calls into no-ops. The cost item is resolved from the
 * item table, and the three numeric lists become dictionaries keyed by 1-based position.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class EquipExtractConfigData
{
    /// <summary>
    /// Created on the first getInstance call; every later call returns the same object.
    /// </summary>
    private static EquipExtractConfigData instance;
    public static EquipExtractConfigData getInstance()
    {
        if (instance == null)
        {
            instance = new EquipExtractConfigData();
        }
        return instance;
    }
    /// <summary>
    /// Holds the parsed node and acts as the run-once guard for ReadEquipExtractConfig.
    /// </summary>
    private static object extractData = null;
    public Dictionary<string, object> extractList;
    public ToolVO costItem;
    public Dictionary<int, int> costCount;
    public Dictionary<int, float> tackOutCopper;
    public Dictionary<int, float> tackOutGold;
    public void ReadEquipExtractConfig()
    {
        if (extractData == null)
        {
            extractData = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("EquipWash"), "equip_jingcui");
            // The item id is read as a 64-bit integer and turned into a string because the lookup
            // takes a string key.
            costItem = MoreUtil.getVoById(JsonUtil.getInt64(extractData, "dakongCost.item").ToString());
            if (costItem == null)
            {
                DebugManager.LogError("消耗物品不存在item表");
            }
            List<object> costCountObj = JsonUtil.getMiniObject(extractData, "dakongCost.count") as List<object>;
            costCount = new Dictionary<int, int>();
            // The keys are 1-based positions: a count list of [1, 2, 5] becomes {1:1, 2:2, 3:5}.
            // Each entry is parsed from its text, so an entry that is not an integer throws.
            for (int i = 0; i < costCountObj.Count; i++)
            {
                costCount.Add(i + 1, int.Parse(costCountObj[i].ToString()));
            }
            List<object> tackOuteCopperObj = JsonUtil.getMiniObject(extractData, "copper") as List<object>;
            tackOutCopper = new Dictionary<int, float>();
            for (int i = 0; i < tackOuteCopperObj.Count; i++)
            {
                // This parses the same way as costCount but allows fractional values: [0.5, 0.8]
                // becomes {1:0.5, 2:0.8}.
                tackOutCopper.Add(i + 1, float.Parse(tackOuteCopperObj[i].ToString()));
            }
            List<object> tackOuteGoldObj = JsonUtil.getMiniObject(extractData, "gold") as List<object>;
            tackOutGold = new Dictionary<int, float>();
            for (int i = 0; i < tackOuteGoldObj.Count; i++)
            {
                tackOutGold.Add(i + 1, float.Parse(tackOuteGoldObj[i].ToString()));
            }
            // This is kept as the raw string-keyed node with no further parsing.
            extractList = JsonUtil.getMiniObject(extractData, "list") as Dictionary<string, object>;
        }

    }
}
