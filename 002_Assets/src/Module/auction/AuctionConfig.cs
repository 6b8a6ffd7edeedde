/*
 * Static helpers for the auction feature: cached menu data from the "auction" config, and the
 * connect and close entry points for the auction server link. auctionConnect keeps the caller's
 * callback, which runs with isLink set once AuctionConnection reports a successful login.
 */
using System.Collections.Generic;
using UnityEngine;

public class AuctionConfig
{
    public const string TRADING_MARKET = "TradingMarketPanel";
    public const string ONITEMS = "OnItemsPanel";
    public const string TRADEDLOG = "TradedLogPanel";

    private static List<object> auctionMenuData = null;

    public static AuctionConnection connection;
    private static AuctionConnectCallback callBackAuction;

    public static bool isLink = false;

    private AuctionConfig() { }

    /***
    * 菜单数据
    * @return 菜单数据
     */
    public static List<object> getMenuConfig()
    {
        if (auctionMenuData == null)
        {

            auctionMenuData = new List<object>();

            Dictionary<string, object> auctionCli = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("auction") as Dictionary<string, object>;
            List<object> auctionList = JsonUtil.getMiniObject(auctionCli, "auctionList") as List<object>;

            for (int i = 0; i < auctionList.Count; i++)
            {
                auctionMenuData.Add(JsonUtil.getMiniObject(auctionList[i], "menu"));
            }
        }

        return auctionMenuData;
    }

    /***
     * 请求连接交易行
     */
    public static void auctionConnect(AuctionConnectCallback callBack)
    {
        connection = AuctionConnection.instance();
        callBackAuction = callBack;
        connection.connect(RequestServer);
        DebugManager.Log("请求链接交易行");
    }

    /// <summary>
    /// Run by AuctionConnection after verifyLogin succeeds, or at once when a login is already
    /// confirmed.
    /// </summary>
    private static void RequestServer()
    {
        isLink = true;
        callBackAuction.Invoke(isLink);
    }

    /// <summary>
    /// Must follow auctionConnect, which sets connection. The socket close is deferred by
    /// delayClose, but isLink is cleared at once.
    /// </summary>
    public static void CloseConnect()
    {
        connection.delayClose();
        isLink = false;
    }
}
