/*
 * Builds one row of the trade history from a TradeLog. The row has a background sprite that opens
 * the item's details when clicked, the item icon and name, a level label for equipment, a sale or
 * purchase line with money amounts, and the formatted time. SetUI creates all of these widgets on
 * each call, so calling it again adds another set.
 */
using UnityEngine;
using msg;

public class AuctionLogCell : MonoBehaviour {

    private TradeLog logData;
    private ToolVO vo = null;
    // Use this for initialization
    void Start () {
	
	}
	
	public void SetUI (TradeLog logData) {
        this.logData = logData;
        UISprite sprite = UICreate.createUISprite(gameObject, "board4_1", 0, 0, AuctionLogItemClick, null);
        sprite.SetDimensions(945, 110);

        GameObject imgParent = UICreate.createGameObject(sprite.gameObject, -410, 0, 0);
        imgParent.name = "PackImage";
        PackImage packImage = imgParent.AddComponent<PackImage>();
        ToolVO tool = MoreUtil.getVoById(logData.item.itemId.ToString());

        tool.counts = logData.item.count;
        tool.uuid = logData.item.uuid;
        tool.SetEquipInfo(logData.item.iMsg);
        packImage.Value = tool;
        // Despite its name, this value is the name label's vertical offset: 20 for tools of type 1
        // and 0 otherwise.
        int depth = 20;
        if (tool.type != 1)
        {
            depth = 0;
        }
        UILabel itemName = UICreate.createLabelType(sprite.gameObject, tool.name, 124, -350, depth, 200, 30, 24);
        itemName.effectStyle = UILabel.Effect.None;
        itemName.pivot = UIWidget.Pivot.Left;
        itemName.transform.localPosition = new Vector3(-350, depth, 0);
        // The level comes from the two characters at index 6 and 7 of the item id's decimal text,
        // e.g. an id printing as 12345678 gives 78. Ids shorter than 8 digits make Substring
        // throw.
        string lvl = logData.item.itemId.ToString().Substring(6, 2);
        int iLvl = int.Parse(lvl);
        if (tool is EquipVO)
        {
            UILabel itemLvl = UICreate.createLabel(sprite.gameObject, LanUtil.getValue(161307) + iLvl, -350, -16, 100, 30, 20);
            itemLvl.effectStyle = UILabel.Effect.None;
        }else
            packImage.showItemCount = true;

        // Kept for the click handler, which opens the detail view for this item.
        vo = tool;

        UILabel logInfo = null;
        UILabel moneyLabel;
        UILabel moneyLabel2; 
       

        UISprite moneyIcon = UICreate.createUISprite(sprite.gameObject, "money_3", 340, 0);
        moneyIcon.depth = 1;

        // Type 1 shows the price as a green gain, with the tax beside its own icon. Any other type
        // shows price plus tax as a red loss, e.g. price 100 and tax 5 give -105, with dashes
        // where the tax would be.
        if (logData.type == 1)
        {
            logInfo = UICreate.createLabel(sprite.gameObject, "[3c646e]" + LanUtil.getValue(161308), -140, 0, 100, 30, 20);
            logInfo.effectStyle = UILabel.Effect.None;
            logInfo.fontSize = 24;
            moneyLabel = UICreate.createLabel(sprite.gameObject, "[007819]+" + logData.price + "[-]", 365, 0, 100, 30, 22);
            UISprite moneyIcon2 = UICreate.createUISprite(sprite.gameObject, "money_3", 180, 0);
            moneyIcon2.depth = 1;
            moneyLabel2 = UICreate.createLabel(sprite.gameObject, "[1e1e1e]" + logData.tax.ToString(), 205, 0, 100, 30, 20);
            moneyLabel2.effectStyle = UILabel.Effect.None;

        }
        else {
            logInfo = UICreate.createLabel(sprite.gameObject, "[3c646e]" + LanUtil.getValue(161309), -140, 0, 100, 30, 20);
            logInfo.effectStyle = UILabel.Effect.None;
            logInfo.fontSize = 24;
            moneyLabel = UICreate.createLabel(sprite.gameObject, "[e61e1e]-" + (logData.price + logData.tax) + "[-]", 365, 0, 100, 30, 22);
            moneyLabel2 = UICreate.createLabel(sprite.gameObject, "[3c646e]— —", 200, 0, 100, 30, 20);
            moneyLabel2.effectStyle = UILabel.Effect.None;

        }
        moneyLabel.effectStyle = UILabel.Effect.None;
        UILabel logTime = UICreate.createLabel(sprite.gameObject, "[3c646e]" + SetTime(logData.time), 20, 0, 100, 30, 20);
        logTime.pivot = UIWidget.Pivot.Center;
        logTime.transform.localPosition = new Vector2(40, 0);
        logTime.effectStyle = UILabel.Effect.None;
        logTime.fontSize = 24;

        // Lets a drag on the row scroll the panel that contains it.
        sprite.gameObject.AddComponent<UIDragPanelContents>();
    }

    private string SetTime(int time) {
        System.DateTime _time = AssemblyCSharp.TimeUtil.GetTargetTime(time.ToString());
        string str = "";
        // The fields are not zero-padded, e.g. 9:05:03 reads as 9:5:3.
        str = _time.Year + "/" + _time.Month + "/" + _time.Day + "  " + _time.Hour + ":" + _time.Minute + ":" + _time.Second;
        return str;
    }

    private void AuctionLogItemClick(GameObject go) {
        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
    }

}
