/*
 * Connects TalismanSoulWindow to the "r" replies and the "ClickTalisman" event. Each notification
 * is passed to one view method with its body cast to what that method takes. A talisman click
 * fills the view with the clicked TalismanVo. A soul result refreshes it, and the info reply fills
 * its list.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;

public class TalismanSoulMediator : PureMVC.Patterns.Mediator
{
	public new const string NAME = "TalismanSoulMediator";

	public TalismanSoulWindow view => base.ViewComponent as TalismanSoulWindow;

	public TalismanSoulMediator(object viewComponent)
        : base(NAME, viewComponent)
        {
        }

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>
		{
            "ClickTalisman",
			"rGetTalismanSoulInfo",
			"rActivityTalismanSoul",
			"rSoulTalisman",
			"rChangeTalisman"
		};
	}

	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		string text = name;
		if (text != null)
		{
			if (!(text == "ClickTalisman"))
			{
				if (!(text == "rActivityTalismanSoul"))
				{
					if (!(text == "rGetTalismanSoulInfo"))
					{
						if (!(text == "rSoulTalisman"))
						{
							if (text == "rChangeTalisman")
							{
								// The body must be a bool, and the cast fails on any other type.
								view.ChangeBtnState((bool)body);
							}
						}
						else
						{
							view.UpdateData(body);
						}
					}
					else
					{
						view.SetListData(body as List<object>);
					}
				}
				else
				{
					view.ActivityTalisman(body as TalismanVo);
				}
			}
			else
			{
				view.SetData(body as TalismanVo);
			}
		}
	}
}
