/*
 * Registers for the single rFayinTowerInfo notification and passes its body, cast to
 * msg.FayinTowerCopyInfo, to the wrapped FayinTowerWindow's rUpdateTower.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class FayinTowerMediator : Mediator
{
	public const string NAME = "FayinTowerMediator";

	public FayinTowerMediator(System.Object viewComponent) : base(NAME, viewComponent)
	{
	}

	public FayinTowerWindow getView()
	{
		return ViewComponent as FayinTowerWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){"rFayinTowerInfo"};
	}

	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		System.Object body = notification.Body;

		switch (name)
		{
            case "rFayinTowerInfo":
                // Both as casts give null on a type mismatch; a null view throws here, while a
                // null body is passed on.
                getView().rUpdateTower(body as msg.FayinTowerCopyInfo);
                break;
		}
	}
}
