/*
 * Passes two facade notifications on to an ArenaInfoPanel. Each body is turned into a bool:
 * TaskAndTeamVisible slides the panel's parts in or out, and EnterToprightState does the same for
 * its top-right buttons.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;

/// <summary>
/// 竞技场信息mediator
/// </summary>
public class ArenaInfoMediator : Mediator {
	public new const string NAME = "ArenaInfoMediator";

	public ArenaInfoMediator(object viewComponent)
		: base(NAME, viewComponent){}

	public ArenaInfoPanel getView()
	{
		return (ViewComponent as ArenaInfoPanel);
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){"TaskAndTeamVisible", "EnterToprightState"};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name){
		case "TaskAndTeamVisible":
			// bool.Parse accepts only "True" or "False" text (case-insensitive), so the body must
			// be a bool or such a string; a null body throws.
			getView().showEverything(bool.Parse(body.ToString()));
			break;
		case "EnterToprightState":
			getView().rIconsShow(bool.Parse(body.ToString()));
			break;
		}
	}
}
