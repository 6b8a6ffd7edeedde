/*
 * Same pattern as GameCopyOverMediator, but typed for GameCopyOverPopup1. Its NAME holds the same
 * "GameCopyOverMediator" string, and its one interest, "temporaryLeaveGamecopy", falls into an
 * empty case.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class GameCopyOverMediator1 : Mediator {
    new public const string NAME = "GameCopyOverMediator";
    public GameCopyOverMediator1(string mediatorName = null,UnityEngine.Component viewComponent = null):base(mediatorName, viewComponent){
    }

	public GameCopyOverPopup1 getView(){
		return ViewComponent as GameCopyOverPopup1;
	}

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>{"temporaryLeaveGamecopy"};
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object data = notification.Body;
		switch (name) {
		case "temporaryLeaveGamecopy":
			break;
		default:
			break;
		}
    }
}
