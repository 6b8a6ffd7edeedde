/*
 * One row of the auction browse list. createChildren builds the background, item icon, name, level
 * and price labels, currency icons and buy button once. setData fills them from an AuctionBrowseVO
 * and rebuilds the ToolVO the row shows, and clean releases the references. The buy button opens
 * the purchase window with the ToolVO from the latest setData, so it depends on setData having
 * run.
 */
using UnityEngine;

public class AuctionListItem : AssemblyCSharp.DragListCell
{
	private UILabel itemPriceText;

	private UILabel itemNameText;

    private UILabel levelLabel;

	private PackImage itemImage;

    private Button buyBtn;

	private UISlicedSprite moneyIcon;

    private UISlicedSprite moneyIcon2;

    private ToolVO toolData;

    private UISprite bg;

	private AuctionBrowseVO auctionData;
	
	public AuctionListItem():base()
	{
        
	}

    protected override void createChildren()
    {
        base.createChildren();
        //设置背景
        bg = UICreate.createUISprite(gameObject, "defaultBaseboard5", 326, 0);
        bg.SetDimensions(710, 104);
        bg.name = "bg";
        // The negative depth keeps the background behind the row's other widgets.
        bg.depth = -1;
        //设置图片
        GameObject contentPanel = new GameObject();
        itemImage = contentPanel.AddComponent<PackImage>();
        contentPanel.name = "itemImage";
        // The icon object copies the row's layer so that it renders together with the row's other
        // widgets.
        contentPanel.layer = gameObject.layer;
        contentPanel.transform.parent = gameObject.transform;
        itemImage.ShowSingleGrid = true;
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setLocation(35, 0, -1);
        itemNameText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        itemNameText.fontSize = 22;
        itemNameText.pivot = UIWidget.Pivot.Center;
        itemNameText.transform.localPosition = new Vector3(170,0);
        itemNameText.name = "itemNameText";
        levelLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        levelLabel.fontSize = 22;
        levelLabel.pivot = UIWidget.Pivot.Center;
        levelLabel.transform.localPosition = new Vector3(300, 0);
        levelLabel.name = "levelLabel";

        itemPriceText = UICreate.createLabel(gameObject, "", 360, -5, 100, 30, 20);
        itemPriceText.name = "itemPriceText";
        itemPriceText.fontSize = 22;
        itemPriceText.spacingY = 5;
        moneyIcon = UICreate.createMoneyIcon(gameObject, 3, 420, 15, -0.01f, 0);
        moneyIcon2 = UICreate.createMoneyIcon(gameObject, 3, 420, -15, -0.01f, 0);

        buyBtn = UICreate.createButton(gameObject, LanUtil.getValue("100306"), 585, 0, 95, 40, 28);

        buyBtn.onClick = onBuyClick;
        buyBtn.name = "buyBtn";
        buyBtn.styleName = "ButtonEquip";
        buyBtn.setDepth(3);
    }

    private void onBuyClick(GameObject gameObject)
    {
        OnBuyWindow.getInstance().showWindow(toolData);
    }

	protected override void setData(object v)
	{
		auctionData = v as AuctionBrowseVO;
        itemImage.cellType = PackConfig.cellClickType.AUCTION_BUY;
        // The first line shows the unit price and the second the total, which is price times
        // counts, e.g. price 20 with counts 3 gives 60.
        itemPriceText.text = LanUtil.getValue("100316") + "      " + auctionData.price + "\n" +
                    LanUtil.getValue("100317") + "      " + auctionData.price * auctionData.counts;

        // The sprite name is built from the currency type, e.g. moneyType 3 gives money_3; both
        // icons use it.
        moneyIcon.spriteName = "money_" + auctionData.moneyType;
        moneyIcon.SetDimensions(25,25);

        moneyIcon2.spriteName = "money_" + auctionData.moneyType;
        moneyIcon2.SetDimensions(25,25);

        // A fresh ToolVO is built from the item id every time, with bind cleared and the auction
        // count and record attached, so the icon, the name and the buy window all see this
        // listing.
        toolData = MoreUtil.PackVo(auctionData.id);
        toolData.bind = 0;
        toolData.counts = auctionData.counts;
        toolData.auctionData = auctionData;
        toolData.auctionData.moneyType = auctionData.moneyType;

        // Equipment gets its extra stats copied only when the listing carries equipInfo.
        if (toolData is EquipVO && auctionData.equipInfo != null)
		{
            PackUtil.SetEquipWashInfo(toolData as EquipVO, auctionData.equipInfo);
		}
        itemImage.Value = toolData;
        itemNameText.text = ToolUtil.getItemNameWithColor(toolData);

        levelLabel.text = toolData.use_lvl.ToString();
    }

    public override void clean()
    {
        // The sprites and background only have their references dropped; the image and button also
        // have Clean called first.
        if (moneyIcon != null) moneyIcon = null;


        if (moneyIcon2 != null) moneyIcon2 = null;

        if (itemImage != null) itemImage.Clean();

        if (bg != null)
        {
            bg = null;
        }

        if (buyBtn != null)
        {
            buyBtn.Clean();
            buyBtn = null;
        }
        
    }
}
