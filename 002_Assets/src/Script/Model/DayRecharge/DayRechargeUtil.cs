/*
 * Holds the daily recharge configuration and the player's current progress. The constructor parses
 * the "dayRecharge" config into ingotList, the ingot threshold of each tier, and itemList, the
 * rewards of the tier at the same index. DayRechargeProxy fills todayAccount, rewardStateList and
 * the activity ticks from server replies. The query methods read these lists to pick an icon, a
 * progress-bar maximum and a tier to select.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class DayRechargeUtil
{
    private static DayRechargeUtil instance;

    // 保存表中数据。
    public Dictionary<string, Object> dataDict;
    // 每档元宝数量。
    public List<int> ingotList = new List<int>();
    // 每档奖励数量。
    public List<List<ToolVO>> itemList = new List<List<ToolVO>>();

    // 今日充值元宝数量。
    public int todayAccount = 0;
    // 每档奖励领取状态。
    public List<int> rewardStateList = new List<int>();    
    // 活动开始时间的时间戳。
    public long start_tick;
    // 活动结束时间的时间戳。
    public long end_tick;
    // 是否显示入口图标。
    public bool showIcon = true;

    public static DayRechargeUtil GetInstance()
    {
        if (instance == null)
        {
            instance = new DayRechargeUtil();
        }
        return instance;
    }

    // 构造函数。
    public DayRechargeUtil()
    {
        dataDict = ConfigManager.getInstance().getMiniJson("dayRecharge") as Dictionary<string, Object>;

        // A missing or empty config leaves both lists empty.
        if (dataDict == null || dataDict.Count <= 0)
        {
            return;
        }
        List<Object> arr = JsonUtil.getMiniObject(dataDict, "steps") as List<Object>;
        int arrCount = arr.Count;
        for (int i = 0; i < arrCount; i++)
        {
            Dictionary<string, Object> obj = arr[i] as Dictionary<string, Object>;
            ingotList.Add(JsonUtil.getInt(obj, "value"));
            List<Object> _itemList = JsonUtil.getMiniObject(obj, "reward") as List<Object>;
            int _itemListCount = _itemList.Count;
            List<ToolVO> lst = new List<ToolVO>();
            for (int j = 0; j < _itemListCount; j++)
            {
                // Each reward entry is an array holding the item id, the count and the bind value,
                // in that order.
                List<Object> tArr = (JsonUtil.getMiniObject(_itemList, j.ToString()) as List<Object>);
                ToolVO to = MoreUtil.getVoById(tArr[0].ToString());
                to.counts = int.Parse(tArr[1].ToString());
                to.bind = int.Parse(tArr[2].ToString());
                lst.Add(to);
            }
            itemList.Add(lst);
        }
    }

    // 获取人民币对应的元宝的图标的图片名称。
    public static string GetURLByIngotCount(int count)
    {
        List<int> temp = GetInstance().ingotList;

        // Picks the icon of the first threshold that count does not exceed, checking only the
        // first three thresholds. With thresholds 60, 300 and 980, count 300 picks the second icon
        // and 1000 picks the fourth. Counts above the second threshold need at least three
        // entries.
        if (count <= temp[0])
        {
            return UrlManager.ModuleAtlasPath("DayRecharge", "DR_yuanbao");
        }
        else if (count <= temp[1])
        {
            return UrlManager.ModuleAtlasPath("DayRecharge", "DR_jintiao");
        }
        else if (count <= temp[2])
        {
            return UrlManager.ModuleAtlasPath("DayRecharge", "DR_jinzhuan");
        }
        else
        {
            return UrlManager.ModuleAtlasPath("DayRecharge", "DR_yuanbaojinzhuan");
        }
    }

    // 获取进度条需要展示的最大值。
    public int GetMaxValueOfProgressBar()
    {
        // Returns the first threshold strictly above todayAccount, or the last one once every
        // threshold is reached. With 60, 300, 980 and todayAccount 300 it returns 980. An empty
        // ingotList makes the index -1, and the lookup throws.
        int temp;
        int count = ingotList.Count;        
        for (int i = 0; i < count; i++)
        {
            temp = ingotList[i];
            if (todayAccount < temp)
            {
                return temp;
            }
        }
        return ingotList[count - 1];
    }

    // 进入界面时是否需要跳转到可领取或者第一档的下标。
    public int CheckSeletedIndexNeedToJump(int state)
    {
        // With states 2, 0, 0 there is no 1, so state 0 returns index 1 and any other state
        // returns -1.
        int rewardCount = rewardStateList.Count;
        int index = 0;

        // 优先返回可领取的。
		for (; index < rewardCount; index++)
		{
			if (rewardStateList[index] == 1)
			{
				return index;
			}
		}

        // 如果state == 0，可领取的列表没取到的话，就返回第一个未满足的。
        if (state == 0)
        {
            index = 0;
            for (; index < rewardCount; index++)
            {
                if (rewardStateList[index] == 0)
                {
                    return index;
                }
            }
        }

        // 剩下的情况都是-1。
        return -1;
    }
}
