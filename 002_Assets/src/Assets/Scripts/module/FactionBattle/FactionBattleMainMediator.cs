using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FactionBattleMainMediator : Mediator
{
	/// <summary>
	/// `new` hides the base NAME. FactionBattleMainWindow removes the mediator by this same
	/// literal, so the two strings must stay equal.
	/// </summary>
	public new const string NAME = "FactionBattleMainMediator";

	public FactionBattleMainMediator(System.Object viewComponent) : base(NAME, viewComponent)
	{
	}

    public FactionBattleMainWindow getView()
	{
		return ViewComponent as FactionBattleMainWindow;
	}
	
	// List all notifications this Mediator is interested in.
	// Automatically called by the framework when the mediator
	// is registered with the view.
	public override IList<string> ListNotificationInterests()
	{
        // A fresh list is built on every call. The three names match the cases in
        // HandleNotification.
        IList<string> list = new List<string>();
        list.Add("rFactionBattleMainInfo");
        list.Add("rUpdateFactionBattleAllocate");
        list.Add("rFactionBattleMainRoleShow");
        
        return list;
	}
	
	// Handle all notifications this Mediator is interested in.
	// Called by the framework when a notification is sent that
	// this mediator expressed an interest in when registered
	// (see ListNotificationInterests).
	public override void HandleNotification(INotification notification)
	{
        // get the Notification name and body
        String notificationName = notification.Name;
        System.Object data = notification.Body;

        switch (notificationName)
        {
            case "rFactionBattleMainInfo":
                getView().rUpdateInfo();
                break;
            case "rUpdateFactionBattleAllocate":
                getView().rUpdateRedPoint();
                break;
            case "rFactionBattleMainRoleShow":
                // The body must be a bool, because the unboxing cast throws on anything else,
                // including null.
                getView().rUpdateRoleShow((bool)data);
                break;
        }
	}
}
