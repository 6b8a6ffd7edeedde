/*
 * PureMVC mediator for ZeroGiftWindow: on rGetZeroInfo, the only notification it listens for, it
 * calls the window's updateStatus.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;


public class ZeroGiftMediator : Mediator
{
	public const string NAME = "ZeroGiftMediator";

	public ZeroGiftMediator (object viewComponent)
		:base(NAME,viewComponent)
	{
	}

	public ZeroGiftWindow getView()
	{
		// Null if the view component is not a ZeroGiftWindow; HandleNotification would then throw.
		return (ViewComponent as ZeroGiftWindow);
	}

	public override IList<string> ListNotificationInterests ()
	{
		return new List<string> {
			"rGetZeroInfo"
		};
	}

	public override void HandleNotification (PureMVC.Interfaces.INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;

		switch (name) {
		case "rGetZeroInfo":
			getView().updateStatus();
			break;
		}
	}
}
