/*
 * Dialog for buying extra dungeon attempts. It reads the selected entry from
 * FuBenListWindow.addSelectData and keeps the count in num, clamped to between 1 and
 * left_buy_times. On every change it sends sFubenAddTimes with id, num and current gold, then
 * redraws the title, count and cost. The shown cost comes from the static ServerCost, which this
 * class only reads, not from SumPrice. Buying sends sBuyFubenTime with num, stores it in BuyNum
 * and closes the window.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;


public class FubenBuyWindow : Window {

	/// <summary>
	/// Static values shared with other code; this class reads MyTitle, BuyCost, ServerCost and
	/// MaxCanBuyNum and writes only BuyNum.
	/// </summary>
	public static int BuyNum = 1;
	public static string MyTitle = "";
	public static int BuyCost = 1;
	public static int ServerCost = 1;

	public static int MaxCanBuyNum =  1;

	private CustomInlayButton add;
	private CustomInlayButton reduce;
	private CustomInlayButton batchAdd;
	private NumTextInput numInput;
 	private UILabel lblCost;
	private UILabel lblTime;
	private UILabel lblTitle;
	private Button buyBtn;

	private UILabel lblCostNum;
	private UISprite bgImage;

	private UISlicedSprite moneySprite;

	private UISprite bgSprite;

	public static FubenBuyWindow instance;

	private int num = 1;
	private int price =10;
	private int cost =0;

	public FubenBuyWindow()
	{
		// instance points to the latest constructed window until destroy clears it.
		instance =this;
	}

    protected override void OnStart()
	{
		setBGStyle ("cellbg1");
		InitUI ();
	}

	private void InitUI()
	{
		// Offsets content so that children placed around (0,0) sit in the middle of the 340 by 233
		// window.
		content.transform.localPosition = new Vector3(170f,-116f);
        setBGStyle("cellbg1");
		setSize (340, 233);

		bgImage = UICreate.createUISprite (content, "defaultBaseboard6", 0f, 0f);
		bgImage.name = "bgImage";
		bgImage.depth = 1;
		bgImage.SetDimensions(312,207);

		bgSprite = UICreate.createUISprite (content, "defaultBaseboard2", 0f, 0f);
		bgSprite.name = "bgSprite";
		bgSprite.depth = 0;
		bgSprite.SetDimensions(312,207);
		
		//add
		add = UICreate.createCustomInlayButton (content, "add", "add", "click_Mask", "", 17, 11, OnNumBtnClick,"mall");
		add.setSize(35, 35);
		add.setDepth (2);
		//reduce
		reduce = UICreate.createCustomInlayButton (content, "reduce", "reduce", "click_Mask", "", -128, 10, OnNumBtnClick,"mall");
		reduce.setSize(35, 35);
		reduce.setDepth (2);
		//batch
		batchAdd = UICreate.createCustomInlayButton (content, "batchAdd", "batchAdd", "click_Mask", "", 102, 10, OnNumBtnClick,"mall");
		batchAdd.setText (LanUtil.getValue ("110563"));
		batchAdd.setSize (90, 35);
		batchAdd.setTextlabelPosition(Vector3.zero);
		batchAdd.setTextlabelColor (Color.white);
		batchAdd.setDepth (2);
		//numInput
		numInput = UICreate.CreateNumTextInput (content, "numInput", 95, 30, -103, 10, confirmInputMaxValue);
		numInput._depth =2;
		// The input caps at 999; confirmInputMaxValue then clamps to the remaining buys.
		numInput.setMax (999);
		numInput.text = 1;
		//totalBg
		bgImage = UICreate.createUISprite (content, "CheckBox_defaultImage", 0f, -26.5f);
		bgImage.name = "totalBg";
		bgImage.depth = 2;
		bgImage.SetDimensions(297,30);
		//lblCost lblTime lblTitle
		
		lblCost = UICreate.createLabel (content, LanUtil.getValue ("110564"), 95, 25, 100, 30);
		lblCost.gameObject.name = "lblCost";
		lblCost.transform.localPosition = new Vector3(-141f,-26f,0f);
		lblCost.depth = 3;
		
		lblTime = UICreate.createLabel (content, LanUtil.getValue ("110565"), 95, 25, 100, 30);
		lblTime.gameObject.name = "lblTime";
		lblTime.transform.localPosition = new Vector3(-141f,43f,0f);
		lblTime.depth = 3;


		lblTitle = UICreate.createLabel (content, "", 0, 0, 100, 30);
		lblTitle.gameObject.name = "lblTitle";
		lblTitle.pivot = UIWidget.Pivot.Center;
		lblTitle.transform.localPosition = new Vector3(0f,73f,0f);
		lblTitle.depth = 3;
		lblTitle.fontSize = 22;


		lblCostNum = UICreate.createLabel (content, "", 0, 0, 100, 30);
		lblCostNum.gameObject.name = "lblCostNum";
		lblCostNum.pivot = UIWidget.Pivot.Right;
		lblCostNum.transform.localPosition = new Vector3(100f,-26f,0f);
		lblCostNum.depth = 3;

		
		//button
		buyBtn = UICreate.createButton (content, LanUtil.getValue("110566"), 0, -71, 104, 48, 28);
		buyBtn.onClick = OnClickBuy;
		buyBtn.setDepth (2);

		//moneySprite
		moneySprite = UICreate.createMoneyIcon (content,3, 125f, -26f,-0.01f);
		moneySprite.depth = 3;

		// First request with num = 1, so the cost can be shown as soon as the window opens.
		Hashtable data = new Hashtable();
		data.Add("id", JsonUtil.getInt(FuBenListWindow.addSelectData,"id"));
		data.Add("num",num);
		data.Add("gold",PlayerData.getInstance().data.moneyData.gold);
		AppFacade.getInstance().SendNotification("sFubenAddTimes", data);
		FreshData ();
	}

	private void OnClickBuy( GameObject go)
	{
		// The purchase is sent before the window is destroyed; BuyNum keeps the count for later
		// readers.
		AppFacade.getInstance().SendNotification("sBuyFubenTime", num);
		BuyNum = num;

		destroy ();
	}

	//检测输入是否大于剩余购买次数
	private void MinMaxProtect()
	{
		// Example: with 3 buys left, 5 becomes 3 and 0 becomes 1; with 0 left, Min gives 0 and Max
		// still raises it to 1.
		num = System.Math.Min (num, JsonUtil.getInt (FuBenListWindow.addSelectData, "left_buy_times"));
		num = System.Math.Max (1, num);
	}

	//点击按钮事件
	private void OnNumBtnClick(GameObject go)
	{
		if (go.name == "add") {
			num ++;
		}
		if (go.name == "reduce")
		{
			num --;
		}
		if (go.name == "batchAdd")
		{
			// Batch sets the smaller of the static MaxCanBuyNum and the remaining buys, then the
			// usual clamp applies.
			int maxCanBuy = MaxCanBuyNum;
			int leftBuy = JsonUtil.getInt(FuBenListWindow.addSelectData,"left_buy_times");
			num = Mathf.Min (maxCanBuy, leftBuy);
		}

		MinMaxProtect ();

		Hashtable data = new Hashtable();
		data.Add("id", JsonUtil.getInt(FuBenListWindow.addSelectData,"id"));
		data.Add("num",num);
		data.Add("gold",PlayerData.getInstance().data.moneyData.gold);
		AppFacade.getInstance().SendNotification("sFubenAddTimes", data);
		FreshData ();
	}

	//最多能够买多少个
	private int MaxCanBuy()
	{
		// Returns the largest count the gold covers. With BuyCost 10 and gold 25: 1 costs 10 and 2
		// cost 25, both affordable, but 3 cost 45, so it returns 2.
		int leftBuyNum =JsonUtil.getInt (FuBenListWindow.addSelectData, "left_buy_times");
		for (int i=0; i<leftBuyNum; i++)
		{
			if (PlayerData.getInstance().data.moneyData.gold < SumPrice (i+1))
				return i; //是i，不是i++
		}
		return leftBuyNum;
	}

	//购买myNum个花费多少的总和
	private int SumPrice(int myNum)
	{
		int sum = 0;

		int myPrice = BuyCost;

		// Each further unit costs 5 more than the one before; 3 units at BuyCost 10 cost 10 + 15 +
		// 20 = 45.
		if (myNum == 1)
			return BuyCost;
		for (int i=0; i<myNum; i++)
		{
			sum += myPrice;
			myPrice += 5;
		}

		return sum;
	}

	//刷新数据
	public void FreshData()
	{
		lblTitle.text = MyTitle;

		numInput.text = num;

		cost = ServerCost;
		// Cost shows red when current gold is below it.
		if (PlayerData.getInstance().data.moneyData.gold >= cost) {
			lblCostNum.color =  Color.white;
		} else {
			lblCostNum.color = Color.red;
		}
		
		lblCostNum.text = cost.ToString();
	}

	
	void confirmInputMaxValue()
	{
		// Reads the typed value back, clamps it and writes the clamped value to the input.
		num = (int)numInput.text;
		MinMaxProtect ();
		numInput.text = num;

		Hashtable data = new Hashtable();
		data.Add("id", JsonUtil.getInt(FuBenListWindow.addSelectData,"id"));
		data.Add("num",num);
		data.Add("gold",PlayerData.getInstance().data.moneyData.gold);
		// Unlike OnNumBtnClick, no FreshData follows here.
		AppFacade.getInstance().SendNotification("sFubenAddTimes", data);
	}
	public override void destroy()
	{
		base.destroy ();
		// Clears the static handle so no one keeps pointing at a closed window.
		instance = null;
	}
}
