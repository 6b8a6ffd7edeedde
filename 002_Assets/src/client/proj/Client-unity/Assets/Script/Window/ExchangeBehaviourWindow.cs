/*
 * Runs a window that converts surplus experience into cultivation and lists mall items for quick
 * purchase, all driven by notifications. OnStart builds the layout through initUI, which ends by
 * sending "sEnterExchange". setData then fills the labels and creates one Item row per entry in
 * the Proto51402704 item list. The exchange button sends "sDoExchange" and ShowResult applies the
 * Proto51402703 reply. Each Item's buy button sends "sQuickBuy" or offers the pay window, and
 * ShowBuyResult applies the Proto51402705 reply. The static gold_num, written by setData and
 * ShowBuyResult, is the balance every Item checks before buying.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
using Proto;

public class ExchangeBehaviourWindow : Window
{
	private UILabel lbl_title;
	private UILabel lbl_exchange_title;
	private UILabel lbl_buy_title;
	private UILabel lbl_exchange;
	private UILabel lbl_current_exp;
	private UILabel lbl_current_behaviour;
	private UILabel lbl_exp_to_behaviour;
	private UILabel lbl_need_money;
	private UILabel lbl_last_num;
	private Button btn_exchange;
	private Item item_one;
	private Item item_two;
	/// <summary>
	/// Shared by all Item rows and read by ClickButton at click time. It starts at 0, so until
	/// setData runs, every non-zero price fails the check and shows the pay prompt.
	/// </summary>
	public static int gold_num = 0;

	/// <summary>
	/// Exp needed for one exchange, kept from setData because ShowResult compares its reply with it
	/// to choose the current-exp wording.
	/// </summary>
	private int m_need_exp;
	private static ExchangeBehaviourWindow instance;

	private UISprite middle_bg;
	private UISprite all_bg;
	private UISprite bg1;
	private UISprite bg2;
	private UISprite line1;
	private UISprite line2;

	private UISprite money;

	/// <summary>
	/// One purchasable row: grid background, item icon, quality-coloured name, price with a money
	/// sprite, and a buy button. The name field holds the item id string, and money holds the
	/// parsed price.
	/// </summary>
	public class Item
	{
		private UISprite bg;
		private UIAtlasSimpleBg icon;
		private UILabel lbl_good_name;
		private UILabel lbl_need_money;
		private Button btn_buy;
		private string name;
		private int money;
		private UISprite sprite_money;
		
		public Item(int x,int y,GameObject content,string _name,string _money,Color color)
		{
			// The row's GameObject is named by the item id and placed at (x, y, 1) under content;
			// every widget below is its child.
			GameObject item = new GameObject(_name);
			item.transform.parent = content.transform;
			item.transform.localScale = new Vector3(1f, 1f, 1f);
			item.transform.localPosition = new Vector3(x, y, 1);
			bg = UICreate.createUISprite(item,"single_grid",0,0);
			
			
			ToolVO toolvo = new ToolVO();
			// The icon and the name label both use the ToolVO that PackVo returns for this item
			// id.
			toolvo = MoreUtil.PackVo(_name);
			ToolImage toolIcon = UICreate.create<ToolImage>(item,0,0,0);
			toolIcon.Value = toolvo;
			toolIcon.cellType = PackConfig.cellClickType.DEFAULT;
			toolIcon.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			toolIcon.setLocation(0,0,0);
			
			lbl_good_name = UICreate.createLabel(item, _name, 66, 24,100, 30, 20);
			lbl_good_name.effectStyle = UILabel.Effect.None;
			lbl_need_money = UICreate.createLabel(item, _money, 83, -21, 100, 30, 20);
			lbl_need_money.effectStyle = UILabel.Effect.None;

			btn_buy = UICreate.createButton(item,LanUtil.getValue(107535),196,-11,107,52,18);
			btn_buy.effectStyle(UILabel.Effect.None,new Color(0f,0f,0f,0f));

			sprite_money = UICreate.createUISprite(item, "money_3", 0, 0);
			sprite_money.transform.localPosition = new Vector3(62.8f, -19f, 0f);
			sprite_money.SetDimensions(34, 24);

			name = _name;
			// Convert.ToInt32 throws FormatException unless the price string is an integer, so
			// cur_price must format as one.
			money = Convert.ToInt32(_money);
			
			btn_buy.onClick = ClickButton;

			// Replaces the initial id text with the item's own name, wrapped in the colour of its
			// quality from ToolUtil.QuasInt.
			lbl_good_name.text = FontConfig.makeColorStr(toolvo.name,ToolUtil.QuasInt[toolvo.color] + "");
		}
		
		private void ClickButton(GameObject g)
		{
			// Example: with gold_num 50, a row priced 50 sends "sQuickBuy" with its id as an int.
			// A row priced 60 opens the confirmation instead, whose confirm callback opens
			// PayWindow and whose cancel does nothing.
			if(ExchangeBehaviourWindow.gold_num >= money)
			{
				AppFacade.getInstance().SendNotification("sQuickBuy",Convert.ToInt32(name));
			}
			else
			{
				MyAlert.getInstance().showWindow(
					LanUtil.getValue("101906"),new MyAlert.ConfirmCallback(firme),"",new MyAlert.ConfirmCallback(close),0,false,24,450,250,480,true);
			}
		}

		private void firme()
		{

				// Opens PayWindow through the "menuOpen" notification.
				AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("PayWindow"));
		}

		private void close()
		{
			
		}
		
		public void setItem(string name,string money)
		{
			lbl_good_name.text = name;
			lbl_need_money.text = money;
		}
	}

	protected override void OnStart()
	{
		initUI();
	}

	private void initUI()
	{
		setSize(350,550);

		money = UICreate.createUISprite(content, "money_0", 158, -166);
		money.name = "money";
		money.SetDimensions(32, 26);
		money.depth = 2;
		
		middle_bg = UICreate.createUISprite(content, "titleBg4", 175, 21);
		middle_bg.name = "middle_bg";
		middle_bg.SetDimensions(308, 36);
		middle_bg.depth = 1;

		all_bg = UICreate.createUISprite(content, "defaultBaseboard2", 175, -240);
		all_bg.name = "all_bg";
		all_bg.SetDimensions(316, 476);
		all_bg.depth = 0;

		bg1 = UICreate.createUISprite(content, "defaultBaseboard2", 175, -178);
		bg1.name = "bg1";
		bg1.SetDimensions(302, 174);
		bg1.depth = 0;

		bg2 = UICreate.createUISprite(content, "defaultBaseboard2", 175, -369);
		bg2.name = "bg2";
		bg2.SetDimensions(302, 198);
		bg2.depth = 0;

		line1 = UICreate.createUISprite(content, "cutoffRule2", 175, -124.1f);
		line1.name = "line1";
		line1.SetDimensions(263, 3);
		line1.depth = 2;

		line2 = UICreate.createUISprite(content, "cutoffRule2", 175, -300f);
		line2.name = "line2";
		line2.SetDimensions(263, 3);
		line2.depth = 2;


		// Labels are created empty; setData, ShowResult and ShowBuyResult fill in all their text
		// later.
		lbl_title = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_title.pivot = UIWidget.Pivot.Center;
		lbl_title.transform.localPosition = new Vector3(175,20.59f);
		lbl_title.name = "title";
		lbl_title.depth = 2;
		lbl_title.effectStyle = UILabel.Effect.None;

		lbl_exchange_title = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_exchange_title.pivot = UIWidget.Pivot.Center;
		lbl_exchange_title.transform.localPosition = new Vector3(175,-19.8f);
		lbl_exchange_title.name = "exchange_title";
		lbl_exchange_title.effectStyle = UILabel.Effect.None;

		lbl_current_exp = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_current_exp.transform.localPosition = new Vector3(30, -44);
		lbl_current_exp.name = "current_exp";
		lbl_current_exp.effectStyle = UILabel.Effect.None;

		lbl_current_behaviour = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_current_behaviour.transform.localPosition = new Vector3(30, -70);
		lbl_current_behaviour.name = "current_behaviour";
		lbl_current_behaviour.effectStyle = UILabel.Effect.None;

		lbl_exchange = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_exchange.transform.localPosition = new Vector3(175, -107);
		lbl_exchange.pivot = UIWidget.Pivot.Center;
		lbl_exchange.name = "exchange";
		lbl_exchange.effectStyle = UILabel.Effect.None;

		lbl_exp_to_behaviour = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_exp_to_behaviour.pivot = UIWidget.Pivot.TopLeft;
		lbl_exp_to_behaviour.transform.localPosition = new Vector3(47, -130);
		lbl_exp_to_behaviour.name = "exp_to_behaviour";
		lbl_exp_to_behaviour.effectStyle = UILabel.Effect.None;

		lbl_need_money = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_need_money.pivot = UIWidget.Pivot.TopLeft;
		lbl_need_money.transform.localPosition = new Vector3(47, -156);
		lbl_need_money.name = "need_money";
		lbl_need_money.effectStyle = UILabel.Effect.None;

		btn_exchange = UICreate.createButton(content,LanUtil.getValue(107521), 175, -209,154,56,28);
		btn_exchange.name = "btn_exchange";
		btn_exchange.setDepth(1);
		btn_exchange.onClick = ClickExchange;
		btn_exchange.effectStyle(UILabel.Effect.None,new Color(0f,0f,0f,0f));

		lbl_last_num = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_last_num.pivot = UIWidget.Pivot.Center;
		lbl_last_num.transform.localPosition = new Vector3(175, -250);
		lbl_last_num.name = "last_num";
		lbl_last_num.effectStyle = UILabel.Effect.None;
		
		lbl_buy_title = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lbl_buy_title.pivot = UIWidget.Pivot.Center;
		lbl_buy_title.transform.localPosition = new Vector3(175,-286.7f);
		lbl_buy_title.name = "buy_title";
		lbl_buy_title.effectStyle = UILabel.Effect.None;

		// Sent last, after every label that setData writes to already exists.
		AppFacade.getInstance().SendNotification("sEnterExchange");
	}

	public void ClickExchange(GameObject go)
	{
		AppFacade.getInstance().SendNotification("sDoExchange");
	}

	/// <summary>
	/// Fills all labels from the data and adds the item rows. It must run before ShowResult, which
	/// relies on the m_need_exp stored here.
	/// </summary>
	public void setData(Proto51402704 data)
	{
		m_need_exp = data.need_exp;
		
		lbl_title.text = LanUtil.getValue(107522);
		lbl_exchange_title.text = LanUtil.getValue(107523);
		// Two wordings for current exp: one while need_exp exceeds extra_exp, the other once
		// extra_exp covers it. Equal values count as covered.
		if(data.need_exp > data.extra_exp)
		{
			lbl_current_exp.text = string.Format(LanUtil.getValue(107525),data.extra_exp);
		}
		else
		{
			lbl_current_exp.text = string.Format(LanUtil.getValue(107524),data.extra_exp);
		}
		lbl_current_behaviour.text = string.Format(LanUtil.getValue(107526),data.cultivation);
		lbl_exchange.text = LanUtil.getValue(107527);
		lbl_exp_to_behaviour.text = string.Format(LanUtil.getValue(107528),data.need_exp,data.get_cultivation);
		lbl_need_money.text = string.Format(LanUtil.getValue(107529),data.copper);
		lbl_last_num.text = string.Format(LanUtil.getValue(107530),data.left_times);
		lbl_buy_title.text = LanUtil.getValue(107531);
		for(int i = 0;i < data.Item_list.Count;i++)
		{
			ProtoMallItem item = data.Item_list[i];
			Color color = Color.red;
			if(i == 1)
			{
				color = Color.yellow;
			}
			// Rows step down 82 units from y -342, so index 0 sits at -342 and index 1 at -424.
			// Each call adds new rows as children of content.
			Item it = new Item(72,-342 - (82 * i),content,item.item_id.ToString(),item.cur_price.ToString(),color);
		}

		// Set after the rows exist; this order works because rows read gold_num only when clicked.
		gold_num = data.gold;
	}

	/// <summary>
	/// Applies the exchange reply: cultivation, exp wording against the stored m_need_exp, and
	/// remaining times, then shows a confirmation alert.
	/// </summary>
	public void ShowResult(Proto51402703 data)
	{
		lbl_current_behaviour.text = string.Format(LanUtil.getValue(107526),data.cultivation);
		if(m_need_exp > data.extra_exp)
		{
			lbl_current_exp.text = string.Format(LanUtil.getValue(107525),data.extra_exp);
		}
		else
		{
			lbl_current_exp.text = string.Format(LanUtil.getValue(107524),data.extra_exp);

		}
		lbl_last_num.text = string.Format(LanUtil.getValue(107530),data.left_times);

		OperateAlert.getInstance().show(LanUtil.getValue(107533));
	}

	public void ShowBuyResult(Proto51402705 data)
	{
		// Only flag 1 changes anything. Any other flag leaves gold_num and the labels as they were
		// and shows no alert.
		if(data.flag == 1)
		{
			OperateAlert.getInstance().show(string.Format(LanUtil.getValue(107534),data.get_cultivation));
			gold_num = data.gold;
			lbl_current_behaviour.text = string.Format(LanUtil.getValue(107526),data.cultivation);
		}
	}

	public override void destroy()
	{
		base.destroy();
		
		// Sends "sEnterChangeLife" after the base teardown whenever the window is destroyed.
		AppFacade.getInstance().SendNotification("sEnterChangeLife");
	}

	/// <summary>
	/// Creates a bare GameObject with this component on first access and returns the same instance
	/// afterwards.
	/// </summary>
	public static ExchangeBehaviourWindow Instance
	{
		get
		{
			if(instance == null)
			{
				GameObject g = new GameObject();
				instance = g.AddComponent<ExchangeBehaviourWindow>();
			}
			return instance;
		}
	}
}
