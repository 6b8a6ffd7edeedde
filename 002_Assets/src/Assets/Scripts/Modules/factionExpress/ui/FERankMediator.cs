/*
 * PureMVC mediator for FERankWindow that registers no notification interests, so
 * HandleNotification's empty switch receives nothing; GetView returns null when the view component
 * is not an FERankWindow.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;

public class FERankMediator : Mediator
{
	public new const string NAME = "FERankMediator";

	public FERankMediator(object viewComponent):base(NAME, viewComponent)
	{

	}
	
	
	public FERankWindow GetView()
	{
		return ViewComponent as FERankWindow;
	}

	public override IList<string> ListNotificationInterests ()
	{
		IList<string> ret = new List<string>();
		
		return ret;
	}
	
	public override void HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object data = notification.Body;
		
		switch(name)
		{

		}
	}
}
