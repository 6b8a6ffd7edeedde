/*
 * Builds the couple mall tip for a fashion item: its name, kind, required career, recycle value,
 * activation state and description, and below them a purchase section. The purchase section has a
 * limit text, a count input with minus and plus buttons, and a price. initComponet creates every
 * widget once, and SetFashionData fills them, deferring itself until the widgets exist. The count
 * is kept between 1 and buyMaxNumber and forced to 0 when the limit is 0. Each change recomputes
 * the shown total and writes it to the static CoupleMallPropsTips.totalPrice. The content height
 * decides the background size and the scroll region, and the purchase section is anchored to the
 * background's bottom.
 */
using UnityEngine;
using AssemblyCSharp;

public class CoupleMallFashionTips : TipsBase
{
	protected UILabel itemKindText;
	protected UILabel itemCareerMsg;
	protected UILabel resolveMsg;
	protected UILabel currentMsg;
	private UISprite jihuo_di;
	private UILabel jihuoNumber;
	private UILabel useNumber;
	private UILabel jihuoMsg;
	protected UILabel itemDesText;
	
	//普通
	protected UILabel priTxt;
	protected UISprite moneyImg;
	protected UILabel buyPrice;
	protected UILabel numTxt;
	private CustomInlayButton add_btn;
	private CustomInlayButton reduce_btn;
	/// <summary>
	/// Default cap of 100; replaced by the remaining purchase count when the item has a purchase
	/// limit.
	/// </summary>
	public uint buyMaxNumber = 100;
	// 价格
	public int price = -1;
	
	private UILabel xianGouTxt;

	protected ItemDetailWindow flawin;
	/// <summary>
	/// Holds the item only while SetFashionData runs and is cleared at its end; thisvo keeps the
	/// last data for a deferred replay.
	/// </summary>
	protected FashionVO tempData = null;
	private FashionVO thisvo;
	protected override void OnStart()
	{
		SetTipsBG();
	}
	
	protected override void initComponet()
	{
		base.initComponet();
		// Centred pivot, so x 155 is the middle of the name.
		itemNameText.pivot = UIWidget.Pivot.Center;
		itemNameText.transform.localPosition = new Vector3(155, -25, 0);
		itemImage.transform.localPosition = new Vector3(56, -85, 0);
		
		SetSeparator_upHight(-110);
		
		//类型名称
		itemKindText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
		itemKindText.transform.localPosition = new Vector3(111, -58, 0);
		itemKindText.name = "itemKindText";
		itemKindText.depth = 5;
		itemKindText.fontSize = 18;
		itemKindText.effectStyle = UILabel.Effect.None;
		
		//限时  等级Text
		UILabel itemLvlText = UICreate.createLabel(gameObject, LanUtil.getValue(211035), 0, 0, 100, 30, 20);
		itemLvlText.transform.localPosition = new Vector3(111, -84, 0);
		itemLvlText.name = "itemLvlText";
		
		itemLvlText.applyGradient = true;
		// Colours are written as byte values over 255.
		itemLvlText.gradientTop = new Color(255f/0xff, 240f/0xff , 130f/0xff);
		itemLvlText.gradientBottom = new Color(225f/0xff, 110f/0xff , 40f/0xff);
		itemLvlText.effectStyle = UILabel.Effect.Outline;
		itemLvlText.effectColor = new Color(40f/0xff , 0 , 0 );
		itemLvlText.fontStyle = FontStyle.Italic;
		itemLvlText.depth = Base_ItemDetailWindow.depth + 2;
		
		// A child of the level label, so it sits 55 px to its right and moves with it.
		itemCareerMsg = UICreate.createLabel(itemLvlText.gameObject, LanUtil.getValue(211034), 55 , 0, 100, 30, 20);
		itemCareerMsg.effectStyle = UILabel.Effect.None;
		itemCareerMsg.depth = Base_ItemDetailWindow.depth;
		
		
		//回收
		resolveMsg = UICreate.createLabel(gameObject, "", 111, -120, 100, 30, 18);
		resolveMsg.depth = Base_ItemDetailWindow.depth + 1;
		resolveMsg.effectStyle = UILabel.Effect.None;
		
		//当前生效
		currentMsg = UICreate.createLabel(widget, LanUtil.getValue(211033), 0, -10, 100, 30, 20);
		currentMsg.applyGradient = true;
		currentMsg.gradientTop = new Color(255f/0xff, 240f/0xff , 130f/0xff);
		currentMsg.gradientBottom = new Color(225f/0xff, 110f/0xff , 40f/0xff);
		currentMsg.effectStyle = UILabel.Effect.Outline;
		currentMsg.effectColor = new Color( 40f/0xff , 0 , 0 );
		currentMsg.fontStyle = FontStyle.Italic;
		currentMsg.depth = Base_ItemDetailWindow.depth + 2;
		
		//当前小人已使用激活个数
		useNumber = UICreate.createLabel(currentMsg.gameObject, "[EB7006]", 85, 0, 100, 30, 18);
		useNumber.effectStyle = UILabel.Effect.None;
		
		//激活状态底板
		jihuo_di = UICreate.createUISprite(currentMsg.gameObject, "bsd", 10, -25);
		jihuo_di.SetDimensions(20, 20);
		
		//未激活个数
		jihuoNumber = UICreate.createLabel(jihuo_di.gameObject, "[989898]" , 13, 0, 100, 30, 18);
		jihuoNumber.effectStyle = UILabel.Effect.None;
		
		//爱情套装的人激活几个是第几个的属性：--[26+爱情的图片]
		jihuoMsg = UICreate.createLabel(jihuo_di.gameObject, "", 0, -45, 100, 30, 18);
		jihuoMsg.effectStyle = UILabel.Effect.None;
		jihuoMsg.depth = Base_ItemDetailWindow.depth + 1;
		
		//---------描述
		itemDesText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 20);
		// ResizeHeight lets the label grow with the text, so its height can be subtracted from
		// containMAXHeight after filling.
		itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemDesText.pivot = UIWidget.Pivot.TopLeft;
		itemDesText.name = "itemDesText";
		itemDesText.SetDimensions(285, 20);
		itemDesText.spacingY = 4;
		itemDesText.fontSize = 18;
		
		//==========以下为购买操作内容======
		//限购
		xianGouTxt = UICreate.createNormalLabel(gameObject,"", 0, 0, 100, 30, 20);
		xianGouTxt.name = "xianGouTxt";
		xianGouTxt.depth = Base_ItemDetailWindow.depth + 4;
		xianGouTxt.pivot = UIWidget.Pivot.BottomLeft;
		xianGouTxt.overflowMethod = UILabel.Overflow.ClampContent;
		
		numTxt = UICreate.createLabel(xianGouTxt.gameObject, LanUtil.getValue(110052), 0, -25, 100, 30, 20);
		numTxt.depth = Base_ItemDetailWindow.depth + 4;
		numTxt.name = "buyCount";
		
		priTxt = UICreate.createLabel(xianGouTxt.gameObject, LanUtil.getValue(110053), 0, -55, 100, 30, 20);
		priTxt.depth = Base_ItemDetailWindow.depth + 4;
		moneyImg = UICreate.createUISprite(priTxt.gameObject, "iconb_aixin", 70, -5);
		moneyImg.depth = Base_ItemDetailWindow.depth + 4;
		moneyImg.SetDimensions(40, 40);
		
		buyPrice = UICreate.createLabel(priTxt.gameObject, price.ToString(), 110, -5, 100, 30, 18);
		buyPrice.depth = Base_ItemDetailWindow.depth + 4;
		
		//购买减号
		reduce_btn = UICreate.createCustomInlayButton(
			numTxt.gameObject, "SubBtn",
			"btn_sub", "btn_sub", "",
			70, 0, null, "MyUISettings",false);
		reduce_btn.depth = Base_ItemDetailWindow.depth + 4;
		// Both buttons share ButtonPress for the pressed tint, and separate click handlers step
		// the count.
		reduce_btn.onPress = ButtonPress;
		//购买加号
		add_btn = UICreate.createCustomInlayButton(
			numTxt.gameObject, "AddBtn",
			"btn_add", "btn_add", "",
			200, 0, null, "MyUISettings",false);
		add_btn.depth = Base_ItemDetailWindow.depth + 4;
		add_btn.onPress = ButtonPress;
		
		//输入框
		inputBuyCount = UICreate.CreateNumTextInput(
			numTxt.gameObject, "sellCount",
			90, 30, 90, 0, null, false);
		inputBuyCount.text = 1;
		// Drawn well above the other tip widgets so the input stays on top.
		inputBuyCount._depth = Base_ItemDetailWindow.depth + 100;
		
		reduce_btn.onClick = SubButtonClick;
		add_btn.onClick = AddButtonClick;
		inputBuyCount.confirmCallBack = SetBuyPrice;
		
		isCreate = true;
		if(isWaiting)
		{
			isWaiting = false;
			SetFashionData(thisvo, flawin);
		}
	}
	
	/// <summary>
	/// Tints the pressed button light yellow and restores white on release.
	/// </summary>
	private void ButtonPress(GameObject go, bool state)
	{
		if(state)
		{
			go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
		}else{
			go.GetComponent<UISprite>().color = Color.white;
		}
	}
	
	//输入限定
	private void SetBuyPrice()
	{
		// Example: with buyMaxNumber 5, an entry of 9 becomes 5 and an entry of 0 becomes 1. With
		// buyMaxNumber 0 the count is forced to 0 and the price label and total are not refreshed.
		if (inputBuyCount.text > buyMaxNumber){
			inputBuyCount.text = buyMaxNumber;
		}
		if (inputBuyCount.text < 1){
			inputBuyCount.text = 1;
		}
		if (buyMaxNumber == 0){
			inputBuyCount.text = 0;
		}else{
			
			SetBuyTotlePrice();
			CoupleMallPropsTips.totalPrice = price * inputBuyCount.text;
		}
	}
	
	//加
	private void AddButtonClick(GameObject go)
	{
		// Reads the count back from the input's text and steps it by one.
		string number = inputBuyCount.text.ToString();
		uint nowNumber = uint.Parse(number);
		
		++nowNumber;
		// Example: with a cap of 3, a count of 3 steps to 4 and is clamped back to 3.
		if (nowNumber > buyMaxNumber){
			nowNumber = buyMaxNumber;
		}
		inputBuyCount.text = nowNumber;
		// Static total that other code reads when the purchase is made.
		CoupleMallPropsTips.totalPrice = price * inputBuyCount.text;
		SetBuyTotlePrice();
	}
	
	//减
	private void SubButtonClick(GameObject go)
	{
		
		string number = inputBuyCount.text.ToString();
		int nowNumber = System.Convert.ToInt32(number);

		--nowNumber;
		// Floor of 1 regardless of the cap.
		if (nowNumber < 1){
			nowNumber = 1;
		}
		inputBuyCount.text = nowNumber;
		CoupleMallPropsTips.totalPrice = price * inputBuyCount.text;
		SetBuyTotlePrice();
			
	}
	
	private void SetBuyTotlePrice()
	{
		// Compared against the couple value, not against the balance of the currency chosen in
		// SetFashionData. Example: price 20, count 3 and couple value 50 shows "[ff0000]60".
		double haveMoney = CoupleMallManager.GetInstance().couPleValue;
		int totalPrice = (int)(price * inputBuyCount.text);
		if (haveMoney >= totalPrice){
			buyPrice.text = totalPrice.ToString();
		}else{
			buyPrice.text = "[ff0000]"+totalPrice.ToString();
		}
	}
	
	public virtual void SetFashionData(FashionVO data , ItemDetailWindow fw)
	{
		if( data == null )
		{
			return ;
		}
		thisvo = data;
		flawin = fw;
		if( !isCreate )
		{
			isWaiting = true;
			return ;
		}
		
		tempData = data;
		itemImage.Value = tempData;
		itemImage.setPackImageDepth(Base_ItemDetailWindow.depth + 1);
		// The item's colour index picks the colour tag that wraps its name.
		itemNameText.text = "[" + ToolUtil.QuasInt [tempData.color] + "]" + tempData.name + "[-]" ;
		// Shows the raw type number unless it is one of the three kinds named below.
		itemKindText.text = tempData.m_type.ToString();
		switch (tempData.m_type){
			case 7://外衣
				itemKindText.text = LanUtil.getValue("211008");
				break;
			case 1://翅膀
				itemKindText.text = LanUtil.getValue("211009");
				break;
			case 2://宠物
				itemKindText.text = LanUtil.getValue("211010");
				break;
		}
		
		// A matching career passes 0 to Get0ccName; otherwise it passes m_occu * 100 + 1, so
		// m_occu 2 passes 201.
		if (tempData.m_occu == PlayerData.getInstance().data.career){
			itemCareerMsg.text = ChangeoccManager.GetInstance ().Get0ccName (0);
		}else{
			itemCareerMsg.text = ChangeoccManager.GetInstance ().Get0ccName (tempData.m_occu * 100 + 1);
		}
		
		resolveMsg.text = string.Format(LanUtil.getValue("211025"), tempData.m_exl);
		useNumber.text += string.Format(LanUtil.getValue("211026"), 3);
		// Reserves 115 px for the header rows above the description.
		containMAXHeight -= 115;
		
		// Activated items get green text, the active count, that count's bonus and a new hook
		// sprite on the status box. Otherwise the bonus for count 1 is shown in grey.
		if (tempData.m_activityCont > 0)
		{
			currentMsg.text = LanUtil.getValue("211027");
			jihuoNumber.text = "[00ff00]" + string.Format(LanUtil.getValue("211028"), tempData.m_activityCont);
			jihuoMsg.text += FashionManager.GetInstance().GetStrr(tempData , tempData.m_activityCont);
			jihuoMsg.color = Color.white;
			
			UISprite hook = UICreate.createUIAtlasSimpleBg(jihuo_di.gameObject, UrlManager.ModuleAtlasPath("fashionPanel", "ls"),-1, 1,1,1);
			hook.depth  = 3;
			hook.SetDimensions(19, 19);
		}else
		{
			jihuoMsg.text += "[989898]" + FashionManager.GetInstance().GetStrr(tempData , 1);//小于1的时候显示这个
			jihuoNumber.text ="[989898]" + string.Format(LanUtil.getValue("211030"), 1);
			
		}
		
		itemDesText.text = tempData.des + "\n";
		
		// The description starts at the current running height, and its resized height is then
		// taken off for the rows below.
		itemDesText.transform.localPosition = new Vector3(0, containMAXHeight, 0);
		itemDesText.MakePixelPerfect ();
		containMAXHeight -= itemDesText.height;

		containMAXHeight -= 27;
		
		xianGouTxt.width = 290;
		//限购
		if (tempData.coupleMallItem.limitBuyCount == 0){
			xianGouTxt.text =  LanUtil.getValue(110050);
		}else{
			string color = "[ff0000]";
			if(tempData.coupleMallItem.buyCount > 0)
			{
				color = "[00ff00]";
			}
			xianGouTxt.text =  LanUtil.getValue(110051) + color + tempData.coupleMallItem.buyCount + "[-]";
			buyMaxNumber = (uint)tempData.coupleMallItem.buyCount;
			// 补丁 1、 限购购买个数修正为0
			if(buyMaxNumber == 0)
			{
				inputBuyCount.text = 0;
			}
		}
		
		// 补丁 2、 限购购买个数修正为0
		if(buyMaxNumber == 0)
		{
			inputBuyCount.text = 0;
		}
		// 区分购买方式
		double haveMoney = CoupleMallManager.GetInstance().couPleValue;
		switch (tempData.coupleMallItem.moneyType)
		{
			case 1://普通钱
				moneyImg.atlas = MyUISettings.atlas;
				moneyImg.spriteName = "money_1";
				moneyImg.SetDimensions(30, 30);
				haveMoney = PlayerData.getInstance().data.moneyData.copper;
				break;
			case 2://例如，元宝
				moneyImg.atlas = MyUISettings.atlas;
				moneyImg.spriteName = "money_3";
				moneyImg.SetDimensions(40, 30);
				haveMoney = PlayerData.getInstance().data.moneyData.gold;
				break;
			case 3://绑定钱
				moneyImg.atlas = MyUISettings.atlas;
				moneyImg.spriteName = "money_2";
				moneyImg.SetDimensions(40, 30);
				haveMoney = PlayerData.getInstance().data.moneyData.bind_gold;
				break;
			case 4://例如，家庭币
				break;
			
		}
		
		price = tempData.coupleMallItem.money ;
		if (haveMoney >= price){
			buyPrice.text = price.ToString();
		}else{
			buyPrice.text = "[ff0000]"+price.ToString();
		}
		// The total starts at one unit's price until the count is changed.
		CoupleMallPropsTips.totalPrice = price;

		itemDesText.SetDimensions(280, 10);

		UIPanel scrollpanel = myScrollView.GetComponent<UIPanel>();
		// Example: containMAXHeight -260 gives a background of 470 and a clip region 220 high
		// centred at -150. Past 300 the background is fixed at 500 with a scrolling region 280
		// high.
		if(Mathf.Abs(containMAXHeight) > 300)
		{
			flawin.setBGsize(DataUtils.absInt(500), 0);
			scrollpanel.baseClipRegion = new Vector4(150, -160, bgSprite.width - 5, 280);
			barForeg.SetDimensions(3, 290);
			barBG.SetDimensions(3, 290);
			barBG.transform.localPosition = new Vector2(300, -260);
		}else{
			flawin.setBGsize(DataUtils.absInt(Mathf.Abs(containMAXHeight) + 210), 0);
			scrollpanel.baseClipRegion = new Vector4(150, -Mathf.Abs(containMAXHeight) / 2 - 20, bgSprite.width - 5, Mathf.Abs(containMAXHeight) - 40);
		}
		SetSeparator_downHight(-bgSprite.GetComponent<UISlicedSprite>().height + 102);
		// Anchors the purchase section to the background's bottom: a 470 high background puts it
		// at y -392 and the separator at -368.
		xianGouTxt.transform.localPosition = new Vector2(10, -bgSprite.GetComponent<UISlicedSprite>().height + 78);
		
		// Clears the window and the item for this pass; thisvo still holds the last data.
		flawin = null;
		
		tempData = null;
		IsShowScrollbar(300);
	}
}
