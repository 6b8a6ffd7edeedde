/*
 * One cell in the shop list. createChildren builds the background, icon, price, material and name
 * widgets once, and setData fills them from a ShopItemVO. setData chooses the price display from
 * the first non-zero price field. For points, exploit and reputation items it also sets the
 * entry's count to how many the player can afford. The item is then wrapped in a ToolVO whose
 * shopData is that same ShopItemVO, and this ToolVO is what onBuyClick hands to ShopBuyWindow.
 */
using System.Collections;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 商城列表单个项
/// </summary>
public class ShopListItem : DragListCell
{
	
	private UISprite bgImage;			//上背景
	
	private ToolImage itemImage;			//物品
	private UILabel itemNameText;			//商品名
	private UILabel materialText;			//材料
	private UILabel itemPriceText;			//价格
	private Button buyBtn;					//购买按钮	
	private Button buyBackBtn;				//回购
	/// <summary>
	/// Rebuilt in each setData; it shares its shopData object with itemData, so counts set here are
	/// what ShopBuyWindow reads.
	/// </summary>
	private ToolVO toolData;				//包裹数据
	
	public ShopItemVO itemData = null;		//数据	
	
	private UISlicedSprite moneyIcon;		//货币类型图标	
		
	private UISprite zhuguangSprite;		//珍光装备勾示
	
	public override void clean()
	{
		if(zhuguangSprite != null)
			zhuguangSprite = null;
		
		base.clean();
	}
	
	protected override void createChildren()
	{	
		
		//选中事件
		onClick = onAllClick;
		
		base.createChildren();

		bgImage = UICreate.createUISprite(gameObject, "defaultBaseboard5", 85, -75, null, null);
		bgImage.SetDimensions(220, 145);
		bgImage.name = "bgImage";
		bgImage.depth = 0;
		
		
		// Starts with the copper icon; setData later swaps the sprite name or hides the icon per
		// item.
		moneyIcon = UICreate.createMoneyIcon(gameObject, (int)MONEY_TYPE.MONEY_COPPER, 97, -67, -0.01f);
		moneyIcon.SetDimensions(24, 24);
		moneyIcon.depth = 2;
	
		GameObject g = new GameObject();
		itemImage = g.AddComponent<ToolImage>();
		itemImage.name = "itemImage";
		g.transform.parent = gameObject.transform;
		itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		itemImage.setPackImageDepth(3);
		itemImage.isCountLabelShow = false;
		itemImage.setLocation(25+15, -85, -1f);
		
		itemPriceText = UICreate.createBlackLabel(gameObject, "", 0, 0, 100, 30, 20);
		itemPriceText.name = "itemPriceText";
		itemPriceText.pivot = UIWidget.Pivot.Left;
		itemPriceText.transform.localPosition = new Vector3(115, -70, 0);
		itemPriceText.depth = 2;

		materialText = UICreate.createBlackLabel(gameObject, "", 0, 0, 100, 30, 20);
		materialText.name = "materialText";
		materialText.pivot = UIWidget.Pivot.TopLeft;
		materialText.multiLine = true;
		materialText.SetDimensions(100, 20);
		materialText.overflowMethod = UILabel.Overflow.ResizeHeight;
		materialText.depth = 2;
		materialText.transform.localPosition = new Vector3(80, -85, -1f);

		itemNameText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		itemNameText.name = "itemNameText";
		itemNameText.pivot = UIWidget.Pivot.Center;
		itemNameText.depth = 2;
		itemNameText.transform.localPosition = new Vector3(90, -30);
	
	}
	
	/// <summary>
	/// Casts the value with as and reads it at once, so the value must be a ShopItemVO with a
	/// non-null materialArr.
	/// </summary>
	protected override void setData(object v)
	{

		itemData = v as ShopItemVO;
		// Buyback items show their stack count and use the buyback click type; every other item
		// uses the buy type and hides the count.
		if(itemData.shopType == int.Parse(ShopConfig.BUYBACK))
		{
			itemImage.cellType = PackConfig.cellClickType.SHOP_BUYBACK;
			itemImage.showItemCount = true;
		}
		else
		{
			itemImage.cellType = PackConfig.cellClickType.SHOP_BUY;
			itemImage.showItemCount = false;
		}

		//价钱
		if(itemData.price != 0)
		{
			// The sprite name comes from moneyType, e.g. moneyType 2 gives "money_2", and the text
			// shows price × count.
			moneyIcon.spriteName  = "money_" + itemData.moneyType;
			itemPriceText.text = (itemData.price * itemData.counts).ToString();	
			moneyIcon.gameObject.SetActive(true);
			itemPriceText.gameObject.SetActive(true);
			materialText.transform.localPosition = new Vector3(80, -95, 0);
		}
		else if(itemData.aifuben_price != 0)
		{
			moneyIcon.spriteName = "money_4";
			itemPriceText.text = (itemData.aifuben_price * itemData.counts).ToString();	
			moneyIcon.gameObject.SetActive(true);
			itemPriceText.gameObject.SetActive(true);
			materialText.transform.localPosition = new Vector3(80, -95, 0);
			// The count becomes the player's score divided by aifuben_price, at least 1; for
			// example, a score of 1000 at price 300 gives 3.
			itemData.counts = (int)PlayerData.getInstance().data.moneyData.score / itemData.aifuben_price;
			if(itemData.counts <= 0)
				itemData.counts = 1;
		}
		else if(itemData.exploit != 0)
		{
			moneyIcon.gameObject.SetActive(false);
			// Exploit and reputation items hide the icon and move the price text up into its
			// place, showing the unit price after a text prefix.
			itemPriceText.transform.localPosition = new Vector3(80, -58, 0);
			itemPriceText.text = LanUtil.getValue(106707) + itemData.exploit.ToString();
			itemPriceText.gameObject.SetActive(true);
			materialText.transform.localPosition = new Vector3(80, -95, 0);
			// Same floor-and-minimum-1 rule, using the exploit balance.
			itemData.counts = (int)PlayerData.getInstance().data.moneyData.exploit / itemData.exploit;
			if(itemData.counts <= 0)
				itemData.counts = 1;
		}
		else if(itemData.reputation != 0)
		{
			moneyIcon.gameObject.SetActive(false);
			itemPriceText.transform.localPosition = new Vector3(80, -58, 0);
			itemPriceText.text = LanUtil.getValue(110369) + itemData.reputation.ToString();
			itemPriceText.gameObject.SetActive(true);
			materialText.transform.localPosition = new Vector3(80, -95, 0);
			// The reputation balance is divided first and the result narrowed to int.
			itemData.counts = (int)(PlayerData.getInstance().data.moneyData.reputation / itemData.reputation);
			if(itemData.counts <= 0)
				itemData.counts = 1;
		}
		else 
		{
			// Material-only items hide the price and move the material text up into the freed
			// space.
			moneyIcon.gameObject.SetActive(false);
			itemPriceText.gameObject.SetActive(false);
			materialText.transform.localPosition = new Vector3(80, -65, 0);
		}
		
		toolData = MoreUtil.PackVo(itemData.id);
		toolData.bind = itemData.bind;
		// The wrapped item's count follows itemData.counts, so the buy window starts from the
		// affordable count for points, exploit and reputation items.
		toolData.counts = itemData.counts;
		toolData.shopData = itemData;
		itemImage.Value = toolData;
		itemNameText.text = toolData.name;
		itemImage.setPackImageDepth(2);
		
		//合成材料的显示
		materialText.text = "";
		// Each material becomes "<name>x<amount>" on its own line, with no newline after the last
		// one; points-shop items list none.
		for(int i = 0; i < itemData.materialArr.Count; i++)
		{
			if(itemData.shopType == int.Parse(ShopConfig.POINTS))
				continue;
				
			materialText.text += 
				MoreUtil.PackVo((itemData.materialArr[i] as ArrayList)[0].ToString()).name + "x" + 
				(itemData.materialArr[i] as ArrayList)[1].ToString();
			
			if(i < itemData.materialArr.Count-1)
				materialText.text += "\n";
		}
	}

	/// <summary>
	/// 点击购买
	/// </summary>
	/// <param name="gameObject"></param>
	private void onBuyClick(GameObject gameObject)
	{
		// Passes the cell's own ToolVO to the shared buy window.
		ShopBuyWindow.getInstance().showWindow(toolData);
	}

	/// <summary>
	/// 回购事件
	/// </summary>
	/// <param name="gameObject"></param>
	private void onBuyBackClick(GameObject gameObject)
	{
		// Sends the entry's shop index, not its item id, with the buyback notification.
		AppFacade.getInstance().SendNotification("sBuyback", toolData.shopData.index);
	}

	/// <summary>
	/// 现在所有的点击均由这函数分配，真的需要优化话 请走cellType的DETAIL_ACTION_TYPE
	/// </summary>
	/// <param name="gameObject"></param>
	private void onAllClick(GameObject gameObject)
	{
		//只需要执行toolImage的事件
		itemImage.OnClick();
	}

}
