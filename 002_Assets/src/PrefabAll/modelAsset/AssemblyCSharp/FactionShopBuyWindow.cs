/*
 * Quantity dialog for buying one faction shop entry, created once through getInstance. showWindow
 * stores the entry. Once initUI has built the widgets and set isWinShow, showWindow also schedules
 * setUI 0.1 seconds later, and initUI itself calls showWindow with any entry stored earlier. The
 * confirm button sends sExchangeFactionShop with the type, the numeric id and the count, then
 * closes the dialog.
 */
using System;
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class FactionShopBuyWindow:Window
{
	private static FactionShopBuyWindow instance;
	/// <summary>
	/// Set at the end of initUI; until then showWindow only stores the entry.
	/// </summary>
	private bool isWinShow=false;

	private UISprite bgImage;
	private UIAtlasSimpleBg titleImage;
	private UISlicedSprite itemBg;
	private UILabel priceText;
	private NumTextInput numInput;
	private UILabel costTotalPriceText;
	private FactionShopListVO data;

	private UILabel priceLabel;
	private UILabel numLabel;
	private UILabel totalLabel;
	public FactionShopBuyWindow ()
	{
	}

	protected override void OnStart ()
	{
		initUI ();
	}

	private void initUI()
	{
		setSize(350,230);
		bgImage=UICreate.createUISprite(content,"defaultBaseboard3",178,-40);
		bgImage.SetDimensions(305,150);
		priceLabel=UICreate.createLabel(content,"priceLabel",45,2,100,30,20);
		priceLabel.text=LanUtil.getValue(100712);

		priceLabel.depth=1;
		numLabel=UICreate.createLabel(content,"numLabel",45,-35,100,30,20);
		numLabel.text=LanUtil.getValue(12);
		numLabel.depth=1;
		totalLabel=UICreate.createLabel(content,"totalLabel",45,-80,100,30,20);
		totalLabel.text=LanUtil.getValue(100711);
		totalLabel.depth=1;
		priceText = UICreate.createLabel(content,"",168,0,100,30,20);
		priceText.pivot=UIWidget.Pivot.Left;
		priceText.name="numText";

		numInput=UICreate.CreateNumTextInput(content,"numInput",130,25,95,-35,confirmInputMaxValue);
		numInput.setMax (999);
		costTotalPriceText = UICreate.createLabel(content, "", 168, -82, 100, 30, 20);
		costTotalPriceText.pivot=UIWidget.Pivot.Left;
		costTotalPriceText.name="costTotalPriceText";

		Button sendBtn = UICreate.createButton(content,"button",0,0);
		sendBtn.setText(LanUtil.getValue(11));
		sendBtn.setLocation(185,-143,-10);
		sendBtn.onClick = onBtnClick;

		updateReaderQ (3410);
		isWinShow=true;
		showWindow(data);
	}

	private void onBtnClick(GameObject gameObject)
	{
		Hashtable data=new Hashtable();
		data["type"]=this.data.shopType;
		// int.Parse throws if the entry id is not a decimal integer string.
		data["id"]=int.Parse(this.data.id);
		data["count"]=numInput.text;
		AppFacade.getInstance ().SendNotification ("sExchangeFactionShop",data);
		destroy();
	}

	public void showWindow(FactionShopListVO itemData)
	{
		show();
		if(itemData==null)return;
		data=itemData;
		if(isWinShow)
		{
			Invoke("setUI",0.1f);
		}
	}
	
	private void setUI()
	{
		priceText.text=LanUtil.getValue("100309");
		
		// The default quantity is how many units the current contribution covers, at least 1.
		// Contribution 250 with donateCost 100 gives 2 by integer division; contribution 50 gives
		// 0, so 1 is used.
		if((FactionShopWindow.instance.currentContri)/data.donateCost>0)numInput.text=FactionShopWindow.instance.currentContri/data.donateCost;else numInput.text=(int)1;
		
		// The default is then capped at the remaining times, which also becomes the input maximum
		// in place of the 999 set in initUI.
		if(numInput.text>=data.times)numInput.text=data.times;
		numInput.setMax (data.times);
		priceText.text = data.donateCost.ToString ();
		costTotalPriceText.text = ((int)(data.donateCost * System.Convert.ToInt32 (numInput.text))).ToString ();
	}

	private void setTotalPrice()
	{
		costTotalPriceText.text = (data.donateCost *numInput.text).ToString ();
	}
	
	private void confirmInputMaxValue()
	{
		// Callback passed to the number input in initUI. Zero shows a warning and leaves the total
		// unchanged; any other value is capped at times and the total is recomputed.
		if (numInput.text==0) {
			OperateAlert.getInstance().show(LanUtil.getValue(100710));	
		} else {
			if (numInput.text> data.times) {
				numInput.text= data.times;
			}
			setTotalPrice ();
		}
	}

	public override void destroy ()
	{
		base.destroy ();
	}

	public static FactionShopBuyWindow getInstance()
	{
		if(instance==null)
		{
			GameObject gameObject=new GameObject();
			instance=gameObject.AddComponent<FactionShopBuyWindow>();
			gameObject.name="FactionShopBuyWindow";
		}
		return instance;
	}
}
