/*
 * Shows a relisting dialog for one of the player's own auction items and sends the new terms when
 * the player confirms. getInstance lazily creates the window, OnStart builds its widgets, and
 * showWindow stores the item and fills the widgets in after a short delay. The player picks copper
 * or gold with two grouped checkboxes, edits the unit price, and may tick broadcast. Editing the
 * price recalculates the total against the fixed listed count. The sell button packs these choices
 * into a notification and destroys the window, while cancel only destroys it.
 */
using System;
using System.Collections;
using UnityEngine;
using AssemblyCSharp;

	public class OnContinueWindow:Window{
		
		/// <summary>
		/// Created on the first getInstance call and returned on later calls.
		/// </summary>
		private static OnContinueWindow instance;//实例
		
		ToolImage itemImage;//续拍的物品
		UILabel itemNameText;//物品名称
		CheckBox copperBox;//铜钱选择框
		CheckBox goldBox;//金币选择框
		UILabel numText;//拍售数量txt
		UILabel costPerPriceText;//单价txt
		NumTextInput priceInput;//价格输入框
		UILabel costTotalPriceText;//总价txt
		CheckBox broadcastBox;//是否广播选择框
		
		UISprite titleSprite;
		UILabel titleLabel;
		UISprite onSaleBG;
		
		UISprite cutoff;
		
		/// <summary>
		/// Item being relisted; its auctionData holds the market_index, money type, count and
		/// previous price.
		/// </summary>
		ToolVO data;
		
		protected override void OnStart(){
			initUI();
		}
	
		protected void initUI(){
			setSize(340,410);
			setBGStyle("cellbg1");
			onSaleBG = UICreate.createUISprite(
				imageContain.gameObject,
				"defaultBaseboard2",
				173,
				-205,
				null,
				null);
			onSaleBG.depth = 0;
			onSaleBG.SetDimensions(300,380);
			onSaleBG.name = "onSaleBG";
			cutoff = UICreate.createUISprite(
					onSaleBG.gameObject,
					"cutoffRule",
					0,
					67,
					null,
					null);
			cutoff.depth = 1;
			cutoff.SetDimensions(280+2,2);
			titleSprite = UICreate.createUISprite(
				imageContain.gameObject,
					"titleBg4",
					168 + 7-3,
					-35,
					null,
					null);
			titleSprite.SetDimensions(295-9,36);
			titleSprite.depth = 1;
			titleSprite.name = "TitleBg";
			titleLabel = UICreate.createColorLabel(
                    titleSprite.gameObject,
					LanUtil.getValue(100315),
					-25,
					0,
					100,
					30,
					20);
			titleLabel.depth = 2;
			titleLabel.fontSize = 22;
			
			GameObject  itemImageContainer = new GameObject();
			itemImage = itemImageContainer.AddComponent<ToolImage>();
			itemImageContainer.name = "itemImage";
			itemImage.ShowSingleGrid = true;
			itemImageContainer.layer = content.layer;
			itemImageContainer.transform.parent = content.transform;
			itemImage.setSize(65,65);
			itemImage.setLocation(75,-50,0);
			itemImage.showItemCount = false;
			
			itemNameText = UICreate.createLabel(
					content,
					"",
					125-8,
					-53+8,
					100,
					30,
					20);
			itemNameText.name = "itemNameText";
			itemNameText.pivot = UIWidget.Pivot.Left;
			
			copperBox = UICreate.createCheckBox(
				content,
					"checkbox",
					0,
					0);
			copperBox.setLocation(100,-110,0);
			copperBox.transform.localScale = new Vector3(120,22,1);
			copperBox.setText( MoneyConfig.MONEY_TYPE_ARR[1] );
			// Giving copperBox and goldBox the same groupName ties them together as the money-type
			// choice. Their labels come from MONEY_TYPE_ARR indexes 1 and 3, the same values
			// onBtnClick sends.
			copperBox.groupName = "AuctionOnSaleWindowMoneyType";
			copperBox.name = "copperBox";
			goldBox = UICreate.createCheckBox(
				content,
					"checkbox",
					0,
					0);
			goldBox.setLocation(185,-110,0);
			goldBox.transform.localScale = new Vector3(120,22,1);
			goldBox.setText( MoneyConfig.MONEY_TYPE_ARR[3] );
			goldBox.groupName = "AuctionOnSaleWindowMoneyType";
			goldBox.name = "goldBox";
			
			numText = UICreate.createLabel(
				content,
					LanUtil.getValue("100309"),
					40,
					-145,
					100,
					30,
					20);
			numText.name = "numText";
			numText.pivot = UIWidget.Pivot.Left;
			
			costPerPriceText = UICreate.createLabel(
				content,
					LanUtil.getValue("100308"),
					40,
					-185,
					100,
					30,
					20);
			costPerPriceText.pivot = UIWidget.Pivot.Left;
			costPerPriceText.name = "costPerPriceText";

			// Each edit of the price calls setTotalPrice.
			priceInput = UICreate.CreateNumTextInput(content,"priceInput",
				130,30,95,-185,new VoidCallback(setTotalPrice),false);
			
			costTotalPriceText = UICreate.createLabel(
				content,
					LanUtil.getValue("100307"),
					40,
					-220,
					100,
					30,
					20);
			costTotalPriceText.pivot = UIWidget.Pivot.Left;
			costTotalPriceText.name = "costTotalPriceText";

			// Starts without text; setUI fills in the label.
			broadcastBox = UICreate.createCheckBox(
					content,
					"checkbox",
					0,
					0);
			broadcastBox.setLocation(55,-317,0);
			broadcastBox.transform.localScale = new Vector3(120,22,1);
			
			Button sellBtn = UICreate.createButton(
				content,
				"button",
				0,
				0,
				154,
				56,
				28
			);
			sellBtn.setText(LanUtil.getValue("100203"));
			sellBtn.setLocation(90,-265,-10);
			sellBtn.setSize(85,40);
			sellBtn.styleName = "ButtonEquip";
			sellBtn.setDepth(2);
			sellBtn.onClick = onBtnClick;
			
            Button cancelBtn = UICreate.createButton(
				content,
				"button",
				0,
				0,
				154,
				56,
				28
			);
			cancelBtn.setText(LanUtil.getValue("100204"));
			cancelBtn.setLocation(255,-265,-10);
			cancelBtn.setSize(85,40);
			cancelBtn.setDepth(2);
			cancelBtn.styleName = "ButtonEquip";
			cancelBtn.onClick = onCancelBtnClick;
		}
		
		/// <summary>
		/// setUI reads widgets that initUI creates in OnStart, so it is deferred by 0.1 seconds
		/// rather than called here.
		/// </summary>
		public void showWindow(ToolVO Value){
			show();
			data = Value;
			Invoke("setUI",0.1f);
		}
		
		/// <summary>
		/// Checkbox state mirrors the listing's money type: 1 ticks copper and 3 ticks gold. The
		/// first copperBox.Selected = true is overwritten by the comparison a few lines later. Only
		/// the price is editable, so it starts at the old unit price while the count label stays
		/// fixed.
		/// </summary>
		void setUI() {
			copperBox.Selected = true;
			itemImage.Value = data;
			itemNameText.text = ToolUtil.getItemNameWithColor( data );
			copperBox.Selected = (data.auctionData.moneyType == 1);
			goldBox.Selected = (data.auctionData.moneyType == 3);
			// The localized format receives the number 20 and another localized string as its two
			// arguments.
			broadcastBox.setText( string.Format(LanUtil.getValue("100312") ,20 , LanUtil.getValue("107022") ) );
			
			numText.text = LanUtil.getValue("100309")+data.auctionData.counts;
			priceInput.text = data.auctionData.price;
			costTotalPriceText.text = LanUtil.getValue("100307") + (data.auctionData.price * data.auctionData.counts).ToString();

		}
		
		

		/// <summary>
		/// Total is the entered unit price times the fixed count: price 30 with 5 items shows 150.
		/// </summary>
		private void setTotalPrice(){
			costTotalPriceText.text = LanUtil.getValue("100307") + (priceInput.text*data.auctionData.counts).ToString();
		}

		/// <summary>
		/// The local Hashtable shadows the data field, hence this.data. money_type is 1 when copper
		/// is ticked and 3 otherwise, and broadcast is sent as 1 or 0.
		/// </summary>
		private void onBtnClick(GameObject gameObject){
			Hashtable data = new Hashtable();
			data.Add("market_index",this.data.auctionData.market_index);
			data.Add("money_type", this.copperBox.Selected ? 1 : 3 );
			data.Add("money_amount",priceInput.text );
			data.Add("broadcast",Convert.ToInt32(broadcastBox.Selected));
			AppFacade.getInstance().SendNotification(PanelNotificationEnum.sContinueAuctionItem.ToString(),data);
			destroy();
		}
		
		private void onCancelBtnClick(GameObject gameObject){
			destroy();
		}
		
		
		//返回实例
		public static OnContinueWindow getInstance() {
			if( instance == null ){
				GameObject instanceContainer = new GameObject();
				instance = instanceContainer.AddComponent<OnContinueWindow>();
			instanceContainer.name = "OnContinueWindow";
			}
			return instance;
		}
		
		/// <summary>
		/// Releases the title and background references and cleans the item image before calling
		/// base.destroy. itemImage is cleaned only while it is still set.
		/// </summary>
		public override void destroy(){
			titleLabel.text = "";
			titleLabel = null;
			titleSprite = null;
			onSaleBG = null;
			cutoff = null;
			if (itemImage!=null){
				itemImage.Clean();
				itemImage = null;
			}
			base.destroy();
		}
	}
