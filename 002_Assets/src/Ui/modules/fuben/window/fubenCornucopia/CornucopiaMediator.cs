/*
 * Named "CornucopiaMediator". It passes the chosen pot index and the show-game signal to its
 * CornucopiaWindow, which registers it on start and removes it on destroy.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 聚宝盆副本窗口的 mediator
/// </summary>
public class CornucopiaMediator : Mediator
{
	public new const string NAME = "CornucopiaMediator";

	public CornucopiaMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public CornucopiaWindow getView()
	{
		return ViewComponent as CornucopiaWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { "corSelectPeng", "showCorGamePanel" };
	}

	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
			case "corSelectPeng":
				// Convert.ToInt32 accepts any convertible body, such as a string "2" or a long,
				// unlike a plain cast.
				getView().choose(Convert.ToInt32(notification.Body));
				break;
			case "showCorGamePanel":
				getView().showGame();
				break;
		}
	}
}
