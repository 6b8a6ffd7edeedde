using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
/// <summary>
/// PureMVC mediator that passes three notification names on to methods of the goldLottoWindow it
/// wraps. It does not use the notification body.
/// </summary>
public class goldLottoMediator : Mediator
{
	public new const string NAME = "goldLottoMediator";
	public goldLottoMediator (object viewComponent):base(NAME,viewComponent)
	{

	}
	public goldLottoWindow view
	{
		// Returns null when the view component is not a goldLottoWindow.
		get{return ViewComponent as goldLottoWindow;}
	}

	public override IList<string> ListNotificationInterests ()
	{
		return new List<string> {
			"r_jianbaoValue",
			"seteffvisible",
			"gerttopPrize"
		};
	}
	public override void HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch(name)
		{
		case "r_jianbaoValue":
			view.ToUpdatadata ();
			break;
		case "seteffvisible":
			view.seteffvisible();
			break;
		case "gerttopPrize":
			view.is_getTop ();
			break;
		}
	}
}
