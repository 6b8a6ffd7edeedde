/*
 * Routes rgetMemberInfo, the answer to the sgetMemberInfo that BigVipWindow sends on start, to the
 * window's SetData so its rows are rebuilt.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 专属客服窗口的 mediator
/// </summary>
public class BigVipMediator : Mediator
{
	public new const string NAME = "BigVipMediator";

	public BigVipMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public BigVipWindow getView()
	{
		return ViewComponent as BigVipWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { "rgetMemberInfo" };
	}

	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
			case "rgetMemberInfo":
				getView().SetData();
				break;
		}
	}
}
