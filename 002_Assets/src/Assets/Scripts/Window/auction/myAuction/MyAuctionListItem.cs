/*
 * Renders one row of the player's own auction listings inside a DragList and routes its two
 * actions. createChildren builds the labels, money icons, item image and hidden buttons. setData
 * fills them from an AuctionBrowseVO: the get-back button always shows, along with either the
 * remaining time or, once time has run out, the relist button. The row also builds a ToolVO that
 * carries the listing, so the relist button can hand it to OnContinueWindow. Get-back sends the
 * listing's market_index as a notification.
 */
using UnityEngine;
using AssemblyCSharp;

	public class MyAuctionListItem:DragListCell {
		
		UILabel itemPriceText;//物品价格txt
		UILabel itemNameText;//物品名称txt
		UILabel itemLevel;//物品等级txt
		PackImage itemImage;//物品图片image
		UILabel leftTimeLabel;//剩余时间
		Button getBackBtn;//取回按钮
		Button continueBtn;//续拍按钮
		
		UISlicedSprite moneyIcon;
		UISlicedSprite moneyIcon2;
		
		/// <summary>
		/// Item view built in setData from the listing id; its auctionData links back to the
		/// listing for OnContinueWindow.
		/// </summary>
		ToolVO toolData;//显示的物品数据
		
		UISprite list_bg;
		
		/// <summary>
		/// Listing shown by this row, replaced on each setData call.
		/// </summary>
		AuctionBrowseVO auctionData;
		
		public MyAuctionListItem() {
		    
		}
		
		/// <summary>
		/// Both buttons and the time label start hidden; setData decides which of them to show.
		/// </summary>
		protected override void createChildren(){
		    base.createChildren();
		    
		    moneyIcon = UICreate.createMoneyIcon(
					gameObject,
					3,
					405-10,
					8+5,
					-0.01f,
					0);
			moneyIcon2 = UICreate.createMoneyIcon(
					gameObject,
					3,
					405-10,
					-21+5,
					-0.01f,
					0);

		    itemPriceText = UICreate.createLabel(
				            gameObject,
				            "",
				            0,
				            0,
				            100,
				            30,
				            20
				            );
			itemPriceText.name = "itemPriceText";
			itemPriceText.pivot = UIWidget.Pivot.Left;

			itemPriceText.spacingY = 10;
			itemPriceText.transform.localPosition = new Vector3(335,-8,0);
			
			itemNameText = UICreate.createLabel(
				            gameObject,
				            "",
				            0,
				            0,
				            100,
				            30,
				            20
				            );
			itemNameText.name = "itemNameText";
			itemNameText.pivot = UIWidget.Pivot.Center;
			itemNameText.effectStyle = UILabel.Effect.Shadow;
			itemNameText.effectDistance = FontConfig.stroke_1;
			itemNameText.effectColor = FontConfig.itemnameColor;
			itemNameText.transform.localPosition = new Vector3(130,0,0);
			
			GameObject itemImageContainer = new GameObject();
			itemImage = itemImageContainer.AddComponent<PackImage>();
			itemImageContainer.name = "itemImage";
			itemImage.ShowSingleGrid = true;
			itemImageContainer.layer = this.gameObject.layer;
			itemImageContainer.transform.parent = this.gameObject.transform;
			itemImage.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			itemImage.setLocation(-22,0,-1);
			
			leftTimeLabel = UICreate.createLabel(
				            gameObject,
				            "",
				            0,
				            0,
				            100,
				            30,
				            20
				            );
			leftTimeLabel.name = "leftTimeLabel";
			leftTimeLabel.pivot = UIWidget.Pivot.Center;
			leftTimeLabel.transform.localPosition = new Vector3(545+10,0,0);
			leftTimeLabel.gameObject.SetActive(false);			
			
			itemLevel = UICreate.createLabel(
				            gameObject,
				            "",
				            0,
				            0,
				            100,
				            30,
				            20
				            );
			itemLevel.name = "itemLevel";
			itemLevel.pivot = UIWidget.Pivot.Center;
			itemLevel.transform.localPosition = new Vector3(260,0,0);
			
			
			getBackBtn = UICreate.createButton(
				            gameObject,
				            LanUtil.getValue("100314"),
				            700,
				            0,
				            95,
				            40,
				            28
				            );

			getBackBtn.name = "getBackBtn";
			getBackBtn.styleName = "ButtonEquip";
			getBackBtn.onClick = onGetBackClick;
			getBackBtn.setDepth(1);
			getBackBtn.gameObject.SetActive(false);

			continueBtn = UICreate.createButton(
				            gameObject,
				            LanUtil.getValue("100315"),
				            560,
				            0,
				            95,
				            40,
				            28
				            );

			continueBtn.name = "continueBtn";
			continueBtn.onClick = onContinueClick;
			continueBtn.styleName = "ButtonEquip";
			continueBtn.setDepth(1);
			continueBtn.gameObject.SetActive(false);
			
			list_bg = UICreate.createUISprite(
					gameObject,
					"defaultBaseboard5",
					350,
					0,
					null,
					null);
			list_bg.SetDimensions(890,104);
			list_bg.name = "list_bg";
			list_bg.depth = -1;
		}

		/// <summary>
		/// Sends only the market_index; the row itself is not changed here.
		/// </summary>
		private void onGetBackClick(GameObject gameObject){
			AppFacade.getInstance().SendNotification(PanelNotificationEnum.sGetBackAuctionItem.ToString(),auctionData.market_index);
		}
		
		/// <summary>
		/// Opens the relist dialog with the ToolVO built in setData, whose auctionData supplies the
		/// old price and money type.
		/// </summary>
		private void onContinueClick(GameObject gameObject){
			OnContinueWindow.getInstance().showWindow(toolData);
		}
		
		/// <summary>
		/// Expects v to be an AuctionBrowseVO; any other object makes the as-cast yield null before
		/// its fields are read below.
		/// </summary>
		protected override void setData(object v)
		{
			auctionData = v as AuctionBrowseVO;

			itemImage.cellType = PackConfig.cellClickType.MY_AUCTION;
			getBackBtn.gameObject.SetActive(true);
			
			// A left_time of zero or less means the listing has expired, so the relist button
			// replaces the timer. Any positive value, such as 3600, keeps relist hidden and shows
			// the converted remaining time.
			if (auctionData.left_time <= 0){
				continueBtn.gameObject.SetActive(true);
				leftTimeLabel.gameObject.SetActive(false);
			} else {
				continueBtn.gameObject.SetActive(false);
				leftTimeLabel.gameObject.SetActive(true);
				leftTimeLabel.text = TimeTransform.getInstance().transSeconds3(auctionData.left_time,true);
			}
			// Two lines: the unit price, then the total; price 20 and count 3 show 20 and 60.
			itemPriceText.text = LanUtil.getValue("100316")+"       "+auctionData.price+"\n"+
					LanUtil.getValue("100317")+"       "+auctionData.price*auctionData.counts;
			
			moneyIcon.spriteName = "money_"+auctionData.moneyType;
			moneyIcon2.spriteName = "money_"+auctionData.moneyType;
			
			// Builds a fresh item view from the listing id, forces bind to 0 and takes the count
			// from the listing. Equipment stats are copied only for an EquipVO that has equipInfo.
			toolData = MoreUtil.PackVo(auctionData.id);
			toolData.bind = 0;
			toolData.counts = auctionData.counts;
			if(toolData is EquipVO && auctionData.equipInfo!=null) {	
				PackUtil.SetEquipWashInfo(toolData as EquipVO , auctionData.equipInfo);
			}
			toolData.auctionData = auctionData;
			itemImage.Value = toolData;
			itemNameText.text = ToolUtil.getItemNameWithColor(toolData);
			itemLevel.text = toolData.use_lvl.ToString();

		}
		
		/// <summary>
		/// Drops the icon and background references and cleans the item image; the other widgets
		/// are left as they are.
		/// </summary>
		public override void clean(){
			if (moneyIcon != null)
				moneyIcon = null;
            if (moneyIcon2 != null)
                moneyIcon2 = null;
			if (itemImage != null)
				itemImage.Clean();
			if(list_bg!=null){
				list_bg = null;
			}
		}
	}
