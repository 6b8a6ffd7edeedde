/*
 * Connects FactionBattleAllocatePanel to PureMVC notifications. Its only registered interest is
 * "rUpdateFactionBattleAllocate", which it handles by calling the panel's rUpdateAllocate; the
 * notification body is not used.
 */
using System;
using PureMVC.Interfaces;
using System.Collections.Generic;
using PureMVC.Patterns;

public class FactionBattleAllocateMediator:Mediator
{
	/// <summary>
	/// The panel removes this mediator with the same literal string.
	/// </summary>
	public const String NAME = "FactionBattleAllocateMediator";
	public FactionBattleAllocateMediator (object viewComponent):base(NAME,viewComponent)
	{
	}

	public FactionBattleAllocatePanel getView()
	{
		// Returns null if the view component is not a FactionBattleAllocatePanel.
		return ViewComponent as FactionBattleAllocatePanel;
	}

	public override IList<string> ListNotificationInterests ()
	{
		return new List<string>{
			"rUpdateFactionBattleAllocate"
		};
	}
	
	public override void  HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name) {
			case "rUpdateFactionBattleAllocate":
				getView().rUpdateAllocate();
				break;
			default:
				break;
		}
	}
}
