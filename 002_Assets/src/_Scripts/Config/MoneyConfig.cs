/*
 * Checks and formats currency amounts against the balances in PlayerData's moneyData.
 * isEnoughMoney maps a type constant to one balance field, and the make*String helpers use it to
 * choose a color, then build NGUI color-tagged amount strings. GetStrNum shortens large numbers
 * with localized unit suffixes.
 */
using UnityEngine;
using System;

public class MoneyConfig
{
    /// <summary>
    /// Looked up once when the class first initializes, so the labels keep whatever LanUtil
    /// returned at that moment.
    /// </summary>
    public static string[] MONEY_TYPE_ARR = {LanUtil.getValue("100208"), LanUtil.getValue("100209"),
                                        LanUtil.getValue("100210"), LanUtil.getValue("100211")};
    public const int GOLD = 3;//元宝
    public const int BIND_GOLD = 2;//绑钻
    public const int COPPER = 1;//铜钱
    public const int SCORE = 4;//荣誉
    public const string ID_COPPER = "3990040000001";
    public const string ID_GOLD = "3990040000003";
    public const string ID_BIND_GOLD = "3990040010002";
    public const string ID_EXP = "3990040000004";
    public const string ID_FAYIN_PIECE = "3990040000008";   //大法印
    public const string ID_FAYIN_ENERGY = "3990040000006";   //小法印
    public const string ID_GOD_SOUL_EXP = "3990040000011";   //神魂经验
    public const string ID_GOD_SOUL_STONE = "3990040000012"; // 气劲石
    public const string ID_GOD_SOUL_PIECE = "3990040000013"; // 神魂碎片

    public const string ID_SOUL_EXP_1 = "4200020010001"; // 金色经验卡
    public const string ID_SOUL_EXP_2 = "4200030010001"; //  钻石经验卡
    public const string ID_SOUL_EXP_3 = "4200040010001"; // 皇家经验卡
    
    //判断钱是否够
    public static bool isEnoughMoney(double cost)
    {
        return isEnoughMoney(cost, GOLD);
    }

    /// <summary>
    /// Any type other than the four constants gives false, as does a balance below cost; an equal
    /// balance passes, so copper 500 against a cost of 500 is true.
    /// </summary>
    public static bool isEnoughMoney(double cost, int type)
    {
        bool result = false; ;
        if (type == COPPER)
        {
            result = PlayerData.getInstance().data.moneyData.copper >= cost;
        }
        else if (type == BIND_GOLD)
        {
            result = PlayerData.getInstance().data.moneyData.bind_gold >= cost;
        }
        else if (type == GOLD)
        {
            result = PlayerData.getInstance().data.moneyData.gold >= cost;
        }
        else if (type == SCORE)
        {
            result = PlayerData.getInstance().data.moneyData.score >= cost;
        }
        return result;
    }

    //判断绑钻元宝之和是否够
    public static bool isEnoughGold(double cost)
    {
        // Bound and regular gold count together, with no rounding of either.
        double total = PlayerData.getInstance().data.moneyData.bind_gold + PlayerData.getInstance().data.moneyData.gold;
        return total >= cost;
    }

    //判断绑钻元宝之和是否够
    public static bool isNewEnoughGold(double cost)
    {
        // Only the gold balance is floored before adding: gold 10.7 and bind_gold 2 give 12, so a
        // cost of 12.5 fails here while isEnoughGold accepts it.
        double total = PlayerData.getInstance().data.moneyData.bind_gold + Math.Floor(PlayerData.getInstance().data.moneyData.gold * 1d);
        return total >= cost;
    }

    // 计算出需要充值的元宝
    public static double needGold(double cost)
    {
        // Subtracts only bind_gold and rounds up: a cost of 10.2 with bind_gold 3 gives 8. When
        // bind_gold exceeds the cost the result is zero or negative, for example -3 for a cost of
        // 5 and bind_gold 8.
        double need = Math.Ceiling(Convert.ToDouble((cost - PlayerData.getInstance().data.moneyData.bind_gold) / 1d));
        return need;
    }

    //消耗品
    public static string makeNormalString(int cost, int ownCount)
    {
        // Red only when cost exceeds the owned count, and equal counts stay white: cost 3 with 2
        // owned gives "[FF0000]3[-]/2".
        string str = "[FFFFFF]";
        if (cost > ownCount)
        {
            str = "[FF0000]";
        }
        return str + cost.ToString()+"[-]/" + ownCount.ToString();
    }

    //普通消费显示
    public static string makeMoneyString(double cost)
    {
        return makeMoneyString(cost, GOLD);
    }

    /// <summary>
    /// Gives "cost/owned" with only the owned part colored. For SCORE or an unknown type the owned
    /// part stays empty.
    /// </summary>
    public static string makeMoneyString(double cost, int type,bool needColor = true)
    {
        string val  = "";
        string color = "FFFFFF";
        string arg2 = "";

        if (!isEnoughMoney(cost, type))
            color = "ff0000";

        if (type == COPPER)
        {
            arg2 = PlayerData.getInstance().data.moneyData.copper.ToString();
        }
        else if (type == BIND_GOLD)
        {
            arg2 = PlayerData.getInstance().data.moneyData.bind_gold.ToString();
        }
        else if (type == GOLD)
        {
            arg2 = PlayerData.getInstance().data.moneyData.gold.ToString();
        }
        if(needColor)
            val = string.Format("{0}/{1}", cost, FontConfig.makeColorStr(arg2, color));
        else
            val = string.Format("{0}/{1}", cost, arg2);
        
        return val;
    }

    // 另一种显示方式
    public static string makeMoneyString2(double cost, int type, bool needColor = true)
    {
        // Unlike makeMoneyString, one color tag wraps the whole "cost/owned" text: cost 20 with
        // gold 15 gives "[ff0000]20/15[-]".
        string val = "";
        string color = "1A251B";

        if (!isEnoughMoney(cost, type))
            color = "ff0000";

        val = cost.ToString();
        val += "/";
        if (type == COPPER)
        {
            val += PlayerData.getInstance().data.moneyData.copper.ToString();
        }
        else if (type == BIND_GOLD)
        {
            val += PlayerData.getInstance().data.moneyData.bind_gold.ToString();
        }
        else if (type == GOLD)
        {
            val += PlayerData.getInstance().data.moneyData.gold.ToString();
        }

        if (needColor)
        {
            val = string.Format("[{0}]{1}[-]", color, val);
        }
        return val;
    }

    /// <summary>
    /// Owned amount comes first and the cost second, both shortened by GetStrNum. The two color
    /// tags open before each part and are never closed with [-].
    /// </summary>
    public static string makeMoneyThreeString(double cost, int type, bool needColor = true)
    {
        string val = "";
        string color = "[FFFFFF]";
        string color2 = "[FFFFFF]";
        string arg2 = "";

        if (!isEnoughMoney(cost, type))
            color = "[ff0000]";

        if (type == COPPER)
        {
            arg2 = GetStrNum(PlayerData.getInstance().data.moneyData.copper);
        }
        else if (type == BIND_GOLD)
        {
            arg2 = GetStrNum(PlayerData.getInstance().data.moneyData.bind_gold);
        }
        else if (type == GOLD)
        {
            arg2 = GetStrNum(PlayerData.getInstance().data.moneyData.gold);
        }
        // For example, copper 25000 against a cost of 30000 gives "[ff0000]2.5" plus the 103022
        // suffix, then "[FFFFFF]/3" plus the same suffix.
        if (needColor)
            val = string.Format("{0}{1}{2}/{3}",color, arg2,color2, GetStrNum(cost));
        else
            val = string.Format("{0}/{1}", arg2, GetStrNum(cost));

        return val;
    }

    /// <summary>
    /// Values below 10000, negatives included, are returned as they are. Values from 10000 up to
    /// below 100000000 are divided by 10000 with the 103022 suffix, and larger ones by 100000000
    /// with the 103023 suffix. Fractions are rounded to 2 places: 123456 gives 12.35.
    /// </summary>
    public static string GetStrNum(Double count)
    {
        if (count < 10000)
        {
            return count.ToString ();
        }

        if (count >= 10000 && count < 100000000)
        {
            if (count % 10000 == 0)
                return (count / 10000).ToString() + LanUtil.getValue("103022");
            else
            {
                float countF = (float)count / 10000;
                return Math.Round(countF, 2).ToString() + LanUtil.getValue("103022");
            }
        }

        if (count % 100000000 == 0)
            return (count / 100000000).ToString() + LanUtil.getValue("103023");
        else
        {
            float countF = (float)count / 100000000;
            return Math.Round(countF, 2).ToString() + LanUtil.getValue("103023");
        }
    }
}
