/*
 * A mediator for item detail windows that listens only for "menuOpen" and then closes any open
 * tips through the static Base_ItemDetailWindow.CloseTips.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Item detail mediator.
/// </summary>
public class ItemDetailMediator : PureMVC.Patterns.Mediator
{
	new public const string NAME = "ItemDetailMediator";

	public ItemDetailMediator (System.Object viewComponent) : base(NAME, viewComponent)
	{
	}

	/// <summary>
	/// Returns null if the view component is not a Base_ItemDetailWindow.
	/// </summary>
	public new Base_ItemDetailWindow view {
		get { return ViewComponent as Base_ItemDetailWindow; }
	}

	override public IList<string> ListNotificationInterests ()
	{
		return new List<string> {
						"menuOpen",
				};
	}
	
	override public void HandleNotification (PureMVC.Interfaces.INotification notification)
	{
		string notifyName = notification.Name;
		object obj = notification.Body;
		switch (notifyName) {
		case "menuOpen":
						Base_ItemDetailWindow.CloseTips ();
				break;
		}
	}
}
