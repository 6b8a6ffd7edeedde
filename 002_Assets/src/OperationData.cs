/*
 * Plain data holders that the operation activity panels read from. They cover the high-activity
 * left and right lists, the spending-ranking tiers and names with end time and state, the
 * fireworks price, icon and rewards, and the egg-smashing state with eggs, rewards, milestone
 * rewards and history. Every list field starts empty rather than null, so readers can take Count
 * without a null check. RewardItemData is the shared item-id-and-count pair.
 */
using System.Collections.Generic;
using msg;

 public class  OperationData
{

}

public class OperationHighData
{
    public List<OperationHighLeftData> m_leftData = new List<OperationHighLeftData>();
    public List<OperationHighRightData> m_rightData = new List<OperationHighRightData>();
    public  int m_currentCount=0;
    public msg.ActivityBase activityBase;
};

public class OperationHighLeftData
{
    public int m_index = 0;
    public int m_HighCount = 0;
    public int m_finished = 0;
    public List<RewardItemData> m_listItem = new List<RewardItemData>();

    

}


public class OperationHighRightData
{
    public string m_id;
    public string m_name;
    public int m_shorId = 0;
    public int m_allNum = 0;
    public int m_countNum = 0;
    public string m_iconId;
    public string m_des;
    public int m_type = 0;
    public string m_openType;
    public int m_hightCount = 0;
}

public class OperationCostData
{
    public List<OperationCostRankOne> m_costRankList = new List<OperationCostRankOne>();
    public List<OperationCostRankName> m_rankName = new List<OperationCostRankName>();
    public int m_rankCostMin=0;
    /// <summary>
    /// OperationCostPanel subtracts the tick divided by 1000 from this to get the remaining time; a
    /// value of 0 or less means no countdown.
    /// </summary>
    public long m_endTime=0;
    /// <summary>
    /// OperationCostPanel treats 1 as the state that shows the alternate tip and no countdown.
    /// </summary>
    public int m_state = 0;

}

public class OperationCostRankOne
{
    /// <summary>
    /// Tier number: OperationCostCell uses it in the title, for the gradient of tiers 1 to 3, and
    /// for the tier-1 effect.
    /// </summary>
    public int m_index;
    public List<RewardItemData> m_rewardL = new List<RewardItemData>();

}

public class OperationCostRankName
{
    public int m_index;
    public string m_name;
 
}

public class OperationFireworksData
{
    /// <summary>
    /// Used the same way as m_endTime: remaining time is this minus the tick divided by 1000.
    /// </summary>
    public long m_closeTime;
    public string m_iconId;
    /// <summary>
    /// Price shown on the buy buttons and checked with MoneyConfig.isEnoughMoney for money type 3
    /// before the purchase notification is sent.
    /// </summary>
    public int m_countMoney;
    public List<RewardItemData> m_listReward = new List<RewardItemData>();
    /// <summary>
    /// Created non-null; OperationFireworksRewards reads its id and count to add the received item
    /// to its fly-in list.
    /// </summary>
    public RewardItemData m_getIcom = new RewardItemData();

}

/// <summary>
/// 砸蛋
/// </summary>
public class  SmashEggData
{
    public bool m_isOpen = false;
    public long m_closeTime = 0;
    public long m_freeTime = 0;
    public int m_freeCount=0;
    public int m_frashOneCount = 0;
    public int m_hasHitAllCount = 0;
    public int m_allCount;
    public int m_hasHitCount = 0;
    public int m_plusCount=0;
    public int m_freeFrush = 0;
    public int m_sid = 0;
    public List<SmashEggInfo> m_smashEggList = new List<SmashEggInfo>();
    public List<SmashEggRewardData> m_listItem = new List<SmashEggRewardData>();
    public List<SmashEggGetReward> m_getItemList = new List<SmashEggGetReward>();
    public List<EggValue> m_haveReward = new List<EggValue>();
    public List<string> m_historyList = new List<string>(); 

}

public class SmashEggInfo
{
    public int m_index = 0;
    public int m_state = 0;
    public bool m_freeEgg = false;
    public bool m_isRare = false;
}


public class SmashEggRewardData
{
    public bool m_isTopPrize = false;
    public RewardItemData m_data = new RewardItemData();
}

public class SmashEggGetReward
{
    public int m_id = 0;
    public int m_needCount = 0;
    public int m_state = 0;
    public List<RewardItemData> m_rewardList= new List<RewardItemData>();

}

public  class RewardItemData
{
    public string m_itemId;
    public int m_itemCount;
}
