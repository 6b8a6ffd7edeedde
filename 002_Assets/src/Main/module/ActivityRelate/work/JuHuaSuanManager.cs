/*
 * Holds the activity's shared data in one lazily created instance: baseInfo with the close time,
 * one big gift pack and a list of small packs, each pack carrying old and new price, purchase
 * limit, buy count and item list.
 */
using System.Collections.Generic;
using msg;

public class JuHuaSuanManager {

    private static JuHuaSuanManager instance;

    public ActivityBase baseInfo;
    public BigGiftPack_JHS dataBig;
    public List<SmallGiftPack_JHS> dataSmall;

    private JuHuaSuanManager() { }

    public static JuHuaSuanManager GetInstance() {
        if (instance == null) {
            instance = new JuHuaSuanManager();
        }
        return instance;
    }
}

/// <summary>
/// 礼包
/// </summary>
public class GiftPack_JHS {
    public int priceOld;//原价
    public int priceNew;//现价
    public int limitCount;//限制次数
    public string name;//名称
    public List<ToolVO> prizeList;//道具列表
    public int buyCount;//已购次数
}
/// <summary>
/// 小礼包
/// </summary>
public class SmallGiftPack_JHS : GiftPack_JHS {
    public int index;//id
}
/// <summary>
/// 大礼包
/// </summary>
public class BigGiftPack_JHS : GiftPack_JHS {
    public bool canBuy = true;
}
