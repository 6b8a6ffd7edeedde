/*
 * A single shared purchase dialog for one shop item. showWindow opens it with a ToolVO whose
 * shopData carries the prices, then fills the fields 0.1 s later through setUI. Each quantity edit
 * calls setTotalPrice, which caps the quantity at what the player's matching currency and bag
 * materials cover and redraws the totals. The confirm button builds a message for MyAlert and
 * calls destroy; confirming there runs sendBuyNoti, which sends the purchase with a pay type
 * derived from the price fields. setIsShopBuy(false) routes one purchase to the faction siege
 * notification instead.
 */
using System.Collections;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 购买窗口
/// </summary>
public class ShopBuyWindow : Window
{
	/// <summary>
	/// Set by getInstance on first use, together with a new GameObject.
	/// </summary>
	private static ShopBuyWindow instance;

	private UILabel itemNameText;			//商品名
	private ToolImage itemImage;			//物品
	private UILabel numText = null;			//购买数量

	private NumTextInput numInput;			//数量输入文本

	private UISprite cutoffRule;			//装饰
	protected UISlicedSprite inputBg;

	private UILabel costPerPriceText = null;	//每次价格
	private UILabel costMaterialText = null;	//材料消耗
	private UILabel costTotalPriceText = null;	//总计
	
	/// <summary>
	/// The item being bought; its shopData carries prices, money type and materials, and showWindow
	/// replaces it each time.
	/// </summary>
	private ToolVO data;
	
	public UIEventListener.VoidDelegate onClick;
	
	protected BoxCollider collider;

	/// <summary>
	/// true sends the NPC shop notification; false sends the faction siege one and is reset to true
	/// after that single send.
	/// </summary>
	private bool isShopBuy = true;					 

	public ShopBuyWindow()
	{
		
	}
	
	override protected void OnStart()
	{
		initUI();
	}
	
	/// <summary>
	/// 初使化UI
	/// </summary>
	protected void initUI()
	{	
		// Builds every widget once under content; later calls only change texts and the quantity.
		setSize(366, 384);
		UISprite baseboard1 = UICreate.createUISprite(content, "defaultBaseboard2", 185, -115, null , null);
		baseboard1.SetDimensions(322, 280);
		
		cutoffRule = UICreate.createUISprite(content, "cutoffRule", 185, -90, null , null);
		cutoffRule.name = "cutoffRule";
		cutoffRule.SetDimensions(300, 2);
		cutoffRule.depth = 1;
		
		GameObject imageObj = new GameObject();
		itemImage = imageObj.AddComponent<ToolImage>();
		imageObj.name = "itemImage";
		imageObj.layer = content.layer;
		imageObj.transform.parent = content.transform;
		itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		itemImage.setLocation(67 + 5, -50+15, 0f);
		itemImage.setPackImageDepth(2);
		itemImage.showItemCount = false;
	
		//物品名
		itemNameText = UICreate.createLabel(content, "", 110, -35, 100, 30, 20);
		itemNameText.name = "itemNameText";
		itemNameText.pivot = UIWidget.Pivot.Left;
		itemNameText.depth=1;
		
		
		numText = UICreate.createLabel(content, LanUtil.getValue("100309"), 45, -155, 100, 30, 20);
		numText.pivot = UIWidget.Pivot.Left;
		numText.name = "numText";
		numText.depth=1;
		
		// The input calls setTotalPrice back, so every quantity change re-runs the currency and
		// material caps.
		numInput = UICreate.CreateNumTextInput(content, "numInput", 130, 25, 93, -155, new VoidCallback(setTotalPrice), false);

		costPerPriceText = UICreate.createLabel(content, LanUtil.getValue("100308"), 45, -115, 100, 30, 20);
		costPerPriceText.pivot = UIWidget.Pivot.Left;
		costPerPriceText.name = "costPerPriceText";
		
		costTotalPriceText = UICreate.createLabel(content, LanUtil.getValue("100307"), 45, -195, 100, 30, 20);
		costTotalPriceText.pivot = UIWidget.Pivot.Left;
		costTotalPriceText.name = "costTotalPriceText";
		
		costMaterialText = UICreate.createLabel(content, HtmlUtil.Color(LanUtil.getValue("100505"), HtmlUtil.black), 40, -230, 100, 30, 20);
		costMaterialText.name = "costMaterialText";
		// Hidden until an item with materials is listed.
		costMaterialText.gameObject.SetActive(false);
		
		Button confirmButton = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
		confirmButton.setText(LanUtil.getValue("100310"));
		confirmButton.setSize(104, 52);
		confirmButton.setLocation(185, -290, -10);
		confirmButton.onClick = onBtnClick;
	}
	
	public void showWindow(ToolVO Value)
	{	
		show();

		data = Value;
		// Unity's Invoke finds the method by its name string, so renaming setUI would stop the
		// fields from being filled, with no compile error.
		this.Invoke("setUI",0.1f);
	}
	
	private void setUI()
	{
		itemImage.Value = data;
		numText.text = LanUtil.getValue("100309");
		// Starts from the count stored on the shop entry, which ShopListItem sets to the
		// affordable amount for points, exploit and reputation items.
		numInput.text = data.shopData.counts;
		itemNameText.text = ToolUtil.getItemNameWithColor(data);
		
		// Ordinary shop types are priced by price; reputation, exploit and points types use their
		// own field. The totals here multiply by data.counts, which ShopListItem copied from the
		// shop entry's count.
		if(data.shopData.shopType != int.Parse(ShopConfig.EXPLOIT) && 
			data.shopData.shopType != int.Parse(ShopConfig.REPUTATION) &&
		   data.shopData.shopType != int.Parse(ShopConfig.POINTS))
		{
			costPerPriceText.text = LanUtil.getValue("100308") + data.shopData.price;
			costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.price * data.counts;
		}
		else
		{
			if(data.shopData.shopType == int.Parse(ShopConfig.REPUTATION))
			{
				costPerPriceText.text = LanUtil.getValue("100308") + data.shopData.reputation;
				costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.reputation * data.counts;
			}
			else if(data.shopData.shopType == int.Parse(ShopConfig.EXPLOIT))
			{
				costPerPriceText.text = LanUtil.getValue("100308") + data.shopData.exploit;
				costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.exploit * data.counts;
			}
			else if(data.shopData.shopType == int.Parse(ShopConfig.POINTS))
			{
				costPerPriceText.text = LanUtil.getValue("100308") + data.shopData.aifuben_price;
				costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.aifuben_price * data.counts;
			}
		}
		
		
		// Points-shop items skip materials; for other items, each [item id, amount] pair is
		// appended after the label text.
		for(int i = 0; i < data.shopData.materialArr.Count; i ++)
		{
			if(data.shopData.shopType == int.Parse(ShopConfig.POINTS))
				continue;
				
			costMaterialText.gameObject.SetActive(true);
			ToolVO material = MoreUtil.PackVo((data.shopData.materialArr[i] as ArrayList)[0].ToString());
			int num = (int)(data.shopData.materialArr[i] as ArrayList)[1];
			
			costMaterialText.text += ToolUtil.makeMaterialString(material.id, num, costMaterialText, 2, true);
		}
	}
	
	private void onBtnClick(GameObject gameObject)
	{
		// A quantity of 0 stops here with an alert and leaves the window open.
		if(numInput.text == 0 )
		{
			OperateAlert.getInstance().show(LanUtil.getValue("100710"));
			return;
		}
		
		// Material amounts are scaled to the whole order, e.g. 3 per item at quantity 4 becomes
		// 12.
		string material = "";
		
		for(int i = 0; i < data.shopData.materialArr.Count; i ++)
		{
			if(data.shopData.shopType == int.Parse(ShopConfig.POINTS))
				continue;
						
			ToolVO mat = MoreUtil.PackVo((data.shopData.materialArr[i] as ArrayList)[0].ToString());
			int num = (int)(data.shopData.materialArr[i] as ArrayList)[1];
			
			material += ToolUtil.makeMaterialString(mat.id, num * numInput.text, null, 1, true);
		}
		
		destroy();
		
		// The first non-zero price field picks the currency shown: price uses the name in
		// MoneyConfig.MONEY_TYPE_ARR at moneyType, then points, exploit and reputation. Format
		// slots are cost, currency name, materials, item name and quantity.
		if(data.shopData.price != 0)
		{
			MyAlert.getInstance().showWindow(
						string.Format(LanUtil.getValue("100311"),
						             data.shopData.price * numInput.text,
						             MoneyConfig.MONEY_TYPE_ARR[data.shopData.moneyType], 
						             material, 
						             data.name,
						             numInput.text),
						             new MyAlert.ConfirmCallback(sendBuyNoti),
						             LanUtil.getValue("16"), null, 0, false, 24, 450, 250, 480, true);
		}
		else if(data.shopData.aifuben_price != 0)
		{
			MyAlert.getInstance().showWindow(
						string.Format(LanUtil.getValue("100311"),
						             data.shopData.aifuben_price * numInput.text,
						             LanUtil.getValue("105520"), 
						             material, 
						             data.name,
						             numInput.text),
						             new MyAlert.ConfirmCallback(sendBuyNoti),
						             LanUtil.getValue("16"), null, 0, false, 24, 450, 250, 480, true);
		}
		else if(data.shopData.exploit != 0)
		{
			MyAlert.getInstance().showWindow(
						string.Format(LanUtil.getValue("100311"),
						             data.shopData.exploit * numInput.text,
						             LanUtil.getValue("105521"), 
						             material, 
						             data.name,
						             numInput.text),
						             new MyAlert.ConfirmCallback(sendBuyNoti),
						             LanUtil.getValue("16"), null, 0, false, 24, 450, 250, 480, true);
		}
		else if(data.shopData.reputation != 0)
		{
			MyAlert.getInstance().showWindow(
						string.Format(LanUtil.getValue("100311"),
						             data.shopData.reputation * numInput.text,
						             LanUtil.getValue("105522"), 
						             material, 
						             data.name,
						             numInput.text),
						             new MyAlert.ConfirmCallback(sendBuyNoti),
						             LanUtil.getValue("16"), null, 0, false, 24, 450, 250, 480, true);
		}
		else
		{
			// With every price at 0 the item is paid in materials only, so the material text fills
			// the cost slot and the currency and material slots are left empty.
			ArrayList materialArr = data.shopData.materialArr[0] as ArrayList;
			
			MyAlert.getInstance().showWindow(
						string.Format(LanUtil.getValue("100311"),
						             material,
						             "",
						             "",
						             data.name,
						             numInput.text),
						             new MyAlert.ConfirmCallback(sendBuyNoti),
						             LanUtil.getValue("16"), null, 0, false, 24, 450, 250, 480, true);
		}
		
	}
	
	/**
	 * 决定金钱显示
	 */
	private void setTotalPrice()
	{
		/**
		 * 这里做了金钱自动判定，缺失不足的金钱时，自动计算可以购买的数量
		 */
		
		if(data.shopData.shopType != int.Parse(ShopConfig.EXPLOIT) && 
			data.shopData.shopType != int.Parse(ShopConfig.REPUTATION) &&
		   data.shopData.shopType != int.Parse(ShopConfig.POINTS))
		{
			// For each currency, when quantity × unit price exceeds the balance, the quantity
			// drops to balance / price but never below 1; a price of 0 never triggers the cap.
			// Example: copper 250, price 100, quantity 5 gives 500 > 250, so the quantity becomes
			// 2 and the total shows 200.
			double sum = PlayerData.getInstance().data.moneyData.copper;

			if(data.shopData.price * numInput.text > sum)
			{
				numInput.text = (long)(sum / data.shopData.price);
				if(numInput.text <= 0)
					numInput.text = 1;
			}
			costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.price * numInput.text;
		}
		else
		{
			if(data.shopData.shopType == int.Parse(ShopConfig.EXPLOIT))
			{
				// The exploit balance is an int, so the division floors, e.g. 7 / 3 = 2.
				int sum = PlayerData.getInstance().data.moneyData.exploit;
				
				if(data.shopData.exploit * numInput.text > sum)
				{
					numInput.text = (int)(sum / data.shopData.exploit);
					if(numInput.text <= 0)
						numInput.text = 1;
				}
				costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.exploit * numInput.text;
			}
			else if(data.shopData.shopType == int.Parse(ShopConfig.REPUTATION))
			{
				// The reputation balance is a long; the quotient is narrowed to int before it
				// becomes the quantity.
				long sum = PlayerData.getInstance().data.moneyData.reputation;
				
				if(data.shopData.reputation * numInput.text > sum)
				{
					numInput.text = (int)(sum / data.shopData.reputation);
					if(numInput.text <= 0)
						numInput.text = 1;
				}
				costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.reputation * numInput.text;
			}
			else 
			{
				// Any remaining type here is the points shop, capped by the player's score and
				// aifuben_price.
				long sum = PlayerData.getInstance().data.moneyData.score;
				
				if(data.shopData.aifuben_price * numInput.text > sum)
				{
					numInput.text = (int)(sum / data.shopData.aifuben_price);
					if(numInput.text <= 0)
						numInput.text = 1;
				}
				costTotalPriceText.text = LanUtil.getValue("100307") + data.shopData.aifuben_price * numInput.text;
			}

			
		}
	
		
		// Resets the material label to its heading before materials are listed again, so repeated
		// edits don't stack text.
		costMaterialText.text = HtmlUtil.Color(LanUtil.getValue("100505"), HtmlUtil.black);
		
		// Material caps run after the currency cap, each against the bag count from PackListUtil,
		// and can only lower the quantity or hold it at 1. Example: 2 per item with 5 in the bag
		// caps the quantity at 5 / 2 = 2.
		for(int i = 0; i < data.shopData.materialArr.Count; i ++)
		{
			if(data.shopData.shopType == int.Parse(ShopConfig.POINTS))
				continue;
			
			costMaterialText.gameObject.SetActive(true);
			
			ToolVO material = MoreUtil.PackVo((data.shopData.materialArr[i] as ArrayList)[0].ToString());
			int num = (int)(data.shopData.materialArr[i] as ArrayList)[1];
			int BagHaveSum = (int)PackListUtil.getInstance().getDragInfoVO(material.id, true).counts;
			
			if(num * numInput.text > BagHaveSum)
			{
				numInput.text = BagHaveSum / num;
				if(numInput.text <= 0)
					numInput.text = 1;
			}
			
			costMaterialText.text += ToolUtil.makeMaterialString(material.id, num * numInput.text, costMaterialText, 2, true);
		}
	}
	
	private void sendBuyNoti()
	{
		// This local Hashtable hides the data field, so the item is read through this.data.
		Hashtable data = new Hashtable();
		
		data.Add("shop_type", this.data.shopData.shopType);
		data.Add("item_id", this.data.id);
		data.Add("buy_amount", numInput.text);
		// pay_type is 1 for price only, 2 for materials only and 3 for price plus materials; these
		// three conditions exclude each other, so Add runs at most once. The indexer lines below
		// add or replace the value, so a non-zero points, exploit or reputation price turns it
		// into 4, 5 or 6, and the last non-zero one wins. With no price and no materials, no
		// pay_type is sent.
		if(this.data.shopData.price != 0 && this.data.shopData.materialArr.Count == 0)
		{
			data.Add("pay_type", 1);
		}
		if(this.data.shopData.price == 0 && this.data.shopData.materialArr.Count != 0)
		{
			data.Add("pay_type", 2);
		}
		if(this.data.shopData.price != 0 && this.data.shopData.materialArr.Count != 0)
		{
			data.Add("pay_type", 3);
		}
		if(this.data.shopData.aifuben_price != 0)
		{
			data["pay_type"] = 4;
		}
		if(this.data.shopData.exploit != 0)
		{
			data["pay_type"] = 5;
		}
		if(this.data.shopData.reputation != 0)
		{
			data["pay_type"] = 6;
		}

		// The siege flag is reset before that send, so only one purchase goes to sFactionSiegeBuy.
		if(isShopBuy)
			AppFacade.getInstance().SendNotification("sBuyNpcShopItem", data);
		else
		{
			isShopBuy = true;
			AppFacade.getInstance().SendNotification("sFactionSiegeBuy", data);
		}
	}
	
	/// <summary>
	/// Creates the component on a new GameObject the first time; later calls return the same one
	/// while the static field holds it.
	/// </summary>
	public static ShopBuyWindow getInstance()
	{
		if(instance == null)
		{
			GameObject obj = new GameObject();
			instance = obj.AddComponent<ShopBuyWindow>();
			obj.name = "ShopBuyWindow";
		}
		
		return instance;
	}

	/// <summary>
	/// Passing false routes the next confirmed purchase to the faction siege notification.
	/// </summary>
	public void setIsShopBuy(bool isshopbuy)
	{
		this.isShopBuy = isshopbuy;
	}
}
