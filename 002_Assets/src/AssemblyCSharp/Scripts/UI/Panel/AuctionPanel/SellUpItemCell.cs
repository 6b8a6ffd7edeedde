/*
 * Shows one cell of the player's listing grid. SetUI builds a clickable background with the item
 * icon, name and price. A click records the item in OnItemsPanel.instance.preDownItem and opens
 * its detail view in MY_AUCTION mode.
 */
using UnityEngine;

public class SellUpItemCell : MonoBehaviour
{
    msg.TradeItemIntroduce _data;
    ToolVO vo;
	void Start () {
	
	}
    public void SetUI(msg.TradeItemIntroduce data)
    {
        _data = data;
        UISprite sellItemBg = UICreate.createUISprite(gameObject, "board6", 0, 0, UpItemClick);
        sellItemBg.SetDimensions(280, 110);
        sellItemBg.depth = -1;
        GameObject item = UICreate.createGameObject(sellItemBg.gameObject, -85, 0);
        item.name = "PackImage";

        PackImage itemImg = item.AddComponent<PackImage>();

        // The VO is looked up by item id and then takes this listing's uuid, count and equip info,
        // so the detail view shows this exact listing; the count is displayed only for
        // non-equipment items.
        ToolVO vo = MoreUtil.getVoById(data.item.itemId.ToString());
        vo.uuid = data.uuid;
        vo.counts = data.item.count;
        vo.SetEquipInfo(data.item.iMsg);
        itemImg.Value = vo;
        this.vo =vo;
        if (!(vo is EquipVO)) {
            itemImg.showItemCount = true;
        }
        itemImg.setBoxColliderPro(Vector2.zero, Vector2.zero);


        UILabel itemName = UICreate.createLabelType(sellItemBg.gameObject, vo.name, 124, -40, 20, 1, 1);

        itemName.effectStyle = UILabel.Effect.None;
        itemName.pivot = UIWidget.Pivot.Left;
        itemName.transform.localPosition = new Vector3(-40, 20,0);
        itemName.fontSize = 24;


        UILabel numlab = UICreate.createLabel(sellItemBg.gameObject, "[1e1e1e]" + data.price.ToString(), -40,
            -20);
        numlab.pivot = UIWidget.Pivot.Left;
        numlab.effectStyle = UILabel.Effect.None;
        numlab.transform.localPosition = new Vector3(-40 ,-20,0);

        // Placed 27 units past the price label's width so the icon follows the number.
        UISprite icon = UICreate.createUISprite(numlab.gameObject, "money_3", numlab.width + 27, 0);

        sellItemBg.gameObject.AddComponent<UIDragPanelContents>();
    }
    void UpItemClick(GameObject go)
    {
        // Needs OnItemsPanel.instance, which is set only once the panel's OnStart has run.
        OnItemsPanel.instance.preDownItem= vo;
        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.MY_AUCTION, vo);
    }
}
