/*
 * Relays two notifications to a ToOrangeWindow view. Equipment info is passed through unchanged,
 * and the r_ToOrange body is unboxed to a long before it reaches rToOrange.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ToOrangeMediator : Mediator
{
	public new const string NAME = "ToOrangeMediator";
	public ToOrangeMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	/// <summary>
	/// Returns null when the view component is not a ToOrangeWindow.
	/// </summary>
	public ToOrangeWindow view
	{
		get
		{
			return (ViewComponent as ToOrangeWindow);
		}
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> {
		"TransEquipInfo",
		"r_ToOrange"
		};
	}

	public override void HandleNotification(INotification notification)
	{
		string type = notification.Name;
		object body = notification.Body;
		switch (type)
		{
		case "TransEquipInfo":
			view.setEquipData(body);
			break;
		case "r_ToOrange":
			view.rToOrange((long)body);
			return;
		}
	}
}
