/*
 * Refreshes InlayWindow from notifications. "ShowChoiceMes" rebuilds the view at once only while
 * oneEnter is set; otherwise it only sets updateJewel. The next "RefrshPackItemOver" then rebuilds
 * once, after pack data has updated. "SautoInlay" only sets the flag, and two other names forward
 * straight to the view.
 */
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using System.Collections.Generic;

public class InlayMediator : Mediator
{
    public new const string NAME = "InlayMediator";
	/// <summary>
	/// Static flag shared with InlayCell, which sets it when a new equipment is picked so the next
	/// "ShowChoiceMes" rebuilds immediately.
	/// </summary>
	public static bool oneEnter = true;
	public InlayMediator(object viewComponent) : base(typeof(InlayMediator).ToString(), viewComponent)
    {
		
    }

    public new InlayWindow view
    {
        get { return ViewComponent as InlayWindow; }
    }

	/// <summary>
	/// Starts true, so the first pack refresh after creation rebuilds the view.
	/// </summary>
	private bool updateJewel = true;

    public override IList<string> ListNotificationInterests()
    {
		return new List<string>() { 
			"ShowChoiceMes",
			"playeffe",
			"checkinlayred",
			"SautoInlay",
			"RefrshPackItemOver",
		};
    }

    public override void HandleNotification(INotification notification)
    {
		string name = notification.Name;
		object body = notification.Body;

		switch (name)
		{
			case "ShowChoiceMes":
					updateJewel = true;
					if (oneEnter)
					{
						oneEnter = false;
						view.InitData();
					}
				break;
			case "playeffe":
					view.PlayEffe();
				break;
			case "checkinlayred":
					view.CheckRed();
				break;
			case "SautoInlay":
					updateJewel = true;
				break;
			case "RefrshPackItemOver":
				if (updateJewel)
				{
					updateJewel = false;
					view.InitData();
				}
				break;

		}
    }
}
