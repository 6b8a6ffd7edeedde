/*
 * Forwards three facade notifications to a CopyFactionInfoPanel. The two visibility notifications
 * parse their body as a bool for showEverything or rIconsShow, and rCopyFactionInfo refreshes the
 * star and countdown board.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 阵营战副本信息mediator
/// </summary>
public class CopyFactionInfoMediator : Mediator {
	public new const string NAME = "CopyFactionInfoMediator";

	public CopyFactionInfoMediator(object viewComponent)
		: base(NAME, viewComponent){}

	public CopyFactionInfoPanel getView()
	{
		return (ViewComponent as CopyFactionInfoPanel);
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){"TaskAndTeamVisible","EnterToprightState","rCopyFactionInfo"}; 
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name){
		case "rCopyFactionInfo":
			// The body is ignored here; the panel rereads factionCopyInfo from FuBenManager
			// itself.
			getView().rUpdateStarInfo();
			break;
		case "TaskAndTeamVisible":
			getView().showEverything(bool.Parse(body.ToString()));
			break;
		case "EnterToprightState":
			getView().rIconsShow(bool.Parse(body.ToString()));
			break;
		}
	}
}
