/*
 * Holds the player's achievement state as a lazily created singleton. It sorts achievement ids
 * into claimable and finished lists for the red-point display. AchievementDataHandle clears both
 * lists and walks the seven "allachievement" categories from AchievementConfig. Each id is judged
 * against its config "target" in one of three ways: the overview's points, the counters lv,
 * totalcoin and totalday, or the per-id AchievementCommon records. getdic flattens a category's
 * child groups into one id map. ClearData resets the state the server fills in, but leaves
 * ItemRewardId, cellId and isFirstOpen unchanged.
 */
using System.Collections.Generic;
using msg;

public class AchievementManager {

    /// <summary>
    /// Numbered 0 to 5. No shown code here reads this enum.
    /// </summary>
    public enum AchievementType
    {
        growup = 0,
        petpy = 1,
        equipbuild = 2,
        activity = 3,
        social = 4,
        journey = 5
    }
    private static AchievementManager instance;

    /// <summary>
    /// AchievementDataHandle stops early while this is null.
    /// </summary>
    public AchievementOverview _AchievementOverview;

    /// <summary>
    /// These per-category maps are keyed by achievement id. achieveCount and hadReward in each
    /// record decide the list an id goes into.
    /// </summary>
    public  Dictionary<string, AchievementCommon> _PersonGrownUp;

    public Dictionary<string, AchievementCommon> _PetCulture;

    public Dictionary<string, AchievementCommon> _EquipBuild;

    public Dictionary<string, AchievementCommon> _ActivityDaily;

    public Dictionary<string, AchievementCommon> _SocialRelation;

    public Dictionary<string, AchievementCommon> _KindJourney;

    /// <summary>
    /// These lists hold ids that count as finished in the prefix branches of AchievementDataHandle,
    /// which do not use hadReward.
    /// </summary>
    public List<string> lvList;
    public List<string> richesAchieveList;
    public List<string> CheckInAchieveList;

    /// <summary>
    /// 已经完成的成就ID列表
    /// </summary>
    public List<string> totalFinishIdList;
    /// <summary>
    /// 已达目标，可领取奖励的成就ID列表
    /// </summary>
    public List<string> totalCanGetRewardList;
    /// <summary>
    /// lv, totalday and totalcoin are compared with config targets for ids starting 102001, 107002
    /// and 107001 respectively.
    /// </summary>
    public int lv;
    public int totalday;
    public double totalcoin;

    public AchievementListItem AchievementListItem;
    public AchievementWithSubCell AchievementWithSubCell;
    public AchievementSubItem AchievementSubItem;

    public AchievementCommon _AchievementCommon;
    public string ItemRewardId = "0";
    public string cellId;
    public bool isFirstOpen = true;


    private AchievementManager()
    {
        _PersonGrownUp = new Dictionary<string, AchievementCommon>();
        _PetCulture = new Dictionary<string, AchievementCommon>();
        _EquipBuild = new Dictionary<string, AchievementCommon>();
        _ActivityDaily = new Dictionary<string, AchievementCommon>();
        _SocialRelation = new Dictionary<string, AchievementCommon>();
        _KindJourney = new Dictionary<string, AchievementCommon>();
        lvList = new List<string>();
        richesAchieveList = new List<string>();
        CheckInAchieveList = new List<string>();
        totalFinishIdList = new List<string>();
        totalCanGetRewardList = new List<string>();




    }
    /// <summary>
    /// Creates the instance on the first call, then returns that same object every time.
    /// </summary>
    public static AchievementManager GetInstance() {
        if (instance == null)
        {
            instance = new AchievementManager();
        }
        return instance;
    }


    #region 外部访问函数

    /// <summary>
    /// Requires "allachievement" to have at least seven entries, read by index 0 to 6.
    /// </summary>
    public void AchievementDataHandle() {
        // Both lists are cleared before the null check. A missing overview therefore leaves them
        // empty and does not touch the red point.
        totalCanGetRewardList.Clear();
        totalFinishIdList.Clear();
        List<object> li = JsonUtil.getMiniObject(AchievementConfig.getConfig(), "allachievement") as List<object>;
        Dictionary<string, object> overviewDic = JsonUtil.getMiniObject(AchievementConfig.getConfig(), li[0].ToString() + ".sub_list") as Dictionary<string, object>;
        if (_AchievementOverview == null)
        {
            return;
        }
        foreach (var key in overviewDic)
        {
            Dictionary<string, object> dic = overviewDic[key.Key] as Dictionary<string, object>;
            // Overview ids become claimable once totalPoint reaches target, and finished once they
            // appear in endIdList. One id can land in both lists.
            if (_AchievementOverview.totalPoint >= System.Convert.ToInt32(dic["target"]))
            {
                totalCanGetRewardList.Add(key.Key);
            }
            if (_AchievementOverview.endIdList.Contains(key.Key))
            {
                totalFinishIdList.Add(key.Key);
            }
        }
        Dictionary<string, object> subdic = getdic(li[1].ToString());
        foreach (var key in subdic) {
            Dictionary<string, object> dic = subdic[key.Key] as Dictionary<string, object>;
            if (key.Key.StartsWith("102001"))
            {
                if (lv >= System.Convert.ToInt32(dic["target"]))
                {
                    totalCanGetRewardList.Add(key.Key);
                }
                if (lvList.Contains(key.Key))
                {
                    totalFinishIdList.Add(key.Key);
                }
            }
            else
            {
                if (_PersonGrownUp.ContainsKey(key.Key))
                {
                    // For AchievementCommon records, an achieveCount of 5 against a target of 5
                    // with hadReward 0 is claimable. hadReward 1 is finished whatever the count.
                    // An id with no record goes into neither list.
                    if (_PersonGrownUp[key.Key].achieveCount >= System.Convert.ToInt32(dic["target"]) && _PersonGrownUp[key.Key].hadReward == 0)
                        totalCanGetRewardList.Add(key.Key);
                    else if (_PersonGrownUp[key.Key].hadReward == 1)
                        totalFinishIdList.Add(key.Key);
                }
            }
        }
        Dictionary<string, object> subdic1 = getdic(li[2].ToString());
        foreach (var key in subdic1)
        {
            Dictionary<string, object> dic = subdic1[key.Key] as Dictionary<string, object>;
            if (_PetCulture.ContainsKey(key.Key))
            {
                if (_PetCulture[key.Key].achieveCount >= System.Convert.ToInt32(dic["target"]) && _PetCulture[key.Key].hadReward == 0)
                    totalCanGetRewardList.Add(key.Key);
                else if (_PetCulture[key.Key].hadReward == 1)
                    totalFinishIdList.Add(key.Key);
            }
        }

        Dictionary<string, object> subdic2 = getdic(li[3].ToString());
        foreach (var key in subdic2)
        {
            Dictionary<string, object> dic = subdic2[key.Key] as Dictionary<string, object>;
            if (_EquipBuild.ContainsKey(key.Key))
            {
                if (_EquipBuild[key.Key].achieveCount >= System.Convert.ToInt32(dic["target"]) && _EquipBuild[key.Key].hadReward == 0)
                    totalCanGetRewardList.Add(key.Key);
                else if (_EquipBuild[key.Key].hadReward == 1)
                    totalFinishIdList.Add(key.Key);
            }
        }
        Dictionary<string, object> subdic3 = getdic(li[4].ToString());
        foreach (var key in subdic3)
        {
            Dictionary<string, object> dic = subdic3[key.Key] as Dictionary<string, object>;
            if (_ActivityDaily.ContainsKey(key.Key))
            {
                if (_ActivityDaily[key.Key].achieveCount >= System.Convert.ToInt32(dic["target"]) && _ActivityDaily[key.Key].hadReward == 0)
                    totalCanGetRewardList.Add(key.Key);
                else if (_ActivityDaily[key.Key].hadReward == 1)
                    totalFinishIdList.Add(key.Key);
            }
        }

        Dictionary<string, object> subdic4 = getdic(li[5].ToString());
        foreach (var key in subdic4)
        {
            Dictionary<string, object> dic = subdic4[key.Key] as Dictionary<string, object>;
            if (_SocialRelation.ContainsKey(key.Key))
            {
                if (_SocialRelation[key.Key].achieveCount >= System.Convert.ToInt32(dic["target"]) && _SocialRelation[key.Key].hadReward == 0)
                    totalCanGetRewardList.Add(key.Key);
                else if (_SocialRelation[key.Key].hadReward == 1)
                    totalFinishIdList.Add(key.Key);
            }
        }

        Dictionary<string, object> subdic5 = getdic(li[6].ToString());
        foreach (var key in subdic5)
        {
            Dictionary<string, object> dic = subdic5[key.Key] as Dictionary<string, object>;
            if (key.Key.StartsWith("107001"))
            {
                // This target is parsed as a double to match totalcoin; the other targets are
                // parsed as int.
                if (totalcoin >= System.Convert.ToDouble(dic["target"]))
                {
                    totalCanGetRewardList.Add(key.Key);
                }
                if (richesAchieveList.Contains(key.Key))
                {
                    totalFinishIdList.Add(key.Key);
                }
            }
            else if(key.Key.StartsWith("107002"))
            {
                if (totalday >= System.Convert.ToInt32(dic["target"]))
                {
                    totalCanGetRewardList.Add(key.Key);
                }
                if (CheckInAchieveList.Contains(key.Key))
                {
                    totalFinishIdList.Add(key.Key);
                }
            }
            else
            {
                if (_KindJourney.ContainsKey(key.Key))
                {
                    if (_KindJourney[key.Key].achieveCount >= System.Convert.ToInt32(dic["target"]) && _KindJourney[key.Key].hadReward == 0)
                        totalCanGetRewardList.Add(key.Key);
                    else if (_KindJourney[key.Key].hadReward == 1)
                        totalFinishIdList.Add(key.Key);
                }
            }
        }
        // Ids in the overview and prefix branches can be added to both lists. This pass removes
        // every finished id from the claimable list.
        for (int i = 0; i < totalFinishIdList.Count; i++)
        {
            if (totalCanGetRewardList.Contains(totalFinishIdList[i]))
            {
                totalCanGetRewardList.Remove(totalFinishIdList[i]);
            }
        }
        // Red point 120 turns on only when some reward is claimable and the "Achievement" function
        // is open.
        if (totalCanGetRewardList.Count > 0 && FunctionManager.GetInstance().IsOpenedFunction("Achievement")) {
            RedPointManager.GetInstance().SetState(120, true);
        } else {
            RedPointManager.GetInstance().SetState(120, false);
        }
    }

    #endregion
    #region 数据处理函数
    /// <summary>
    /// Merges the sub_list of every child under id + ".child_list" into one map. If two children
    /// share a key, the first one wins: children A{x, y} and B{y, z} give {x, y from A, z}.
    /// </summary>
    public Dictionary<string, object> getdic(string id) {
        Dictionary<string, object> dic = null;
        Dictionary<string, object> subdic = null;
        Dictionary<string, object> dic1 = new Dictionary<string, object>();

        Dictionary<string, object> personsubdic = JsonUtil.getMiniObject(AchievementConfig.getConfig(), id + ".child_list") as Dictionary<string, object>;
        foreach (var key in personsubdic)
        {
            dic = personsubdic[key.Key] as Dictionary<string, object>;
            subdic = dic["sub_list"] as Dictionary<string, object>;
            foreach (var subkey in subdic) {
                if  (!dic1.ContainsKey(subkey.Key))
                    dic1.Add(subkey.Key,subkey.Value);
            }
        }
         return dic1;
    }

    /// <summary>
    /// Looks up the child group by the first three characters of id, then returns only that child's
    /// sub_list. "102001" reads "102.child_list" and the entry "102001" inside it, so id needs at
    /// least three characters.
    /// </summary>
    public Dictionary<string, object> getsubdic(string id)
    {
        Dictionary<string, object> dic = null;
        Dictionary<string, object> subdic = null;
        Dictionary<string, object> dic1 = new Dictionary<string, object>();

        Dictionary<string, object> personsubdic = JsonUtil.getMiniObject(AchievementConfig.getConfig(), id.Substring(0,3) + ".child_list") as Dictionary<string, object>;
        dic = personsubdic[id] as Dictionary<string, object>;
        subdic = dic["sub_list"] as Dictionary<string, object>;

        return subdic;
    }
    #endregion
    /// <summary>
    /// Clears the collections in place rather than replacing them, so earlier references to them
    /// stay valid but become empty.
    /// </summary>
    public void ClearData() {
        _AchievementOverview = null;
        AchievementListItem = null;
        AchievementWithSubCell = null;
        AchievementSubItem = null;
        _AchievementCommon = null;

        _PersonGrownUp.Clear();
        _PetCulture.Clear();
        _EquipBuild.Clear();
        _ActivityDaily.Clear();
        _SocialRelation.Clear();
        _KindJourney.Clear();

        lvList.Clear();
        richesAchieveList.Clear();
        CheckInAchieveList.Clear();
        totalFinishIdList.Clear();
        totalCanGetRewardList.Clear();

        lv = 0;
        totalday = 0;
        totalcoin = 0;

    }
}
