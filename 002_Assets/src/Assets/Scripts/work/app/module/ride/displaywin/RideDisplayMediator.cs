/*
 * Ties RideDisplayWindow to two notifications: "refreshRide" reloads the window's data and
 * "rRideChangeShow" updates which ride is on show.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;

public class RideDisplayMediator : PureMVC.Patterns.Mediator
{
	public const string NAME = "RideDisplayMediator";
	
	public RideDisplayMediator(object viewComponent) : base(NAME, viewComponent)
	{
		
	}
	
	public RideDisplayWindow getView()
	{
		// Returns null if the view component is not a RideDisplayWindow, and HandleNotification
		// would then throw on either notification.
		return ViewComponent as RideDisplayWindow;
	}
	
	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>();
		
		list.Add("refreshRide");
        list.Add("rRideChangeShow");
		return list;
	}
	
	public override void HandleNotification(INotification notification)
	{
		string type = notification.Name;
		object data = notification.Body;
		switch (type)
		{
			case "refreshRide":
				getView().UpdateData();
				break;
            case "rRideChangeShow":
                getView().UpdateShow();
                break;
		}
			
		
	}
	
}
