/*
 * Connects a ShuShanWindow to PureMVC: its only interest is rGetShushanBossInfo, which
 * ShuShanProxy sends after storing new boss data, and it answers by calling the window's
 * UpdateBossInfo.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ShuShanMediator : Mediator {
	public new const string NAME = "ShuShanMediator";

	public ShuShanMediator (Object viewComponent) : base (NAME, viewComponent)
	{
	}

	public ShuShanWindow getView()
	{
		return ViewComponent as ShuShanWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>{"rGetShushanBossInfo"};
		return list;
	}

	public override void HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;

		switch(name)
		{
			case "rGetShushanBossInfo":
				getView().UpdateBossInfo();
			break;
		}
	}
}
