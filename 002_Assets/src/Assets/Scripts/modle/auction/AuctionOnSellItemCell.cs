/*
 * Builds one row of the market's search results from a TradeItemIntroduce and handles buying it.
 * SetUI creates the background, icon and name, a score label with an up or down arrow for
 * equipment, and unit and total price labels, placing widgets one depth above the market panel's
 * background. Clicking the row opens the buy detail and registers delBuyItem as the market panel's
 * BuyOver callback. AuctionWindow.BuyAuctionItem calls that callback after a successful purchase,
 * which shows a message and removes this listing from the panel.
 */
using UnityEngine;
using msg;
public class AuctionOnSellItemCell : MonoBehaviour {

    public ToolVO _vo;
    public TradeItemIntroduce _data;
	// Use this for initialization
	void Start () {
	
	}
	
    public void SetUI(TradeItemIntroduce data)
    {
        _data = data;
        UISprite sprite = UICreate.createUISprite(gameObject, "board6", 0, 0, SellItemClick, null);
        sprite.SetDimensions(720, 110);
        // Depths are taken from TradingMarketPanel.instance, so that panel must exist before any
        // row is built.
        sprite.depth = TradingMarketPanel.instance.bgContent.depth + 1;
        GameObject imgParent = UICreate.createGameObject(sprite.gameObject, -302, 0, 0);
        imgParent.name = "PackImage";
        PackImage packImage = imgParent.AddComponent<PackImage>();
        ToolVO tool = MoreUtil.getVoById(data.item.itemId.ToString());
        tool.auctionMsg = data;
        tool.uuid = data.uuid;
        tool.SetEquipInfo(data.item.iMsg);
        tool.counts = data.item.count;
        packImage.Value = tool;
        packImage.setPackImageDepth(2);
        UILabel itemName = UICreate.createLabelType(sprite.gameObject, tool.name, 124, -247, 18, 1, 1, 20);
        itemName.depth = sprite.depth + 1;
        _vo = tool;
        itemName.fontSize = 24;
        itemName.pivot = UIWidget.Pivot.Left;
        itemName.transform.localPosition = new Vector3(-247, 18, 0);
        itemName.effectStyle = UILabel.Effect.None;
        if (tool is EquipVO)
        {
            EquipVO _tmpvo = tool as EquipVO;
            UILabel itemLvl = UICreate.createLabel(sprite.gameObject, LanUtil.getValue(161153) + _tmpvo.score, -250, -18, 100, 30, 20);
            itemLvl.effectStyle = UILabel.Effect.None;
            itemLvl.depth = sprite.depth + 1;
            itemLvl.color = new Color32(60, 100, 110, 255);
            // The comparison runs only when packType is not 0. The equipped item for the same part
            // is looked up; a strictly higher equipped score gives a red rotated arrow, and
            // otherwise a green up arrow is shown. For example, equipped 500 against 450 is red,
            // and equal scores are green.
            if (_tmpvo.packType != 0)
            {
                int pos = ToolUtil.getEquipsPart(_tmpvo.id);
                EquipVO otherSideEquip = PlayerData.getInstance().getEquipPart(pos, true);
                UISprite arrowSprite;
                if (otherSideEquip.score > _tmpvo.score)
                {
                    arrowSprite = UICreate.createUISprite(imgParent, "hint_arrow", 0, 0);
                    arrowSprite.transform.eulerAngles = new Vector3(0, 0, 180);
                    itemLvl.color = new Color32(230, 30, 30, 255);
                }
                else
                {
                    arrowSprite = UICreate.createUISprite(imgParent, "up_arrow", 0, 0);
                    itemLvl.color = new Color32(0, 120, 25, 255);
                }
                arrowSprite.transform.localPosition = new Vector2(-143, -22);
                arrowSprite.depth = sprite.depth + 1;

            }
        }
        UILabel moneyLabel = UICreate.createLabel(sprite.gameObject, "[1e1e1e]" + data.price.ToString(), 14, 0, 100, 30, 20);
        moneyLabel.pivot = UIWidget.Pivot.Left;
        moneyLabel.effectStyle = UILabel.Effect.None;
        moneyLabel.depth = sprite.depth + 1;
        moneyLabel.transform.localPosition = new Vector3(14, 0, 0);
        // The currency icon sits at the label's width plus 27 from the label's left pivot, so it
        // follows the price text at any length.
        UISprite tmpSprite0 = UICreate.createUISprite(moneyLabel.gameObject, "money_3", moneyLabel.width + 27, 0);
        tmpSprite0.depth = sprite.depth + 1;
        UILabel moneyLabel2 = UICreate.createLabel(sprite.gameObject, "[1e1e1e]" + data.priceTotal.ToString(), 200, 0, 100, 30, 20);
        moneyLabel2.effectStyle = UILabel.Effect.None;
        moneyLabel2.pivot = UIWidget.Pivot.Left;
        moneyLabel2.transform.localPosition = new Vector3(200, 0, 0);
        moneyLabel2.depth = sprite.depth + 1;
        sprite.gameObject.AddComponent<UIDragPanelContents>();
        UISprite tmpSprite1 = UICreate.createUISprite(moneyLabel2.gameObject, "money_3", moneyLabel2.width + 27, 0);
        tmpSprite1.depth = sprite.depth + 1;
    }

    private void SellItemClick(GameObject go) {
        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.AUCTION_BUY, _vo);
        // Each click overwrites the callback, so after several clicks only the last clicked row is
        // removed when a purchase completes.
        TradingMarketPanel.instance.BuyOver = delBuyItem;
    }


    public static void setFarma(UILabel go, UISprite go2, float length)
    {
        go.pivot = UIWidget.Pivot.Center;
        go2.pivot = UIWidget.Pivot.Left;
        // Centres the label and puts the sprite's left edge at the label's x plus its x scale plus
        // length, on the same y.
        go2.transform.localPosition = new Vector3(go.transform.localPosition.x + go.transform.localScale.x + length, go.transform.localPosition.y, 0);
    }

    private void delBuyItem() {
        FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(161155),ToolUtil.getItemNameWithColor(_vo)));
        TradingMarketPanel.instance.delBuyItem(_data); 
    }
}
