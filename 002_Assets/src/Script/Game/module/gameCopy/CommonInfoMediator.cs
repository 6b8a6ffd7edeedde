/*
 * Routes three facade notifications to a CommonInfoPanel. The two visibility notifications carry a
 * bool body that slides the panel's parts or its top-right buttons in or out. The exit-countdown
 * notification ignores its body and asks the panel to start its arrow check.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;

/// <summary>
/// 剧情地图副本信息mediator
/// </summary>
public class CommonInfoMediator : Mediator {
	public new const string NAME = "CommonInfoMediator";

	public CommonInfoMediator(object viewComponent)
		: base(NAME, viewComponent){}

	public CommonInfoPanel getView()
	{
		return (ViewComponent as CommonInfoPanel);
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){"TaskAndTeamVisible", "EnterToprightState", "sOnFuBenExitCountDown"};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name){
		case "TaskAndTeamVisible":
			getView().showEverything(bool.Parse(body.ToString()));
			break;
		case "EnterToprightState":
			getView().rIconsShow(bool.Parse(body.ToString()));
			break;
		case "sOnFuBenExitCountDown":
			getView().rUpdateArrowEff();
			break;
		}
	}
}
