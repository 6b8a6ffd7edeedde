/*
 * Loads the "achievement" config and derives two static id lists from it. getConfig parses the
 * config on first use and caches it. getsubList gathers every sub-achievement id: ids for the
 * first category come from its sub_list, and ids for the others come from
 * AchievementManager.getdic. It then resets UnFinishList to a copy of that list. getunfinishList
 * strips the manager's claimable and finished ids from UnFinishList, so getsubList must run first.
 */
using System.Collections.Generic;
using AssemblyCSharp;


public class AchievementConfig  {

    private static Dictionary<string, object> config = null;

    private static  Dictionary<string,object> childConfig = null;
    public static List<string> allSubList = new List<string>();
    public static List<string> UnFinishList = new List<string>();

    public AchievementConfig()
    {

    }
   /// <summary>
   /// config stays null until the first call, and every later call returns the same cached
   /// dictionary.
   /// </summary>
   public  static Dictionary<string, object> getConfig() {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("achievement") as Dictionary<string, object>;
        }
        return config;
    }
    //获取子类表所有内容
    public static List<string> getsubList(string childid)
    {
        List<object> li = JsonUtil.getMiniObject(getConfig(), "allachievement") as List<object>;
        for (int i = 0; i < li.Count; i++)
        {     
            if (i == 0)
            {
                // Only the first "allachievement" entry is read straight from its sub_list. The
                // others go through getdic, which merges their child_list groups.
                Dictionary<string, object> dic = JsonUtil.getMiniObject(getConfig(), li[i].ToString() + ".sub_list") as Dictionary<string, object>;
                foreach (var item in dic)
                {
                    // allSubList is static and never cleared here, so ids build up across calls.
                    // The Contains check keeps repeated calls from adding duplicates.
                    if (!allSubList.Contains(item.Key))
                        allSubList.Add(item.Key);
                }
            }
            else
            {
                Dictionary<string, object> dic = AchievementManager.GetInstance().getdic(li[i].ToString());
                foreach (var item in dic)
                {
                    if (!allSubList.Contains(item.Key))
                        allSubList.Add(item.Key);
                }
            }
        }
        UnFinishList = new List<string>(allSubList);
        return allSubList;
    }

    /// <summary>
    /// UnFinishList is changed in place. Repeated calls only remove more ids until getsubList
    /// copies allSubList into it again.
    /// </summary>
    public static List<string> getunfinishList()
    {
        for (int i = 0; i < AchievementManager.GetInstance().totalCanGetRewardList.Count; i++)
        {
            if (UnFinishList.Contains(AchievementManager.GetInstance().totalCanGetRewardList[i]))
            {
                UnFinishList.Remove(AchievementManager.GetInstance().totalCanGetRewardList[i]);
            }
        }
        for (int i = 0; i < AchievementManager.GetInstance().totalFinishIdList.Count; i++)
        {
            if (UnFinishList.Contains(AchievementManager.GetInstance().totalFinishIdList[i]))
            {
                UnFinishList.Remove(AchievementManager.GetInstance().totalFinishIdList[i]);
            }
        }

        return UnFinishList;
    }
}
