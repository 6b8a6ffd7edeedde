/*
 * Describes one dynamic "quick stronger" button. Configured fields sit alongside computed
 * properties: itemID, desc and costValue switch on the id string to pull live values from
 * first-charge, welfare, treasure and mall helpers. They fall back to the stored backing values
 * for every other id. isCanStronger decides by the same ids whether the button applies. CompareTo
 * orders buttons by sort and breaks ties with a random value that resetRandom rerolls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TaskQuickStrongerVO : IComparable<TaskQuickStrongerVO>
{
    /// <summary>
    /// 动态按钮的类型
    /// </summary>>
    public string id;
    public int idType;
    /// <summary>
    /// 动态按钮的图片
    /// </summary>
    public string pic;
    public object openParam;
    private string _itemID;
    /// <summary>
    /// For the two first-pay ids the getter returns the first recharge item of tier 1 or 2 and
    /// ignores _itemID. An empty recharge list throws there. The setter always writes _itemID only.
    /// </summary>
    public string itemID
    {
        get
        {
            if (id == "FristPay10")
            {
                List<ToolVO> vos = FirstChargeUtil.GetRecharheItems(1);
                return vos[0].id;
            }
            else if (id == "FristPay30")
            {
                List<ToolVO> vos = FirstChargeUtil.GetRecharheItems(2);
                return vos[0].id;
            }
            else
                return _itemID;
        }
        set
        {
            _itemID = value;
        }
    }
    /// <summary>
    /// 道具效果
    /// </summary>
    public string itemEffect;

    private string _desc;
    /// <summary>
    /// The setter stores a template and the getter returns it formatted. For example, with _desc
    /// holding a {0} placeholder and a copper value of 500, PrayMoney1 yields the template with 500
    /// in place. PrayExp passes exp through NumberUtil.FormatCount, and other ids get _desc
    /// unchanged.
    /// </summary>
    public string desc
    {
        get
        {
            return GetStrongerDesc();
        }
        set
        {
            _desc = value;
        }
    }

    /// <summary>
    /// 动态按钮消费类型（天机最大、灵力额）
    /// </summary>>
    public int costType;
    private string _costValue;
    /// <summary>
    /// The setter stores a fallback; the getter returns live cost data for known ids and the stored
    /// value otherwise.
    /// </summary>
    public string costValue
    {
        get
        {
            return GetStrongerCostValue();
        }
        set
        {
            _costValue = value;
        }
    }
    /// <summary>
    /// 动态按钮文本
    /// </summary>>
    public string btnTxt;
    /// <summary>
    /// 功能开启连锁表达式，暂时不用（功能开启表），丰富道具类型
    /// </summary>>
    public string functionOpen;
    /// <summary>
    /// Primary ordering key; lower values come first in CompareTo.
    /// </summary>
    public int sort;
    /// <summary>
    /// 必须相同类型才可以进行strongerVO.Sort(delegate(TaskQuickStrongerVO a, TaskQuickStrongerVO b){return a.CompareTo(b);});排序
    /// </summary>>
    public int CompareTo(TaskQuickStrongerVO other)
    {
        if (sort == other.sort)
        {
            return random - other.random;
        }
        return sort - other.sort;
    }
    public int randomMax;
    /// <summary>
    /// Drawn by resetRandom with Unity's integer Random.Range, whose upper bound is exclusive. A
    /// randomMax of 5 gives values 0 through 4.
    /// </summary>
    public int random;

    public void resetRandom()
    {
        random = UnityEngine.Random.Range(0, randomMax);
    }

    private string GetStrongerDesc()
    {
        if (id == "PrayMoney1")
        {
            // The live copper amount from WelfareManager is substituted into the stored
            // description template.
            msg.CopperSupplicate msg = WelfareManager.GetInstance().GetSupplicatecopperdata();
            return string.Format(_desc, msg.copper);
        }
        else if (id == "PrayExp")
        {
            msg.ExpSupplicate msg = WelfareManager.GetInstance().GetSupplicateexpdata();
            return string.Format(_desc, NumberUtil.FormatCount(msg.exp));
        }

        return _desc;
    }

    /// <summary>
    /// value starts at -1 as a "not found" sentinel. Treasure ids fill it directly and mall ids
    /// through the ref argument of isBuyLimitGood. Any result above -1 is returned as text, for
    /// example 200 becomes "200", otherwise _costValue is used. The two pray ids return directly:
    /// PrayMoney1 gives "0" while freeRemainTm is 0 and otherwise its gold price, and PrayExp
    /// always gives its gold price.
    /// </summary>
    private string GetStrongerCostValue()
    {
        double value = -1;
        if (id == "LotteryEquip")
        {
            value = TreasureUtil.GetEquipTreasureCost();
        }
        else if (id == "LotteryFayin")
        {
            value = TreasureUtil.GetFaYinTreasureCost();
        }
        else if (id == "limitBuyMoney1")
        {
            // Only the ref output is used here; the boolean result is ignored and matters only in
            // isCanStronger.
            MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyStoneAttack")
        {
            MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyStoneHP")
        {
            MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyArtifactAttack")
        {
            MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyArtifactHP")
        {
            MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyFayinBox")
        {
            MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "PrayMoney1")
        {
            msg.CopperSupplicate msg = WelfareManager.GetInstance().GetSupplicatecopperdata();
            if (msg.freeRemainTm == 0.0)
                return "0";
            return msg.gold.ToString();
        }
        else if (id == "PrayExp")
        {
            msg.ExpSupplicate msg = WelfareManager.GetInstance().GetSupplicateexpdata();
            return msg.gold.ToString();
        }
        if (value > -1)
            return value.ToString();
        return _costValue;
    }

    /// <summary>
    /// value only exists to satisfy the ref parameter. First-pay entries need the FirstPayAward
    /// function open and that charge tier not yet done. Pray entries need Supplicate open. Treasure
    /// and mall ids return their helper's answer, and any unlisted id returns false.
    /// </summary>
    public bool isCanStronger()
    {
        double value = 0;
        if (id == "FristPay10")
        {
            if (FunctionManager.GetInstance().IsOpenedFunction("FirstPayAward"))
                if (!VipInfoVO.getInstance().IsChargeTen(1))
                    return true;
            return false;
        }
        else if (id == "FristPay30")
        {
            if (FunctionManager.GetInstance().IsOpenedFunction("FirstPayAward"))
                if (!VipInfoVO.getInstance().IsChargeTen(2))
                    return true;
            return false;
        }

        else if (id == "LotteryEquip")
        {
            return TreasureUtil.GetEquipTreasureState();
        }
        else if (id == "LotteryFayin")
        {
            return TreasureUtil.GetFaYinTreasureState();
        }
        else if (id == "limitBuyMoney1")
        {
            return MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyStoneAttack")
        {
            return MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyStoneHP")
        {
            return MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyArtifactAttack")
        {
            return MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyArtifactHP")
        {
            return MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "limitBuyFayinBox")
        {
            return MallConfig.isBuyLimitGood(itemID, ref value);
        }
        else if (id == "PrayMoney1")
        {
            if (FunctionManager.GetInstance().IsOpenedFunction("Supplicate"))
                return WelfareManager.GetInstance().GetSupplicatecopperstate();
            else
                return false;
        }
        else if (id == "PrayExp")
        {
            if (FunctionManager.GetInstance().IsOpenedFunction("Supplicate"))
                return WelfareManager.GetInstance().GetSupplicateexpstate();
            else
                return false;
        }

        return false;
    }

}
