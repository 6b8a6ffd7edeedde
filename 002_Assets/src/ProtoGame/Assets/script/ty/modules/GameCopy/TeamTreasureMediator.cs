/*
 * Relays two PureMVC notifications to the TeamTreasureWindow it wraps: "rCopyInfo" with its body
 * cast to msg.CopyInfo, and "rCopyTimes" with the raw body. The window registers this mediator on
 * start and removes it by NAME on destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using AssemblyCSharp;
using PureMVC.Interfaces;
using msg;
using PureMVC.Patterns;

public class TeamTreasureMediator : Mediator 
{


	public const string NAME = "TeamTreasureMediator";
	public TeamTreasureMediator(object viewComponent)
		: base(NAME, viewComponent) {
	}
	public TeamTreasureWindow getView(){
		return ViewComponent as TeamTreasureWindow;
	}
	
	public override IList<string> ListNotificationInterests(){
		return new List<string>{
			"rCopyInfo",
			"rCopyTimes",
		};
	}
	
	public override void HandleNotification(INotification notification){
		string name = notification.Name;
		var data = notification.Body;
		switch (name){
		case "rCopyInfo":
			getView().rCopyInfo(data as msg.CopyInfo);
			break;
		case "rCopyTimes":
			getView().rCopyTimes(data);
			break;
		}
	} 
}
