/*
 * Connects VendettaRecordWindow to the facade: it listens only for rGetVendettaRecordInfo and
 * passes that notification's Hashtable body to the window's SetRecord.
 */
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 仇杀记录窗口的 mediator
/// </summary>
public class VendettaRecordMediator : Mediator
{
	public new const string NAME = "VendettaRecordMediator";

	public VendettaRecordMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	public VendettaRecordWindow getView()
	{
		// Null when the view component is not a VendettaRecordWindow.
		return ViewComponent as VendettaRecordWindow;
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { "rGetVendettaRecordInfo" };
	}

	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
			case "rGetVendettaRecordInfo":
				getView().SetRecord(notification.Body as Hashtable);
				break;
		}
	}
}
