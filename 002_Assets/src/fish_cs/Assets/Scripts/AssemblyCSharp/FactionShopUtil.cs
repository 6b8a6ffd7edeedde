/*
 * Decides whether a clicked legion shop entry may be bought, and opens FactionShopBuyWindow with
 * it if so. It looks the id up in shopWindowData and then checks, in this order, the remaining buy
 * count, the player's faction level, and the cost. The cost check depends on materialType: 4
 * checks donation, 5 checks the first material in the pack, and any other value checks money. The
 * first check that fails shows an alert and stops.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp {
    public class FactionShopUtil {
        /// <summary>
        /// Keyed by entry id; if it is null or lacks the id, the click does nothing.
        /// </summary>
        public static Dictionary<string, FactionShopListVO> shopWindowData;

        public static void onItemClick(string currentId) {
            FactionShopListVO currentVO = null;
            if (currentId != "" && shopWindowData != null && shopWindowData.ContainsKey(currentId)) {
                currentVO = shopWindowData[currentId];
            }
            if (currentVO == null) return;
            // times of 0 means none left; this is checked before the level and the cost.
            if (currentVO.times == 0) {
                OperateAlert.getInstance().show(LanUtil.getValue(100708));
            } else if (PlayerData.getInstance().data.factionVo.lvl < currentVO.lvl) {
                OperateAlert.getInstance().show(LanUtil.getValue(100664));
            } else {
                if (currentVO.materialType == 4) {
                    if (FactionUtil.currentDonate < currentVO.donateCost) {
                        OperateAlert.getInstance().show(LanUtil.getValue(100663));
                        return;
                    }
                }
                else if (currentVO.materialType == 5)
                {
                    // Only the first [material id, count] pair is checked; for example, a pair
                    // with count 3 needs the pack entry to have counts of at least 3.
                    string mid = (currentVO.materialArr[0] as System.Collections.ArrayList)[0].ToString();
                    int mcount = int.Parse((currentVO.materialArr[0] as System.Collections.ArrayList)[1].ToString());
                    PackInfoVO materialInfo = PackListUtil.getInstance().getDragInfoVO(mid, true);
                    if (materialInfo == null || materialInfo.counts < mcount)
                    {
                        OperateAlert.getInstance().show(LanUtil.getValue(105494));
                        return;
                    }
                }
                else {
                    if (!MoneyConfig.isEnoughMoney(currentVO.price, currentVO.materialType)) {
                        OperateAlert.getInstance().show(LanUtil.getValue(100656));
                        return;
                    }
                }
                FactionShopBuyWindow.getInstance().showWindow(currentVO);
            }
        }
    }
}
