/*
 * Connects CurAllMarryVideoWindow to the facade: on "updateCurMarryVideo" the window rebuilds its
 * rows from MarryManager. The window registers this mediator in its OnStart and removes it by name
 * in destroy.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 婚礼列表窗口的 mediator
/// </summary>
public class CurAllMarryVideoMediator : Mediator
{
	public new const string NAME = "CurAllMarryVideoMediator";

	public CurAllMarryVideoMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public CurAllMarryVideoWindow getView()
	{
		return ViewComponent as CurAllMarryVideoWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { "updateCurMarryVideo" };
	}

	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
			case "updateCurMarryVideo":
				getView().initdata();
				break;
		}
	}
}
