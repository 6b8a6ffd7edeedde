/*
 * Keeps the client-side cache of mall goods and runs the buy flow that uses it. SetTempGoods takes
 * each store snapshot from the proxy and rebuilds goodList, which is keyed by store id; goods from
 * store 1 go into limitGoods instead. The lookup methods search goodList first and limitGoods
 * second, matching on the item id as text. fastBuyGood checks the player's money, then either
 * posts an "sMallBuy" notification carrying a msg.BuyGoods or opens a confirm or charge prompt.
 * useFunction, buyCount and p_mallVo are static state shared between fastBuyGood, the later
 * confirm button and the buy response, so only one pending purchase is remembered at a time.
 */
using System.Collections;
using System.Collections.Generic;

public class MallConfig
{
    //商城商品的类型
    public const int TYPE_HOT = 1001;           //热销
    public const int TYPE_DISCOUNT = 1002;      //折扣
    public const int TYPE_PUSH = 1003;          //推荐
    public const int TYPE_MALE = 1004;          //男士
    public const int TYPE_FEMALE = 1005;        //女士
    public const int TYPE_LIMIT = 1006;         //限制物品
    public const int TYPE_LIMIT_COUNT = 1007;   //限时数量
    public const int TYPE_VIP1 = 1008;
    public const int TYPE_VIP2 = 1009;
    public const int TYPE_VIP3 = 1010;
    public const int TYPE_VIP4 = 1011;
    public const int TYPE_VIP5 = 1012;
    public const int TYPE_VIP6 = 1013;
    public const int TYPE_VIP7 = 1014;
    public const int TYPE_VIP8 = 1015;
    public const int TYPE_VIP9 = 1016;
    public const int TYPE_VIP10 = 1017;
    /// <summary>
    /// MallWindow.setData sets this to true whenever the store's limitTimeType is not 1.
    /// </summary>
    public static bool isActivity = false;    //判断是否是限时商城
    public static int activity_time = 0;    //商城限时时间
    /// <summary>
    /// The proxy's buy response reads this and then resets it to 0. A value of 1 or 10 also sends
    /// the one-draw or ten-draw lottery notifications.
    /// </summary>
    public static int type = 0;


    public static string LIMIT = "MallLimit";       //限时折扣
    public static string STRONGER = "MallStronger"; //变强法宝
    public static string PET = "MallPet";           //萌宠商城
    public static string USUAL = "MallUsual";       //常规商城
    public static string BINDGOLD = "MallFashion";  //绑定钻石商城
    public static string PUSH = "MallPush";
    public static string VIP = "MallVIP";           //超级VIP
    public static string GIFT_SHOP = "MallGiftShop";//贺礼商城
    public static string CONTOUR_SHOP = "contourShop";

    //限购类商品
    public static List<MallItemVO> limitGoods = new List<MallItemVO>();

    /// <summary>
    /// Keyed by store id. Store 1 always ends up with an empty list here, because SetTempGoods
    /// routes all of its goods into limitGoods.
    /// </summary>
    public static Dictionary<double, List<MallItemVO>> goodList = new Dictionary<double, List<MallItemVO>>();

    public delegate void BuyBackFunction();
    /// <summary>
    /// The proxy runs this once after a successful buy response and then clears it. Each
    /// fastBuyGood call overwrites it, even with null.
    /// </summary>
    public static BuyBackFunction useFunction;
    /// <summary>
    /// The quantity is saved only when the confirm dialog opens, so that OKBuy can resend the same
    /// purchase later.
    /// </summary>
    private static uint buyCount;
    private static MallItemVO p_mallVo;
    private static int Itemid;

    /// <summary>
    /// Maps a tab key to the store id sent with "sGetMallInfo", for example USUAL to 2. PET, PUSH,
    /// VIP and GIFT_SHOP have no entry.
    /// </summary>
    public static Hashtable typeArr = new Hashtable();
    static MallConfig()
    {
        typeArr.Add(LIMIT, 1);
        typeArr.Add(USUAL, 2);
        typeArr.Add(STRONGER, 3);
        typeArr.Add(CONTOUR_SHOP, 6);
        typeArr.Add(BINDGOLD, 4);
    }

    /// <summary>
    /// Returns the first limitGoods entry whose id matches, whose vipLimit is not above the
    /// player's VIP level, and whose left_num is not zero, writing its price into money. An id
    /// match that fails these checks does not end the scan, so a later entry with the same id can
    /// still match. With no match, money is set to 0.
    /// </summary>
    public static bool isBuyLimitGood(string id, ref double money)
    {
        for (int i = 0; i < limitGoods.Count; i++)
        {
            if (limitGoods[i].id.ToString() != id)
            { }
            //玩家VIP等级必须要满足
            else if (limitGoods[i].vipLimit <= VipInfoVO.getInstance().getVipLv() && limitGoods[i].left_num != 0)
            {
                money = limitGoods[i].curr_price;
                return true;
            }
        }

        money = 0;
        return false;
    }

    public static void SetTempGoods(msg.Store msg)
    {
        // Removing the old list first keeps goodList.Add at the end from throwing on a duplicate
        // store id.
        if (goodList.ContainsKey(msg.storeId))
        {
            goodList.Remove(msg.storeId);
        }

        // Store 1 owns limitGoods, so its old entries are cleared before the new snapshot is
        // added. Other stores leave limitGoods untouched.
        if (msg.storeId == 1)
        {
            limitGoods.Clear();
        }

        List<MallItemVO> listItem = new List<MallItemVO>();
        for (int i = 0; i < msg.goodsList.Count; i++)
        {
            MallItemVO data = new MallItemVO();

            data.shop_type = msg.storeId;
            data.index = msg.goodsList[i].goodsId;
            data.id = msg.goodsList[i].itemId;
            data.vipLimit = msg.goodsList[i].vip;
            // Remaining quantity is the limit minus what is already bought; for example, a limit
            // of 5 with 2 bought gives 3.
            data.left_num = msg.goodsList[i].limitBuyCount - msg.goodsList[i].buyCount;
            // Bound diamonds win: any positive bind_diamond price sets money_type 2. Otherwise the
            // diamond price is used with money_type 3, even when that price is zero. fastBuyGood
            // switches on these two codes.
            if (msg.goodsList[i].money.bind_diamond > 0)
            {
                data.curr_price = msg.goodsList[i].money.bind_diamond;
                data.money_type = 2;
            }
            else
            {
                data.curr_price = msg.goodsList[i].money.diamond;
                data.money_type = 3;
            }
            //限购类型为1
            if (data.shop_type == 1)
            {
                limitGoods.Add(data);
            }
            else
            {
                listItem.Add(data);
            }
        }

        goodList.Add(msg.storeId, listItem);
    }

    public static object GetQuickBuyConfig()
    {
        object o = ConfigManager.getInstance().getMiniJson("quickBuy");
        return o;
    }

    /// <summary>
    /// True when the "quickBuy" config has an entry under this id.
    /// </summary>
    public static bool IsQuickBuyItem(string id)
    {
        object o = GetQuickBuyConfig();
        object item = JsonUtil.getMiniObject(o, id);

        if (item == null)
            return false;

        return true;
    }

    /// <summary>
    /// Opens QuickBuyWindow with the id as its parameter, but only for items listed in the quickBuy
    /// config.
    /// </summary>
    public static void QuickBuy(string id)
    {
        if (!IsQuickBuyItem(id))
            return;

        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null, id));
    }

    /// <summary>
    /// Returns the first goodList match, in dictionary enumeration order, then the first limitGoods
    /// match, otherwise null. Stock is not checked here.
    /// </summary>
    public static MallItemVO GetMallItemData(string id)
    {
        IDictionaryEnumerator ie = goodList.GetEnumerator();
        while (ie.MoveNext())
        {
            List<MallItemVO> list = ie.Value as List<MallItemVO>;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id.ToString() == id)
                {
                    return list[i];
                }
            }
        }
        for (int i = 0; i < limitGoods.Count; i++)
        {
            if (limitGoods[i].id.ToString() == id)
            {
                return limitGoods[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Any goodList match counts as available whatever its left_num is. A limitGoods match counts
    /// only while its left_num is not zero.
    /// </summary>
    public static bool GetMallItemState(string id)
    {
        IDictionaryEnumerator ie = goodList.GetEnumerator();
        while (ie.MoveNext())
        {
            List<MallItemVO> list = ie.Value as List<MallItemVO>;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id.ToString() == id)
                {
                    return true;
                }
            }
        }
        for (int i = 0; i < limitGoods.Count; i++)
        {
            if (limitGoods[i].id.ToString() == id && limitGoods[i].left_num != 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Searches three tiers and stops at the first id match. Store 4 pays in gold, stores 2 and 3
    /// follow the item's money_type, and limitGoods is bought by item id. The goodList[4], [2] and
    /// [3] indexers require those stores to be loaded already, or they throw KeyNotFoundException.
    /// </summary>
    public static void fastBuyGood(string id, uint count = 1, BuyBackFunction use = null)
    {
        // Stored even when null, which replaces any callback left by an earlier call.
        useFunction = use;
        List<MallItemVO> list = goodList[4];
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].id.ToString() == id)
            {
                // The total is price times count; a price of 20 with count 3 checks for 60 gold.
                if (MoneyConfig.isEnoughGold(list[i].curr_price * count))
                {
                    SendBuyGoods(count, list[i]);
                }
                else
                {
                    FloatTextControl.Show(Lang.getValue(LanUtil.getValue(310582)));
                }
                return;
            }
        }
        // A copy is taken so that AddRange does not append store 3's goods into the list cached
        // for store 2.
        List<MallItemVO> blist = new List<MallItemVO>(goodList[2]);
        blist.AddRange(goodList[3]);
        for (int i = 0; i < blist.Count; i++)
        {
            if (blist[i].id.ToString() == id)
            {
                // Saved before the branch so that OKBuy, run from the confirm dialog, buys this
                // same item.
                p_mallVo = blist[i];
                switch (blist[i].money_type)
                {
                    // With bound diamonds, the item is bought directly when there are enough.
                    // Otherwise, if there is enough gold, a confirm dialog opens and OKBuy
                    // finishes the purchase; failing both, a charge prompt shows the total
                    // truncated to int.
                    case 2:
                        if (MoneyConfig.isEnoughMoney(blist[i].curr_price * count, 2))
                        {
                            SendBuyGoods(count, blist[i]);
                        }
                        else if (MoneyConfig.isEnoughGold(blist[i].curr_price * count))
                        {
                            buyCount = count;
                            MyAlert.getInstance().showWindow(LanUtil.getValue(LanUtil.getValue(310583)), OKBuy, LanUtil.getValue(LanUtil.getValue(310584)), null, 0, false, 24, 450, 250, 480, true);
                        }
                        else
                        {
                            ChargePromptWindow.getInstance().ShowWindow((int)(blist[i].curr_price * count), 2, MoreUtil.PackVo(id));
                        }
                        break;
                    // With diamonds, the item is bought when there are enough; otherwise the
                    // charge prompt opens.
                    case 3:
                        if (MoneyConfig.isEnoughMoney(blist[i].curr_price * count, 3))
                        {
                            SendBuyGoods(count, blist[i]);
                        }
                        else
                        {
                            ChargePromptWindow.getInstance().ShowWindow((int)(blist[i].curr_price * count), 1, MoreUtil.PackVo(id));
                        }
                        break;
                }
                // Returns after the first id match even when money_type is neither 2 nor 3, in
                // which case nothing is sent.
                return;
            }
        }

        // Limit goods check only gold before buying, and they go through SendBuyById rather than
        // SendBuyGoods.
        for (int i = 0; i < limitGoods.Count; i++)
        {
            if (limitGoods[i].id.ToString() == id)
            {
                if (MoneyConfig.isEnoughGold(limitGoods[i].curr_price * count))
                {
                    SendBuyById(count, limitGoods[i]);
                }
                else
                {
                    FloatTextControl.Show(Lang.getValue(LanUtil.getValue(310582)));
                }
                return;
            }
        }
        // Reached only when the id is in none of the three tiers.
        DebugManager.LogError("该物品不在商城");
    }

    /// <summary>
    /// Attaches the first matching goodList entry to vo.mallData. A match in limitGoods returns
    /// without setting mallData. limitGoods is searched after each store list, so when goodList is
    /// empty it is never searched and the error is logged.
    /// </summary>
    public static void SetItemMallItem(ToolVO vo)
    {
        IDictionaryEnumerator ie = goodList.GetEnumerator();
        while (ie.MoveNext())
        {
            List<MallItemVO> list = ie.Value as List<MallItemVO>;

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id.ToString() == vo.id)
                {
                    vo.mallData = list[i];
                    return;
                }
            }
            for (int i = 0; i < limitGoods.Count; i++)
            {
                if (limitGoods[i].id.ToString() == vo.id)
                {
                    return;
                }
            }
        }
        DebugManager.LogError("商城没有出售该物品：" + vo.id);
    }

    /// <summary>
    /// Callback for the confirm dialog. It uses the buyCount and p_mallVo saved by fastBuyGood.
    /// </summary>
    private static void OKBuy()
    {
        SendBuyGoods(buyCount, p_mallVo);
    }


    /// <summary>
    /// Sends the item id as goodsId with store 1, whereas SendBuyGoods sends the goods index
    /// together with the item's own store.
    /// </summary>
    private static void SendBuyById(uint count, MallItemVO vo)
    {
        msg.BuyGoods msgBuy = new msg.BuyGoods();
        msgBuy.goodsId = vo.id;
        msgBuy.storeId = 1;
        msgBuy.count = count;
        AppFacade.getInstance().SendNotification("sMallBuy", msgBuy);
    }

    private static void SendBuyGoods(uint count, MallItemVO mallVo)
    {
        msg.BuyGoods msgBuy = new msg.BuyGoods();

        msgBuy.goodsId = mallVo.index;
        msgBuy.storeId = mallVo.shop_type;
        msgBuy.count = count;
        AppFacade.getInstance().SendNotification("sMallBuy", msgBuy);
    }
}
