/*
 * Shows a purchase dialog for one auction listing and sends the buy request only after the player
 * confirms it. getInstance lazily creates one window on a new GameObject, OnStart builds its
 * widgets, and showWindow stores the listing and fills the widgets in after a short delay. Editing
 * the quantity recalculates the total price. The buy button opens a confirmation alert, and only
 * that alert's confirm callback sends the purchase notification and destroys the window. destroy
 * also clears the shared instance, so the next getInstance builds a fresh window.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

	public class OnBuyWindow:Window{
		/// <summary>
		/// Shared window handed out by getInstance; destroy sets it back to null.
		/// </summary>
		public static OnBuyWindow instance;
		ToolImage itemImage;//物品图标
		UILabel itemNameText;//物品名称
		UILabel numText;//购买数量
		NumTextInput numInput;//购买数量输入框
		UISlicedSprite moneyIcon;
		UISlicedSprite moneyIcon2;
		UILabel costPerPriceText;//拍售单价
		UILabel costTotalPriceText;//拍售总价
		/// <summary>
		/// Listing being bought; its auctionData supplies the price, count, money type and the ids
		/// sent with the purchase.
		/// </summary>
		ToolVO data;//(物品图标上显示数据)
		
		public UIEventListener.VoidDelegate onClick;
		protected BoxCollider collider;
		
		UILabel title;//标题
		
		UISprite titleBg;
		UISprite Bg;
		
		UISprite cutoff;
		protected override void OnStart(){
			initUI();
		}
		
		/// <summary>
		/// Lays out the fixed widgets; their text and values stay placeholders until setUI runs.
		/// </summary>
		protected void initUI(){
			
			setSize(355,360);
			setBGStyle("cellbg1");
			Bg = UICreate.createUISprite(
					imageContain.gameObject,
					"defaultBaseboard2",
					168+8,
					-178,
					null,
					null);
			Bg.SetDimensions(322,306);
			Bg.depth = 0;
			Bg.name = "Bg";
			cutoff = UICreate.createUISprite(
					Bg.gameObject,
					"cutoffRule",
					0,
					+10,
					null,
					null);
			cutoff.SetDimensions(300-20,2);
			cutoff.depth = 1;
			titleBg = UICreate.createUISprite(
				imageContain.gameObject,
					"titleBg4",
				172,
					-50,
					null,
					null);
			titleBg.name = "TitleBg";
			titleBg.depth = 1;
			titleBg.SetDimensions(296,36);
			
			title = UICreate.createColorLabel(
					titleBg.gameObject,
					LanUtil.getValue(100306),
					-25,
					0,
					100,
					30,
					20);
			title.fontSize = 22;
			title.depth = 2;

			GameObject	itemImageContainer = new GameObject();
			itemImage = itemImageContainer.AddComponent<ToolImage>();
			itemImageContainer.name = "itemImage";
			itemImageContainer.transform.parent = content.transform;
			itemImage.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			itemImage.setLocation(75f,-70,0);
			itemImage.setPackImageDepth(3);
			itemImage.showItemCount = false;
			
			itemNameText = UICreate.createLabel(
					content,
					"",
					125,
					-53,
					100,
					30,
					20);
			itemNameText.name = "itemNameText";
			itemNameText.pivot = UIWidget.Pivot.Left;
			
			numText = UICreate.createLabel(
					content,
					LanUtil.getValue("100309"),
					50,
					-140,
					100,
					30,
					20);
			numText.pivot = UIWidget.Pivot.Left;
			numText.name = "numText";
			
			// Every change to the quantity calls setTotalPrice, which keeps the total label in
			// step with the input.
			numInput = UICreate.CreateNumTextInput(
					content,
					"numInput",
					155,
					25,
					110,
					-138,
					new VoidCallback(setTotalPrice),false
					);
			
			// Both icons are created with default values here and get the listing's money-type
			// sprite in setUI.
			moneyIcon = UICreate.createMoneyIcon(
					gameObject,
					3,
					105+10,
					-214-14,
					-0.01f,
					0);
			moneyIcon2 = UICreate.createMoneyIcon(
					gameObject,
					3,
					105+10,
					-244-14,
					-0.01f,
					0);
			
			costPerPriceText = UICreate.createLabel(
					content,
					LanUtil.getValue("100308"),
					50,
					-180,
					100,
					30,
					20);
			costPerPriceText.pivot = UIWidget.Pivot.Left;
			costPerPriceText.name = "costPerPriceText";
			
			costTotalPriceText = UICreate.createLabel(
					content,
					LanUtil.getValue("100307"),
					50,
					-210,
					100,
					30,
					20);
			costTotalPriceText.pivot = UIWidget.Pivot.Left;
			costTotalPriceText.name = "costTotalPriceText";
			
			Button buyBtn = UICreate.createButton(
					content,
					"button",
					0,0,154,56,28
					);
			buyBtn.setText(LanUtil.getValue("100310"));//购买
			buyBtn.setLocation(120+55,-250,-10);
			buyBtn.setSize(100,50);
			buyBtn.setDepth(2);
			buyBtn.onClick = onBtnClick;
		}

		/// <summary>
		/// Call this on the window returned by getInstance. setUI reads widgets that initUI creates
		/// in OnStart, so it is deferred by 0.1 seconds instead of running here.
		/// </summary>
		public void showWindow( ToolVO Value ){
			show();
			data = Value;
			Invoke("setUI",0.1f);
		}


        /// <summary>
        /// Defaults the quantity to the whole listed count and caps the input at that count, so the
        /// total starts as price times count; price 50 and count 4 show a total of 200.
        /// </summary>
        void setUI()
        {
            itemImage.Value = data;
            itemNameText.text = ToolUtil.getItemNameWithColor(data);
            numText.text = LanUtil.getValue("100309");
            numInput.text = data.auctionData.counts;
            numInput.setMax(data.auctionData.counts);
			// Sprite names are money_ followed by the money type number, so both icons follow the
			// listing's currency.
			moneyIcon.spriteName = "money_"+data.auctionData.moneyType;
			moneyIcon.SetDimensions(25,25);
			moneyIcon2.spriteName = "money_"+data.auctionData.moneyType;
			moneyIcon2.SetDimensions(25,25);

            costPerPriceText.text = LanUtil.getValue("100308") + "     " + data.auctionData.price.ToString();
            costTotalPriceText.text = LanUtil.getValue("100307") + "     " + (data.auctionData.price * data.auctionData.counts).ToString();
        }


        /// <summary>
        /// Only opens a confirmation. The price in the message uses the currently entered quantity,
        /// and sendBuyNoti runs only if the player confirms.
        /// </summary>
        private void onBtnClick(GameObject gameObject)
        {
            var showStr = string.Format(LanUtil.getValue("100311"), data.auctionData.price * numInput.text, MoneyConfig.MONEY_TYPE_ARR[data.auctionData.moneyType], "", ToolUtil.getItemNameWithColor(data), numInput.text);
            MyAlert.getInstance().showWindow(showStr, new MyAlert.ConfirmCallback(sendBuyNoti), LanUtil.getValue(105801), null, 0, false, 24, 450, 250, 480, true);
        }
		
		/// <summary>
		/// Recomputes the total from the unit price and the entered quantity: price 50 with 2
		/// entered shows 100.
		/// </summary>
		private void setTotalPrice(){
			costTotalPriceText.text = LanUtil.getValue("100307") + "     " + (data.auctionData.price*numInput.text).ToString();
		}
		
		/// <summary>
		/// The local Hashtable shadows the data field, so listing values are read through
		/// this.data. The payload carries market_index, id and the entered count, and the window is
		/// destroyed right after sending.
		/// </summary>
		private void sendBuyNoti(){
			Hashtable data = new Hashtable();
			data.Add("market_index",this.data.auctionData.market_index);
			data.Add("id",this.data.auctionData.id);
			data.Add("count",this.numInput.text);
			
			AppFacade.getInstance().SendNotification(PanelNotificationEnum.sAuctionOnBuy.ToString(),data);
			destroy();
		}
		
		
		
		/// <summary>
		/// Cleans the item image, drops widget references and resets the static instance, so a
		/// later getInstance creates a new window instead of reusing this one.
		/// </summary>
		public override void destroy()
		{
			base.destroy();
			itemImage.Clean();
			title.text = "";
			title = null;
            cutoff = null;
			titleBg = null;
			Bg = null;
			instance = null;
		}

        /// <summary>
        /// Lazily creates the window on a new GameObject named OnBuyWindow; repeated calls return
        /// the same window until destroy clears it.
        /// </summary>
        public static OnBuyWindow getInstance()
        {
			if( instance == null ){
				GameObject instancecontainer = new GameObject();
				instance = instancecontainer.AddComponent<OnBuyWindow>();
				instancecontainer.name = "OnBuyWindow";
			}
            return instance;
        }
	}
