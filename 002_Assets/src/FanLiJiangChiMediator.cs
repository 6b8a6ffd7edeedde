/*
 * Routes the wheel's notifications to FanLiJiangChiWindow. Data and remaining-count updates both
 * redraw through SetUIData, the draw result goes to BackGiveLucky, a new record goes to
 * AddGiveMsgList, money changes go to UpdateMoney, and closing goes to CloseActive.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 返利奖池窗口的 mediator
/// </summary>
public class FanLiJiangChiMediator : Mediator
{
	public new const string NAME = "FanLiJiangChiMediator";

	public FanLiJiangChiMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public FanLiJiangChiWindow getView()
	{
		return ViewComponent as FanLiJiangChiWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>()
		{
			"uupdatainfo",			//活动数据
			"uupdateluckymoney",	//剩余次数
			"rcloseluckyinfo",		//活动关闭
			"rgivebonus",			//抽奖结果
			"raddbonusmsg",			//中奖公告
			"updateMoney",
		};
	}

	public override void HandleNotification(INotification notification)
	{
		object body = notification.Body;
		switch (notification.Name)
		{
			case "uupdatainfo":
			case "uupdateluckymoney":
				getView().SetUIData();
				break;
			case "rcloseluckyinfo":
				getView().CloseActive();
				break;
			case "rgivebonus":
				// Only this case passes the notification body on to the view.
				getView().BackGiveLucky(body);
				break;
			case "raddbonusmsg":
				getView().AddGiveMsgList();
				break;
			case "updateMoney":
				getView().UpdateMoney();
				break;
		}
	}
}
