/*
 * Routes three view notifications to the open WriteMailPane. The pane registers this mediator in
 * its OnStart and removes it by name in destroy, so messages reach it only while the compose
 * window exists.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using AssemblyCSharp;

public class WriteMailMediator : Mediator {
	
	public const string NAME = "WriteMailMediator";
	
	public WriteMailMediator (object viewComponent) : base (NAME, viewComponent)
	{
	}
	
	public WriteMailPane getView ()
	{
		return (ViewComponent as WriteMailPane);
	}
	
	public override IList<string> ListNotificationInterests ()
	{
		return new List<string>(){		
			"sClickFriendItem",	
			"rSendMail",			 
			"sPutItemInMail",
		};
	}
	
	public override void HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		
		switch (name)
		{
			case "sPutItemInMail":
				getView().setItemMailNumber(body);
				break;
			case "sClickFriendItem":
               	// Acts only when the friend popup was opened with "writeMail", which
               	// WriteMailPane.onSelectName passes. It then closes the popup and puts the chosen
               	// friend's name in the recipient field.
               	if (FriendPopup.WhichOneOpenMe == "writeMail")
               	{
                   FriendPopup.friendPopUp.destroy();
                   getView().setSendMail( (body as FriendVO).name);
               	}
				break;
			case "rSendMail":
                // The body is unboxed as an int; retunWriteMail treats 1 as success.
                getView().retunWriteMail((int)body);
				break;					
				
			default:
               	break;		
		}
	}

	
}
