using System.Collections;

/// <summary>
/// 交易工具类：维护交易状态、背包克隆数据
///
/// traderId     : 当前交易对方的角色ID
/// traderName   : 当前交易对方的角色名
/// inTrade      : 是否正在交易中
/// isLock       : 自己是否已锁定报价
/// packClone    : 交易期间的背包克隆数据副本
/// </summary>
public class TradeUtil {

    /// <summary>
    /// 0 and "" mean no partner. aNoticeTradeInviter restores these values when an invite is
    /// declined.
    /// </summary>
    public static long traderId = 0;
    public static string traderName = "";
    public static bool inTrade = false;
    public static bool isLock = false;

    /// <summary>
    /// 克隆当前背包数据，用于交易期间的本地操作
    /// </summary>
    public static Hashtable packClone;
}
