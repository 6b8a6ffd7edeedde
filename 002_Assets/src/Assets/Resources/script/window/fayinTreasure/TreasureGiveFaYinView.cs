/*
 * Shows the result screen of a fayin draw as a singleton component. It prices the single and
 * ten-draw buttons against the held count of the cost item, runs a free-draw countdown once a
 * second, and turns each server result into clickable flying icons. On each result, SetInlyUI
 * refreshes the prices, rebuilds the piece label, starts the timer and maps itemList.fayins into
 * faYinList, and SetFlyItemData then reads that list by index. The draw buttons send a lottery
 * notification, warn when the bag lacks free slots, or open quick buy when the cost item runs
 * short.
 */
using UnityEngine;
using msg;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class TreasureGiveFaYinView : BaseTreasureGiveItem<FayinCJ>
{
	private static TreasureGiveFaYinView instances;
	protected UILabel choujiangTime;
	//抽奖法印列表:
	private List<FayinConfVO> faYinList;
	/// <summary>
	/// Creates the component on a new object under the window root on first use, and again after
	/// the cached one is destroyed, because Unity's null check treats a destroyed component as
	/// null.
	/// </summary>
	public static TreasureGiveFaYinView getInstance()
	{
		if (instances == null)
		{
			GameObject goInstance = UICreate.createGameObject (DataUtils.getWindowUIGo, 0f, 0f, 0f);
			instances = goInstance.AddComponent <TreasureGiveFaYinView> ();
			goInstance.name = "TreasureGiveFaYinView";
		}
		return instances;
	}
	
	protected override void InitSubUI ()
	{
        base.InitSubUI();
		setSpriteName("fayingz", "fayingz");
		// A price label gets the colour markup prefix when the held count is below that price;
		// setFYCJMoney repeats the same test later, so the two places must stay in step.
		if (PackListUtil.getInstance().getDragInfoVO (FayinTreasureWindow.awardData.propItemId.ToString (), true).counts >=  FayinTreasureWindow.awardData.onceProp) {
			oneCJMoney = UICreate.createLabel (moneyImg.gameObject, FayinTreasureWindow.awardData.onceProp.ToString (), 19, 0, 100, 30, 20);
		} else {
			oneCJMoney = UICreate.createLabel (moneyImg.gameObject, "[ff0000]" + FayinTreasureWindow.awardData.onceProp.ToString (), 19, 0, 100, 30, 20);
		}
		if(PackListUtil.getInstance ().getDragInfoVO (FayinTreasureWindow.awardData.propItemId.ToString (), true).counts >=  FayinTreasureWindow.awardData.tenTimesProp){
			tenCJMoney = UICreate.createLabel (moneyTenImg.gameObject, FayinTreasureWindow.awardData.tenTimesProp.ToString (), 18, 0, 100, 30, 20);
		}else{
			tenCJMoney = UICreate.createLabel (moneyTenImg.gameObject, "[ff0000]" + FayinTreasureWindow.awardData.tenTimesProp.ToString (), 18, 0, 100, 30, 20);
		}
        // Depth one above each coin icon keeps the price text drawn over it.
        oneCJMoney.depth = moneyImg.depth + 1;
        oneCJMoney.effectStyle = UILabel.Effect.None;
        tenCJMoney.depth = moneyTenImg.depth + 1;
        tenCJMoney.effectStyle = UILabel.Effect.None;
        // Starts empty below the single-draw button; SetTime fills it while a free draw is
        // pending.
        choujiangTime = UICreate.createLabel(oneBtn.gameObject, "", 0, -45, 100, 30, 20);
        choujiangTime.depth = oneBtn.depth + 1;
    }
	public override void SetData (FayinCJ data)
    {
        base.SetData(data);    
    }
	protected override void SetInlyUI(){
        base.SetInlyUI();
		//改变抽法印消耗的单双抽的钱数
		setFYCJMoney();
		// The old label is destroyed first so repeated results do not stack copies on bg1.
		if(lab!=null)
		GameObject.Destroy(lab.gameObject);
		lab = UICreate.createLabel (bg1.gameObject,string.Format(LanUtil.getValue("231113"),"      ")+itemList.piece, -95, -120, 100, 30, 20);
		lab.depth = bg1.depth+1;
		UIAtlasImage clean = UICreate.createUIAtlasImage(lab.gameObject,UrlManager.ModuleAtlasPath ("fayin", "fayin_piece"),150,0,50,50);
		clean.setDepth(2);
		clean.setSize(32, 30);
		// Cancelling before restarting keeps a single repeating timer; two timers would each
		// decrement freeRemainTm, taking two seconds off every second.
		if (itemList.freeRemainTm > 0) {
			CancelInvoke ("SetTime");
			InvokeRepeating ("SetTime", 0f, 1f);
		}
		faYinList = new System.Collections.Generic.List<FayinConfVO>();
		// Conversion keeps server order, so faYinList[i] matches the index SetFlyItemData
		// receives.
		for (int i = 0; i < itemList.fayins.Count; i++) {
			FayinConfVO info = FayinManager.GetInstance ().SerVerToConfigVO(itemList.fayins [i]);;
			faYinList.Add (info);
		}
		
		reSetUi ();
		PlayAnimation (faYinList.Count);
	}

	/// <summary>
	/// Relies on the labels InitSubUI created and only rewrites their text. Holding 5 against a
	/// single price of 1 and a ten price of 9 leaves the single price plain and marks the ten
	/// price.
	/// </summary>
	private void setFYCJMoney(){
		double fayinCount = PackListUtil.getInstance ().getDragInfoVO (FayinTreasureWindow.awardData.propItemId.ToString (), true).counts;
		double fayinDouble = FayinTreasureWindow.awardData.tenTimesProp;
		double fayinOnec = FayinTreasureWindow.awardData.onceProp;
		if( fayinCount >= fayinOnec){
			oneCJMoney.text = fayinOnec.ToString();
		}else{
			oneCJMoney.text = "[ff0000]" + fayinOnec ;
		}
		if( fayinCount >= fayinDouble){
			tenCJMoney.text = fayinDouble.ToString ();
		}else{
			tenCJMoney.text = "[ff0000]" + fayinDouble;
		}
	}
	
	protected override GameObject SetFlyItemData(int i,int count){
		GameObject fy=base.SetFlyItemData(i,count);
		ToolImage ToolImageInitScript = fy.AddComponent<ToolImage>();
		ToolImageInitScript.showBind = false;
		ToolImageInitScript.Value = FayinShowData.ReturnFashTool (faYinList[i],1);
		ToolImageInitScript.cellType = PackConfig.cellClickType.NONE;
		ToolImageInitScript.onClick = OpenDetail;
		ToolImageInitScript.setPackImageDepth(3);
		listGo.Add(fy);
		return fy;
	}
	
	private void OpenDetail(GameObject go){
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,go.GetComponent<ToolImage>().Value as ToolVO);
	}

	/// <summary>
	/// Runs every second, decrementing before formatting: 3725 becomes 3724 and shows as 1 h 2 min
	/// 4 s through the hour format. With a day part and hours above zero, 24 is added to the hours,
	/// so 93600 becomes 93599 and shows 25 h 59 min 59 s. At zero the label is cleared and later
	/// calls return early while the repeating invoke keeps firing.
	/// </summary>
	private void SetTime(){
		if(itemList.freeRemainTm <= 0){
			return;
		}
		itemList.freeRemainTm -= 1;
		
		TimeSpan timeSpan = new TimeSpan(0,0, System.Convert.ToInt32(itemList.freeRemainTm));
		
		string dateStr = "";
		if(timeSpan.Hours > 0){
			if(timeSpan.Days > 0)
				dateStr = string.Format(LanUtil.getValue(231108),timeSpan.Hours + 24, timeSpan.Minutes.ToString(),timeSpan.Seconds);
				else
				dateStr = string.Format(LanUtil.getValue(231108), timeSpan.Hours, timeSpan.Minutes.ToString(), timeSpan.Seconds);
		}else if(timeSpan.Minutes > 0){
			dateStr = string.Format(LanUtil.getValue(231109), timeSpan.Minutes.ToString(), timeSpan.Seconds);
		}else if(timeSpan.Seconds > 0){
			dateStr = string.Format(LanUtil.getValue(231110), timeSpan.Seconds);
		}
		choujiangTime.text = dateStr;
	}
	
	protected override void OneBtnClick(GameObject go){
		//花费鼬币抽奖:
		if (PackListUtil.getInstance ().getDragInfoVO (FayinTreasureWindow.awardData.propItemId.ToString (), true).counts >=  FayinTreasureWindow.awardData.onceProp) {
			// The single draw needs at least one free fayin bag slot; the ten draw below needs
			// ten.
			if(FayinManager.GetInstance().bagData.maxSize - FayinManager.GetInstance().bagData.GetFayinCount() < 1){
				FloatTextControl.addCenterMulti(LanUtil.getValue( LanUtil.getValue(310814)));
			}else{//发送单次抽取消息
				AppFacade.getInstance ().SendNotification ("FayinOneLottery");
			}
		} else {
			// When the cost item runs short, quick buy opens for it and MallConfig.type is set
			// just after the notification: 1 here, 10 for the ten draw.
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null, FayinTreasureWindow.costItemID));
			MallConfig.type = 1;
		}
		
	}
	
	protected override void TenBtnClick(GameObject go){
		//花费鼬币抽奖:
		if (PackListUtil.getInstance().getDragInfoVO(FayinTreasureWindow.awardData.propItemId.ToString(),true).counts >= FayinTreasureWindow.awardData.tenTimesProp) {
			if(FayinManager.GetInstance().bagData.maxSize - FayinManager.GetInstance().bagData.GetFayinCount() < 10){
				FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310814)));
			}else{//发送十次抽取消息
				AppFacade.getInstance ().SendNotification ("FayinTenLottery");
			}
		} else {
			// The ten-draw quick buy passes a list holding a quantity string and the item id, not
			// the bare id.
			List<object> bookData = new List<object>();
			bookData.Add("10");
			bookData.Add(FayinTreasureWindow.costItemID);
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null, bookData));
			MallConfig.type = 10;
		}
	}

	protected override void OnLaterStart(){
		base.OnLaterStart();
		AddReaderQ(20);
	}

	public override void destroy()
	{
		base.destroy();
	}
}
