/*
 * A lazily created singleton that holds the lucky draw's state: activity info, draw costs, the
 * pool, the player's luck score, announcements, exchange items and wheel rewards. The three lists
 * start empty rather than null.
 */
using System.Collections.Generic;
using msg;

/// <summary>
/// 幸运大抽奖 (RotatePanelWindow) 的数据, ActivityProxy 收到服务器消息时填
/// </summary>
public class RotatePanelManager
{
    private static RotatePanelManager instance;

    public static RotatePanelManager getInstance()
    {
        if (instance == null)
            instance = new RotatePanelManager();
        return instance;
    }

    /// <summary>活动时间</summary>
    public ActivityBase baseInfo;
    /// <summary>抽一次/十次的元宝</summary>
    public int oneGold;
    public int tenGold;
    /// <summary>奖池的元宝</summary>
    public int poolTotleGold;
    /// <summary>个人幸运值</summary>
    public int totleScore;
    /// <summary>中奖公告 (最多50条)</summary>
    public List<LuckyBonusMsg> msgList = new List<LuckyBonusMsg>();
    /// <summary>幸运值兑换的物品</summary>
    public List<ScoreExchangeVo> scoreExchangeList = new List<ScoreExchangeVo>();
    /// <summary>转盘上的奖励</summary>
    public List<RotateBonusVo> rotateBonusList = new List<RotateBonusVo>();
}
