/*
 * Reads the firstRecharge section of the VIP config for the player's career and builds a
 * RechargeBonusData. It holds the source equipment names and, for each bonus entry, the money
 * amount, attack bonus and the reward items for the player's current level. The result is cached
 * in a static field, but both getters re-read the config on every call. ClearData drops the cache.
 */
using System.Collections.Generic;
using UnityEngine;

public class FirstChargeUtil
{
    static RechargeBonusData rechargeBonus;

    public static void ClearData()
    {
        rechargeBonus = null;
    }

    public static RechargeBonusData ReadFirstChargeConfig()
    {
        // If the firstRecharge section is absent, nothing is rebuilt and the previously cached
        // value (null after ClearData) is returned.
        Dictionary<string, object> firstChargeConfig = JsonUtil.getMiniObject(VipConfig.getVipConfig(), "firstRecharge") as Dictionary<string, object>;
        if (firstChargeConfig != null)
        {
            rechargeBonus = new RechargeBonusData();
            // The key joins "ZhiYe" with the career value, so career 2 reads "ZhiYe2".
            Dictionary<string, object> zhiyeItem = JsonUtil.getMiniObject(firstChargeConfig, "ZhiYe" + PlayerData.getInstance().data.career) as Dictionary<string, object>;
            List<object> srcitem = JsonUtil.getMiniObject(zhiyeItem, "Src_equip") as List<object>;

            rechargeBonus.srcItems = new List<string>();
            for (int i = 0; i < srcitem.Count; i++)
            {
                rechargeBonus.srcItems.Add(srcitem[i].ToString());
            }

            List<object> listItem = JsonUtil.getMiniObject(zhiyeItem, "bonusList") as List<object>;
            rechargeBonus.money_LvRecharge = new List<RechargeUnitData>();
            for (int i = 0; i < listItem.Count; i++)
            {
                RechargeUnitData itemData = new RechargeUnitData();
                List<object> moneyUnit = JsonUtil.getMiniObject(listItem[i], "money") as List<object>;
                // Only the first element of the money list is used.
                itemData.money = int.Parse(moneyUnit[0].ToString());
                itemData.attack = JsonUtil.getInt(listItem[i], "addAttack");

                List<object> bonus = JsonUtil.getMiniObject(listItem[i], "reward") as List<object>;

                // Walks the reward tiers from last to first and takes the first one whose level is
                // at or below the player's level. With tier levels 1, 30 and 60 and player level
                // 45, the tier at 30 is chosen. If no tier qualifies, itemList stays null.
                for (int j = bonus.Count - 1; j >= 0; j--)
                {
                    if (JsonUtil.getInt(bonus[j], "level") <= PlayerData.getInstance().data.lvl)
                    {
                        itemData.itemList = new List<ToolVO>();
                        List<object> itemProducts = JsonUtil.getMiniObject(bonus[j], "itemList") as List<object>;
                        for (int k = 0; k < itemProducts.Count; k++)
                        {
                            // Each product is a list of item id, count, and an optional effect
                            // name.
                            List<object> itemProduct = itemProducts[k] as List<object>;
                            ToolVO product = MoreUtil.PackVo(itemProduct[0].ToString());
                            // Ids that PackVo cannot resolve are logged and left out of itemList.
                            if (product != null)
                            {
                                product.counts = int.Parse(itemProduct[1].ToString());
                                if (itemProduct.Count >= 3)
                                {
                                    product.effectName = itemProduct[2].ToString();
                                }
                                itemData.itemList.Add(product);
                            }
                            else
                            {
                                DebugManager.LogError("叼李明..："+itemProduct[0].ToString());
                            }
                        }
                        break;
                    }
                }
                rechargeBonus.money_LvRecharge.Add(itemData);
            }
        }
        return rechargeBonus;
    }

    /// <summary>
    /// A money value of 2 selects the second bonus entry; any other value selects the first. Index
    /// 1 requires at least two bonusList entries.
    /// </summary>
    public static List<ToolVO> GetRecharheItems(int money = 1)
    {
        ReadFirstChargeConfig();
        if (money == 2)
        {
            return rechargeBonus.money_LvRecharge[1].itemList;
        }
        else
        {
            return rechargeBonus.money_LvRecharge[0].itemList;
        }
    }

    public static int GetRecharheMoney(int money = 1)
    {
        ReadFirstChargeConfig();
        if (money == 2)
        {
            return rechargeBonus.money_LvRecharge[1].money;
        }
        else
        {
            return rechargeBonus.money_LvRecharge[0].money;
        }
    }

}
/// <summary>
/// Per-career result of ReadFirstChargeConfig, with srcItems from Src_equip and one
/// RechargeUnitData per bonusList entry in config order.
/// </summary>
public class RechargeBonusData
{
    public List<string> srcItems;
    public List<RechargeUnitData> money_LvRecharge;
}
/// <summary>
/// One bonusList entry. Money is the first element of its money list and attack comes from
/// addAttack. itemList comes from the level-matched reward tier and is null when no tier matches.
/// </summary>
public class RechargeUnitData
{
    public int money;
    public int attack;
    public List<ToolVO> itemList;
    public RechargeUnitData()
    {

    }
}
