/*
 * A list cell for one small gift pack. SetUIdate builds the whole display once from the pack.
 * UpdateBuyCount redraws the count text and button state whenever the window changes data.buyCount
 * or swaps data. A buy click checks gold and sends the pack index as a notification, and the
 * window later updates this cell's count by that index.
 */
using UnityEngine;
using AssemblyCSharp;

public class JHSCell : MonoBehaviour {

    private UISprite bg;
    public SmallGiftPack_JHS data;//数据
    private UIEffect effect;
    private Button btnBuy;//购买按钮
    private UILabel buyCount;//购买次数

    void Start() {

    }

    /// <summary>
    /// 设置小礼包的数据
    /// </summary>
    public void SetUIdate(SmallGiftPack_JHS _data) {
        // A null pack or item list returns before any widget is made, which leaves data, buyCount
        // and btnBuy null; later index lookups or UpdateBuyCount on such a cell throw.
        if (_data == null || _data.prizeList == null)
            return;
        data = _data;
        bg = UICreate.createUISprite(gameObject, "board5_1", 0, 0);
        bg.SetDimensions(410, 160);
        bg.gameObject.AddComponent<UIDragScrollView>();
	    //道具
        ToolImage prizeTool = UICreate.create<ToolImage>(bg.gameObject, -154, -20);
        prizeTool.setPackImageDepth(bg.depth + 1);
        prizeTool.showBind=false;
        prizeTool.cellType = PackConfig.cellClickType.DEFAULT;
	    //道具显示规律 两个道具变成三-1 超过三-1999
        if (data.prizeList.Count > 1) {
            prizeTool.Value = MoreUtil.getVoById("6003020019001");
        } else {
            prizeTool.Value = data.prizeList[0];
        }

        prizeTool.gameObject.AddComponent<UIDragScrollView>();
	    //名称
        UILabel nameLabel = UICreate.createLabel(bg.gameObject, "[82460a]"+data.name, -194, 52, 100, 30, 24);
        nameLabel.depth = bg.depth + 1;
        //原价
        UILabel oldPriceLabel = UICreate.createLabel(bg.gameObject, string.Format(LanUtil.getValue(289004), data.priceOld), -100, 11, 100, 30, 20);
        oldPriceLabel.depth = bg.depth + 1;

        UISprite icon_1 = UICreate.createUISprite(oldPriceLabel.gameObject, "money_3", 64, 0);
        icon_1.depth = oldPriceLabel.depth + 1;

        UISprite sp1 = UICreate.createUISprite(icon_1.gameObject, "Guaiwu_blood", 0, 0);
        sp1.depth = icon_1.depth + 1;
        sp1.SetDimensions(oldPriceLabel.width + 10, 6);
        //现价
        UILabel nowPriceLabel = UICreate.createLabel(bg.gameObject, string.Format(LanUtil.getValue(289005), data.priceNew), -100, -19, 100, 30, 20);
        nowPriceLabel.depth = bg.depth + 1;
        UISprite icon_2 = UICreate.createUISprite(nowPriceLabel.gameObject, "money_3", 64, 0);
        icon_2.depth = nowPriceLabel.depth + 1;

        //购买次数        
        buyCount = UICreate.createLabel(bg.gameObject, "", -100, -50, 100, 30, 20);

        //购买按钮 
        btnBuy = UICreate.createButton(bg.gameObject, LanUtil.getValue(289006), 120, -4, 154, 56, 28);
        btnBuy.SetStyleName("ButtonOrange");
        btnBuy.onClick = BuyClick;
        btnBuy.setDepth(bg.depth + 1);

        //特效
        effect = UICreate.createEffect(btnBuy.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0f, 0f, 0f, LoadFinsh, true);

        //刷新数据
        UpdateBuyCount();
    }

    void LoadFinsh(GameObject go) {
        EffectUtil.SetClip(go);
    }
    void BuyClick(GameObject go) {

        // The shortfall, e.g. price 50 against 20 gold gives 30, goes to the charge prompt.
        // Otherwise only the pack index is sent, and the count changes when the window later calls
        // UpdateBuyCount.
        double sub = data.priceNew - PlayerData.getInstance().data.moneyData.gold;
        if (sub > 0) {
            //钻石不足
            ChargePromptWindow.getInstance().ShowWindow((int)sub, 1);
        } else {
            AppFacade.getInstance().SendNotification("sJuHuaSuanBox", data.index);
        }
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public void UpdateBuyCount() {
        // limitCount 0 means unlimited: the button stays enabled, and only the count text and its
        // color tag change. With a limit, reaching it grays and disables the button and hides the
        // effect, e.g. 3 of 3, while 2 of 3 keeps it active.
        if (data.limitCount == 0) {//不限数量
            //购买次数颜色
            if (data.buyCount == 0) {
                buyCount.text = string.Format(LanUtil.getValue(289014), "[e61e1e]" + data.buyCount);
            } else {
                buyCount.text = string.Format(LanUtil.getValue(289014), "[00be00]" + data.buyCount);
            }
            effect.gameObject.SetActive(true);
        } else {//限制数量
            //购买按钮状态
            if (data.buyCount >= data.limitCount) {
                btnBuy.SetBtnGray(true);
                btnBuy.enable = false;
                effect.gameObject.SetActive(false);
            } else {
                btnBuy.SetBtnGray(false);
                btnBuy.enable = true;
                effect.gameObject.SetActive(true);
            }
            //购买次数颜色
            if (data.buyCount == 0) {
                // Zero bought uses a different text template from one or more bought; both
                // templates take the count and the limit.
                buyCount.text = string.Format(LanUtil.getValue(289015), "[e61e1e]" + data.buyCount, data.limitCount);
            } else {
                buyCount.text = string.Format(LanUtil.getValue(289008), "[00be00]" + data.buyCount, data.limitCount);
            }
            
        }        
    }


}
