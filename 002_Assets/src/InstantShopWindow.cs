/*
 * A quick-buy shop for six fixed items. InstantShopWindow builds a two-per-line draggable list of
 * item cards and a row showing gold, bound gold and copper. A buy checks the player's copper and
 * either sends "sBuyDrag", which InstantShopCommand passes to PackProxy.sBuyPotion, or shows a
 * message and opens tips. InstantShopMediator is registered in OnStart, removed in destroy, and
 * refreshes the money labels on "updateMoney". The item ids are listed in initUI by loop index and
 * in BuyDrag by button name, so both lists must keep the same order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;
/// <summary>
/// Instant shop command.
/// </summary>
public class InstantShopCommand : PureMVC.Patterns.SimpleCommand
{
		private PackProxy proxy;

		public InstantShopCommand ()
		{
				// The proxy is looked up when the command is built; if PackProxy is not
				// registered, the "as" cast leaves it null.
				proxy = Facade.RetrieveProxy (PackProxy.NAME) as PackProxy;
		}

		public override void Execute (PureMVC.Interfaces.INotification notification)
		{
				string notifyName = notification.Name;
				object body = notification.Body;
				// Only "sBuyDrag" is handled; other notifications do nothing.
				switch (notifyName) {
				case "sBuyDrag":
						proxy.sBuyPotion (body);
						break;
				}
		}
}

/// <summary>
/// Instant shop mediator.
/// </summary>
public class InstantShopMediator : PureMVC.Patterns.Mediator
{
		/// <summary>
		/// Hides the base NAME; destroy uses it to remove this mediator.
		/// </summary>
		new public const string NAME = "InstantShopMediator";

		public InstantShopMediator (System.Object viewComponent) : base(NAME, viewComponent)
		{
		}

		public new InstantShopWindow view {
				get { return ViewComponent as InstantShopWindow; }
		}

		override public IList<string> ListNotificationInterests ()
		{
				return new List<string> {
						"updateMoney"
				};
		}
	
		override public void HandleNotification (PureMVC.Interfaces.INotification notification)
		{
				string notifyName = notification.Name;
				object obj = notification.Body;
				switch (notifyName) {
				case "updateMoney":
						view.updateMoney ();
						break;

				}
		}
}

/// <summary>
/// Instant shop window.
/// </summary>
public class InstantShopWindow : Window
{
		private InstantShopMediator mediator;
		private LuaButtonList buttonList;
		private GameObject moneyGroup;
		private UISprite moneyIcon;
		private UILabel bindGoldText;
		private UILabel copperText;
		private UILabel goldText;

		protected override void OnStart ()
		{
				// The window registers its own mediator so "updateMoney" notifications reach
				// updateMoney.
				mediator = new InstantShopMediator (this);
				AppFacade.getInstance ().RegisterMediator (mediator);
				initUI ();
		}

		private void initUI ()
		{
				setSize (1000, 530);
				this.gameObject.name = "InstantShop";
				GameObject buttonGroup = new GameObject ("ButtonList");
				buttonList = buttonGroup.AddComponent<LuaButtonList> ();
				buttonGroup.layer = content.layer;
				buttonGroup.transform.parent = content.transform;
				buttonList.gameObject.transform.localPosition = new Vector3 (-130 + 3, -7, 0);
				buttonList.setType (3, "InstantShop", "ButtonSwitch");
				//bb背景
				UISprite sprite = UICreate.createUISprite (content, "board2", 500, -231);
				sprite.SetDimensions (970, 440);
				SimpleBg npcBg = UICreate.createSimpleBg (content, UrlManager.GetImagesPath ("bg/Bag_npc.png"), 120, -263, 410, 530);
				npcBg.depth = 2;
				//DragList
				DragList dragList = new DragList (sprite.gameObject, new Vector4 (190f, -160f, 780f, 440), DragList.Horizontal, "shopDraglist");
				dragList.depth = getParentDepth () + 1;
				dragList.setLocation (-109, 158, 0);
				// The 385 by 115 cells hold the 380 by 106 cards, two per line.
				dragList.getTileList.cellHeight = 115;
				dragList.getTileList.cellWidth = 385;
				dragList.getTileList.maxPerLine = 2;

				//创建fragment
				for (int i = 0; i < 6; i++) {
						UISprite fragment = UICreate.createUISprite (dragList.getTileList.gameObject, "board_shangcheng");
						fragment.SetDimensions (380, 106);
						//图标
						string toolID = "";
						switch (i) {
						case 0:
								toolID = "3010010000001";
								break;
						case 1:
								toolID = "3020010000001";
								break;
						case 2:
								toolID = "3010010000002";
								break;
						case 3:
								toolID = "3020010000002";
								break;
						case 4:
								toolID = "3010010000003";
								break;
						case 5:
								toolID = "3020010000003";
								break;
						}
						ToolVO tool = MoreUtil.getVoById (toolID);
						GameObject imageObj = UICreate.createGameObject (fragment.gameObject, -132f, 0, 0);
						ToolImage toolImage = imageObj.AddComponent<ToolImage> ();
						toolImage.setPackImageDepth (1);//缩略图装饰类型层级
						toolImage.showBind = true;
						toolImage.showItemCount = false;
						toolImage.Value = tool;
						//物品名字
						UILabel nameLabel = UICreate.createLabelType (fragment.gameObject, tool.name, 124, -42, 25, 1, 1, 20);
						nameLabel.depth = 1;
						nameLabel.fontSize = 25;
						//价格
						UILabel priceTxt = UICreate.createLabel (fragment.gameObject, "[1e1e1e]" + (tool.price * 300).ToString (), 
					                                         -82, -11, 100, 30, 20);
						priceTxt.pivot = UIWidget.Pivot.TopRight;

						priceTxt.effectStyle = UILabel.Effect.None;
						priceTxt.fontSize = 20;
						UISprite priceIcon = UICreate.createUISprite (priceTxt.gameObject, "money_1");
						priceIcon.pivot = UIWidget.Pivot.TopRight;
						priceIcon.depth = 1;
						// Places the copper icon at the label's right edge, 2 units in.
						priceIcon.transform.localPosition = new Vector3 (priceTxt.width - 2, 0, 0);
						//按钮
						Button btn = UICreate.createButton (fragment.gameObject, LanUtil.getValue (105208), 102, -14, 154, 56, 28);
						btn.setSize (154, 55);
						btn.setDepth (1);
						btn.name = "Btn" + i;
						btn.styleName = "ButtonShop";
						// All six buttons share BuyDrag and are told apart only by name.
						btn.onClick = BuyDrag;
						// The collider and UIDragPanelContents let a drag on a card scroll the
						// list.
						fragment.gameObject.AddComponent<BoxCollider> ().size = new Vector2 (fragment.width, fragment.height);
						UIDragPanelContents drag = fragment.gameObject.AddComponent<UIDragPanelContents> ();
				}

				//money group
				moneyGroup = new GameObject ();
				moneyGroup.transform.parent = transform;
				moneyGroup.transform.localPosition = new Vector3 (360, -570, 0);
				moneyGroup.transform.localScale = Vector3.one;
				moneyGroup.name = "moneyGroup";
				//金币，绑定金币，铜币背景框
				UISprite bg_copper = UICreate.createUISprite (moneyGroup.gameObject, "board2", 30, 15);
				bg_copper.SetDimensions (150, 30);
				bg_copper.name = "moneyBg_0";
				UISprite bg_bindGold = UICreate.createUISprite (moneyGroup.gameObject, "board2", 240, 15);
				bg_bindGold.SetDimensions (150, 30);
				bg_bindGold.name = "moneyBg_1";
				UISprite bg_gold = UICreate.createUISprite (moneyGroup.gameObject, "board2", 450, 15);
				bg_gold.SetDimensions (150, 30);
				bg_gold.name = "moneyBg_1";
				//金币，绑定金币，铜币小图标
				moneyIcon = UICreate.createUISprite (bg_gold.gameObject, "money_3", -75, 0);
				moneyIcon.depth = 1;
				moneyIcon.name = "money_3";
				moneyIcon = UICreate.createUISprite (bg_bindGold.gameObject, "money_2", -75, 0);
				moneyIcon.depth = 1;
				moneyIcon.name = "money_2";
				moneyIcon = UICreate.createUISprite (bg_copper.gameObject, "money_1", -75, 0);
				moneyIcon.depth = 1;
				moneyIcon.name = "money_1";
				//描述文字
				goldText = UICreate.createLabel (bg_gold.gameObject, "", 0, 0, 100, 30, 20);
				goldText.name = "goldText";
				goldText.pivot = UIWidget.Pivot.Center;
				goldText.transform.localPosition = new Vector3 (5, 0, 0);
				goldText.effectStyle = UILabel.Effect.None;
				goldText.color = new Color (30 / 255f, 30 / 255f, 30 / 255f, 1f);
				//
				bindGoldText = UICreate.createLabel (bg_bindGold.gameObject, "", 0, 0, 100, 30, 20);
				bindGoldText.name = "bindGoldText";
				bindGoldText.pivot = UIWidget.Pivot.Center;
				bindGoldText.transform.localPosition = new Vector3 (5, 0, 0);
				bindGoldText.effectStyle = UILabel.Effect.None;
				bindGoldText.color = new Color (30 / 255f, 30 / 255f, 30 / 255f, 1f);
				//
				copperText = UICreate.createLabel (bg_copper.gameObject, "", 0, 0, 100, 30, 20);
				copperText.name = "copperText";
				copperText.pivot = UIWidget.Pivot.Center;
				copperText.transform.localPosition = new Vector3 (5, 0, 0);
				copperText.effectStyle = UILabel.Effect.None;
				copperText.color = new Color (30 / 255f, 30 / 255f, 30 / 255f, 1f);

				updateMoney ();
		}

		private void BuyDrag (GameObject go)
		{
				// These ids are below 2^53, so a double holds them exactly and ToString gives back
				// the digits used in initUI.
				double toolId = 0;
				int price = 0;
				ToolVO tool;
				switch (go.name) {
				case "Btn0":
						toolId = 3010010000001;
						break;
				case "Btn1":
						toolId = 3020010000001;
						break;
				case "Btn2":
						toolId = 3010010000002;
						break;
				case "Btn3":
						toolId = 3020010000002;
						break;
				case "Btn4":
						toolId = 3010010000003;
						break;
				case "Btn5":
						toolId = 3020010000003;
						break;
				}
				tool = MoreUtil.getVoById (toolId.ToString ());
				price = tool.buyPrice * 300;
				// The buy goes ahead when buyPrice times 300 is at most the player's copper,
				// equality included.
				if (price <= PlayerData.getInstance ().data.moneyData.copper) {
						AppFacade.getInstance ().SendNotification ("sBuyDrag", toolId.ToString ());
				} else {
						FloatTextControl.addCenterMulti (LanUtil.getValue (105209));
						// On too little copper, shows a floating message and opens GETURL tips for
						// a fixed item.
						ItemDetailUtil.openDetail (PackConfig.cellClickType.GETURL, MoreUtil.props ("3990040000001"));
				}
		}

		public void updateMoney ()
		{
				goldText.text = PlayerData.getInstance ().data.moneyData.gold.ToString ();
				bindGoldText.text = PlayerData.getInstance ().data.moneyData.bind_gold.ToString ();
				copperText.text = PlayerData.getInstance ().data.moneyData.copper.ToString ();
		}

		private void checkOtherWinNewBie ()
		{
		}

		public override void destroy ()
		{
				// The mediator is removed before the base window is destroyed.
				AppFacade.getInstance ().RemoveMediator (InstantShopMediator.NAME);
				base.destroy ();
		}
}
