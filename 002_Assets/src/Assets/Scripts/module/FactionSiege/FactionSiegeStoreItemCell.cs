/*
 * Shows one siege store item. Start builds the background, name, item image, price, money icon and
 * purchase-limit labels, and setData fills them from a ShopItemVO. setData uses widgets made in
 * Start, which Unity runs on a later frame than AddComponent, so data must not be set before Start
 * has run.
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionSiegeStoreItemCell : MonoBehaviour {


		protected ShopItemVO itemData;
		public string id;
		
		private UISprite cellbg = null;
		private UILabel itemName = null;
		private ToolImage itemImage = null;
		private UILabel itemCurrPrice = null;
	    private UISlicedSprite itemIcon = null;
		protected UILabel xianGou = null;
		private ToolVO toolData = null;

		private void Start () {
			gameObject.transform.localScale = Vector3.one;
			cellbg = UICreate.createUISprite (gameObject, "defaultBaseboard5", 133, -119, null, null);
			cellbg.SetDimensions (300, 196);
			cellbg.gameObject.AddComponent<UIDragPanelContents> ();
			cellbg.name = "cellbg";


			itemName = UICreate.createBlackLabel (gameObject, "", 130, -47, 100, 30, 20);
			itemName.name = "itemName";
			itemName.pivot = UIWidget.Pivot.Center;
			itemName.alignment = NGUIText.Alignment.Center;
			itemName.depth = 2;
			itemName.color = Color.white;
			

			GameObject itemImageGameObject = new GameObject ();
			itemImage = itemImageGameObject.AddComponent<ToolImage> ();
			itemImageGameObject.name = "itemImage";
			itemImageGameObject.layer = this.gameObject.layer;
			itemImageGameObject.transform.parent = this.gameObject.transform;
			// The image starts as a MALL cell at depth 3; setData later switches it to
			// FACTION_SIEGE_BUY at depth 2.
			itemImage.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
			itemImage.setPackImageDepth (3);
			itemImage.setLocation (131, -99, -1);
			itemImage.showItemCount = false;
			itemImage.gameObject.AddComponent<UIDragPanelContents> ();
			itemImage.cellType = PackConfig.cellClickType.MALL;


			itemCurrPrice = UICreate.createBlackLabel (gameObject, "", 70, -140, 100, 30, 20);
			itemCurrPrice.name = "itemCurrPrice";
			itemCurrPrice.pivot = UIWidget.Pivot.TopLeft;
			itemCurrPrice.transform.localPosition = new Vector3 (70, -149, 0f);
			itemCurrPrice.SetDimensions (100, 18);
			itemCurrPrice.depth = 2;
			itemCurrPrice.color = Color.white;


			itemIcon = UICreate.createMoneyIcon(gameObject, 3, 143, - 155, 0.01f, 2);
			itemIcon.gameObject.SetActive(false);


			xianGou = UICreate.createBlackLabel (gameObject, "", 74, -170, 100, 30, 20);
			xianGou.name = "xianGou";
			xianGou.pivot = UIWidget.Pivot.TopLeft;
			xianGou.transform.localPosition = new Vector3 (74, -181, 0f);
			xianGou.SetDimensions (100, 18);
			xianGou.depth = 2;
			xianGou.color = Color.white;
		}
		
		public void onCellClick(GameObject go){
			itemImage.OnClick ();
		}
		
		public void setData (object v) {
			itemData = v as ShopItemVO;

			id = itemData.id;
			// A price of 0 or less hides both the price text and the money icon.
			if (itemData.price > 0) {
				itemCurrPrice.text = LanUtil.getValue ("100911") + "      " + itemData.price;
				itemIcon.spriteName = "money_" + itemData.moneyType;
				itemIcon.gameObject.SetActive(true);
			} else {
				itemCurrPrice.text = "";
				itemIcon.gameObject.SetActive(false);
			}

			int canBuyNum = 0;
			// counts 0 shows the text for key 110278; otherwise the remaining amount is shown,
			// e.g. counts 5 with buyed_counts 2 shows 3.
			if (itemData.counts == 0)
				xianGou.text = LanUtil.getValue (110278);
			else {
				canBuyNum = itemData.counts - itemData.buyed_counts;
				xianGou.text = LanUtil.getValue (110279) + canBuyNum.ToString ();
			}

			toolData = MoreUtil.PackVo (itemData.id);
			toolData.counts = 1;
			toolData.bind = itemData.bind;
			// shopData refers to the same ShopItemVO passed in, so setting its counts to 1 also
			// changes the caller's item.
			toolData.shopData = itemData;
			toolData.shopData.counts = 1;
			
			itemImage.Value=toolData;
			itemImage.setPackImageDepth(2);
			itemImage.cellType = PackConfig.cellClickType.FACTION_SIEGE_BUY;
			itemImage.showItemCount = false;
			
			itemName.text = toolData.name;
		}

		/// <summary>
		/// Cleans the item image once; later calls find it null and do nothing.
		/// </summary>
		public void dispose () {
			if (itemImage != null) {
				itemImage.Clean ();
				itemImage = null;
			}
		}
	}
