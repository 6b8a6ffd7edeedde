/*
 * Connects the opinionPanel view to two notifications: "reqFeedBackPanelInfo" refreshes the list
 * through UpdateData, and "rFeedDetailInfo", sent when a cell is clicked, redraws the selected
 * entry through initShowdata.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class opinionMediator : Mediator
{
	public new const string NAME = "opinionMediator";
	public opinionMediator(object viewComponent) : base(NAME, viewComponent){ }
	public opinionPanel getpanel()
	{
		// The as cast yields null when the view component is not an opinionPanel, and both
		// handlers call through the result.
		return (this.ViewComponent as opinionPanel);
	}
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>
		{
            "reqFeedBackPanelInfo", "rFeedDetailInfo"
		};
	}

	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name)
		{
            case "reqFeedBackPanelInfo":
                getpanel().UpdateData();

                break;
            case "rFeedDetailInfo":
                getpanel().initShowdata();
                break;
        }
    }
}
