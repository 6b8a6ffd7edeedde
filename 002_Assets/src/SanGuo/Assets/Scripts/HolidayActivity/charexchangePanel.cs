/*
 * Builds the cost-exchange holiday panel: a horizontal three-cell DragList of rewards, the
 * activity time range and the player's score. It registers a charexchangeMediator on start, so
 * Updatelist reruns on u_tactivity_choselabel, and removes that mediator on destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class charexchangePanel : HoliDayBasePanel {
	private charexchangeMediator mediator;
	private UILabel Timelabel;
	DragList GroupdragList;
	private UILabel msg;
	private UILabel msgmoney;
	private UILabel havespend;
	private UILabel gettimelab;
	private Button getbtn;
	private Button gocharge;
	private UILabel myjifen;
	
	
	#region 初始化
	protected override void OnStart()
	{
		base.type=HoliDayActivity_Enum.charexchange;
		base.OnStart();
		mediator = new charexchangeMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		OnInitUI();
	}
	private void OnInitUI()
	{
		// Drops a highlight left from an earlier panel, since the manager outlives it.
		charexchangeManeger.getInstance().select=null;
		SimpleBg bg = UICreate.createSimpleBg(base.gameObject,UrlManager.GetImagesPath("bg/xiaofeiduihuan_bj.png"),609,-74,737,126);
		bg.depth = 0;
		GroupdragList = new DragList(base.gameObject, new Vector4(226 , -40 , 640 , 306), DragList.Horizontal, "dragList");
		GroupdragList.setCell<charexchangeItem>(240, 225, 3, 1, 0, 0);
		GroupdragList.setLocation(376 , -248);
		GroupdragList.setBarVisible(false);
		GroupdragList.dragable(true);
		GroupdragList.depth = BaseHoliDayWindow.instance.getParentDepth()+1;

		Timelabel=UICreate.createLabelType(base.gameObject,"",101021,72,-472,700,100,20);
		Timelabel.name="Timelabel";
		Timelabel.pivot=UIWidget.Pivot.TopLeft;
		Timelabel.overflowMethod=UILabel.Overflow.ResizeHeight;
		Timelabel.transform.localPosition=new Vector3(29,-472,0);
		Timelabel.depth=3;
		// Needs ActivityCostExchange to be set before the panel opens.
		Timelabel.text =LanUtil.getValue(266032)+Gettime(charexchangeManeger.getInstance().ActivityCostExchange.baseInfo.startTm)+" - "+Gettime(charexchangeManeger.getInstance().ActivityCostExchange.baseInfo.closeTm);

		myjifen=  UICreate.createLabelType(base.gameObject, string.Format(LanUtil.getValue(241038),0), 101024, 800 , - 477, 150 , 24 , 20);
		Updatelist();
	}
	public string Gettime(int time)
	{
		System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970,1,1));
		// Appending seven zeros multiplies the seconds by ten million to get 100-nanosecond ticks;
		// e.g. 3600 becomes 36000000000 ticks, one hour after the local-time epoch.
		long ticks = long.Parse(time+"0000000");
		System.TimeSpan toNow = new System.TimeSpan(ticks);
	
		var timeGet=dt.Add(toNow);
		return timeGet.ToString("MM-dd HH:mm");
	}
	#endregion
	public void Updatelist()
	{
		List<object> listitem=new List<object>();
		foreach (var item in charexchangeManeger.getInstance().getitem()) 
		{
			listitem.Add(item);
		}
		GroupdragList.setListData(listitem);
		myjifen.text=string.Format(LanUtil.getValue(241038),charexchangeManeger.getInstance().ActivityCostExchange.costScore);
		// Sets the tab's red point from whether any award is claimable.
		BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.charexchange,charexchangeManeger.getInstance().checkred());
	}
	#region 销毁
	public void OnDestroy()
	{
		// A panel whose OnStart never ran has no mediator to remove.
		if (mediator == null)
		{
			return;
		}
		if(charexchangeManeger.getInstance().select!=null)
		{
			// Destroys the highlighted cell's background, which the manager still references.
			UnityEngine.Object.Destroy(charexchangeManeger.getInstance().select.gameObject);
		}
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
	}
	#endregion
	List<char> arry=new List<char>();
	List<UISprite> sprCardsRight=new List<UISprite>();
}
