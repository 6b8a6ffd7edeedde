/*
 * Shows the top-prize award as a singleton view built on BaseTreasureGiveItem.
 * goldLottoWindow.is_getTop fetches it through getInstance and calls SetData. SetInlyUI then
 * resets the UI and plays the animation, and SetFlyItemData gives each flying item an icon for
 * that award. The button closes the view, and destroy first sends "seteffvisible" so the window
 * can restore its effects.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

public class goldLottorewardView:BaseTreasureGiveItem<ActivityAward>
{
	private static goldLottorewardView instances;
	
	private PackImage _TopPrizeValue;
	private ActivityAward _data;
	private ActivityAward imgList;
	/// <summary>
	/// Creates the view lazily under the window UI root on first use and returns the same instance
	/// afterwards.
	/// </summary>
	public static goldLottorewardView getInstance()
	{
		if(instances ==null)
		{
			GameObject go = UICreate.createGameObject(DataUtils.getWindowUIGo,0f,0f,0f);
			instances = go.AddComponent<goldLottorewardView>();
			go.name = "goldLottorewardView";
		}
		return instances;
	}
	protected override void InitSubUI()
	{
		Button _Exchangebutton = UICreate.createButton(gameObject,LanUtil.getValue(108119),0,-175,154,56,28);
		_Exchangebutton.setDepth(2);
	    _Exchangebutton.onClick = OnclickBuy;
		_Exchangebutton.styleName = "ButtonSure";
	}
	
	public override void SetData (ActivityAward data)
	{
		base.SetData (data);
		_data = data;
	}
	
	
	
	protected override void SetInlyUI()
	{
		base.SetInlyUI();
		if(lab != null)
		{
			Destroy(lab.gameObject);
		}
		
		imgList = new ActivityAward(); 
		imgList = _data;
		reSetUi();
		PlayAnimation(1);
	}
	
	protected override GameObject SetFlyItemData(int i,int count)
	{
		GameObject go = base.SetFlyItemData(i,count);
		PackImage itemIcon = go.AddComponent<PackImage>();
		// Every flying item shows the same award item, whatever i is.
		itemIcon.Value = MoreUtil.getVoById(imgList.itemId.ToString());
		itemIcon.showBind = false;
		itemIcon.cellType = PackConfig.cellClickType.NONE;
		itemIcon.onClick = onAllClick;
		itemIcon.setPackImageDepth(3);
		listGo.Add(go);	
		return go;
	}
	
	private void OnclickBuy(GameObject obj)//点击购买按钮
	{
		destroy();
	}
	public override void destroy()
	{
		AppFacade.getInstance().SendNotification("seteffvisible");
		base.destroy();
	}
	public void onAllClick(GameObject go) 
	{
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, go.GetComponent<ToolImage>().Value as ToolVO);
	}
}
