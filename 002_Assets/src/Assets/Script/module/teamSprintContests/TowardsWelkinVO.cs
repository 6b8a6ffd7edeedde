/*
 * Static state shared by the whole contest module. The proxy writes vote-panel and ranking results
 * here, and the windows and the info panel read them when notified. TwConfig loads the
 * towardsWelkin JSON config on first use and caches the dictionary. VoteData, AttackInfo and
 * RankingData are plain field holders filled from server messages.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class TowardsWelkinVO
{
    public static bool isCanJoin;
    public static VoteData data;
    public static int activityId = 100000019;
    /// <summary>
    /// TowardsWelkinInfoPanel reads this list. A null value keeps that panel hidden, and each
    /// entry's state from 1 to 4 picks its status text.
    /// </summary>
    public static List<AttackInfo> attackInfoList;
    public static List<object> rankingData;
    public static RankingData myRank;

    public static int voteIndex = 0;
    public static bool isOpen = false;
    public static bool isFighting = false;
    public static bool isCanVote;
    public static int myStatue = -1;
    public static int defenceCount;
    public static int voteCount;
    public static Proto.ProtoPairObj timeNotices;
}

public class TwConfig
{
    private static Dictionary<string, object> config = null;
    public static Dictionary<string, object> getConfig()
    {
        // If the loaded config is not a dictionary, the cast gives null and the next call tries to
        // load it again.
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("towardsWelkin") as Dictionary<string, object>;
        }
        return config;
    }
}

public class VoteData
{
	public long attackId;				// 攻击者id
	public AssemblyCSharp.UsData attackData;            // 攻击者数据
	public long attackMoney;            // 攻击者金额
	public long defenceMoney;           // 守擂者金额
	public int myMoney;           // 自己投的金额
	public bool isCanVote;				// 是否可投注
	public bool isCanWatch;				// 是否可围观
	public int leftTime;				// 距离下次开启时间，单位秒
	public int state;					// 1:完整 2:战斗中 3:攻方弃权（守方没有firstUser数据，后端只传ID，但包括不可围观ID） 4:守方弃权
	public int index;                   // 胜利者计数
    public List<AssemblyCSharp.UsData> defenceDataList = new List<AssemblyCSharp.UsData>();    //守方列表
	public List<long> attackIdList = new List<long>();	//挑战者ID列表，（不可围观）
}

public class AttackInfo
{
    public int order;
    public long id;
    public string name;
    public int state;
}

public class RankingData
{
    public int rank;
    public long id;
    public string name;
    public int score;
    public int time;
}
