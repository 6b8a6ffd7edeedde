/*
 * Builds the tip for an equipment item sold in the couple mall: the base equipment tip, plus a
 * price row with a currency icon. SetCoupleMallData is deferred until initComponet has built the
 * widgets, and initComponet then replays it. The currency is chosen from the mall data's money
 * type. The price turns red when the player's balance in that currency is below it. The content
 * height then sizes the background and the scroll region, and places the career, part and price
 * rows.
 */
using System;
using UnityEngine;

public class CoupleMallEquipTips : EquipTips
{
	protected UILabel priTxt;
	protected UISprite moneyImg;
	protected UILabel buyPrice;
	// 价格
	public int price = -1;
	// 货币类型
	public static string goodsType = "";
	public double totalPrice = 0;
	
	private int tipsType;
	
	private EquipVO thisvo;
	private Base_ItemDetailWindow flawin;
	
	protected override void initComponet()
	{
		SetTipsBG();
		base.initComponet();
		
		priTxt = UICreate.createLabel(gameObject, LanUtil.getValue(110053), 0, -50, 100, 30, 20);
		priTxt.depth = Base_ItemDetailWindow.depth + 4;
		moneyImg = UICreate.createUISprite(priTxt.gameObject, "money_3", 70, 0);
		moneyImg.depth = Base_ItemDetailWindow.depth + 4;
		// Made with whatever price holds at that time; SetCoupleMallData rewrites its text.
		buyPrice = UICreate.createLabel(priTxt.gameObject, price.ToString(), 110, 0, 100, 30, 18);
		buyPrice.depth = Base_ItemDetailWindow.depth + 4;
		
		isCreate = true;
		if(isWaiting)
		{
			isWaiting = false;
			SetCoupleMallData(thisvo, flawin, tipsType);
		}
	}
	
	public void SetCoupleMallData(EquipVO vo, Base_ItemDetailWindow win, int equipType = 0)
	{
		thisvo = vo;
		tipsType = equipType;
		flawin = win;
		// Arguments are kept in thisvo, flawin and tipsType for the replay in initComponet.
		if (!isCreate)
		{
			isWaiting = true;
			return;
		}
		tempData = vo;
		
		base.SetData(win);
		// The score row is shown only for a positive synScore, and the score is appended to its
		// existing text.
		if(tempData.synScore > 0)
		{
			itemScoreText.gameObject.SetActive(true);
			itemScoreTotalText.text += tempData.synScore;
		}
		//四大属性
		SetProDataMax();
		//属性
		SetProDataCurrent();
		containMAXHeight -= itemProText.height;
		// Separate running height used to place the lower separator and the price row;
		// containMAXHeight itself stays as the content height.
		int containMAXHeight2 = containMAXHeight - 126;
		
		SetSeparator_downHight(containMAXHeight2 - 104);
		containMAXHeight2 -= separator_down.height;
		double haveMoney = 0;
		// Checked in this order: bind diamond, diamond, then score. If none is set, the icon and
		// goodsType keep their earlier values and haveMoney stays 0, so any positive price shows
		// red.
		if (tempData.mallData.moneytype.bind_diamond != 0){
			goodsType ="bindGold";
			moneyImg.spriteName = "money_2";
			haveMoney = PlayerData.getInstance().data.moneyData.bind_gold;
		}else if (tempData.mallData.moneytype.diamond != 0){
			goodsType = "gold";
			moneyImg.spriteName = "money_3";
			haveMoney = PlayerData.getInstance().data.moneyData.gold;
		}else if(tempData.mallData.moneytype.score != 0){
			goodsType = "score";
			moneyImg.spriteName = "money_4";
			haveMoney = PlayerData.getInstance().data.moneyData.score;
		}
		// The cast drops any fractional part of curr_price.
		price = (int)tempData.mallData.curr_price;
		// Example: 80 gold against a price of 100 shows "[ff0000]100".
		if (haveMoney >= price){
			buyPrice.text = price.ToString();
		}else{
			buyPrice.text = "[ff0000]"+price.ToString();
		}
		totalPrice = price;
		
		SetLegendData();
		SetExtractData();
		
		#region 限时饰品
		SetOtherLimitTimeItemMsg();
		#endregion

		UIPanel scrollpanel = myScrollView.GetComponent<UIPanel>();
		if(Math.Abs(containMAXHeight) > 300)
		{
			flawin.setBGsize(DataUtils.absInt(500), equipType);
			scrollpanel.baseClipRegion = new Vector4(150, -160, bgSprite.width - 5, 310);
			barForeg.SetDimensions(3, 290);
			barBG.SetDimensions(3, 290);
			barBG.transform.localPosition = new Vector2(300, -260);
		}else{
			// Example: containMAXHeight -200 gives a background of 410 and a clip region 190 high
			// centred at -94.
			flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 210),equipType);
			scrollpanel.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2 + 6, bgSprite.width - 5, Math.Abs(containMAXHeight) - 10);
		}
		
		itemCareerLabel.transform.localPosition = new Vector2(15, containMAXHeight - 27 - 150);
		itemPartText.transform.localPosition = new Vector2(290, containMAXHeight - 27 - 150);
		// Moves the lower separator again using the content height, replacing the position set
		// earlier from containMAXHeight2.
		SetSeparator_downHight(containMAXHeight -150);

        priTxt.transform.localPosition = new Vector2(16, (float)containMAXHeight2 - 140);
		tempData = null;
		IsShowScrollbar(300);
	}
}
