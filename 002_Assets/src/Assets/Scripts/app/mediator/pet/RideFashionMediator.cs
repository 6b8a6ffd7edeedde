/*
 * Relays three view notifications to a RideFashionWindow. A ride refresh redraws its data, a show
 * change rebuilds its list, and a pack update forwards the body as an UpdateVO. getView casts with
 * "as", so a view component of any other type yields null and the handlers would throw.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;
using msg;
using System.Collections;

public class RideFashionMediator : Mediator
{
	public new const string NAME = "RideFashionMediator";
	public RideFashionMediator(object viewComponent) : base(NAME, viewComponent){}
	
	public RideFashionWindow getView()
	{
		return (ViewComponent as RideFashionWindow);
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>
			{
                "refreshRide",
                "rRideChangeShow",
                "RefreshPackItem",
			};
	}

    public override void HandleNotification(INotification notification)
	{
        string name = notification.Name;
        object body = notification.Body;

        switch (name) {
            case "refreshRide":
            {
		        getView().UpdateData();
                break;
            }
            case "rRideChangeShow":
            {   
                getView().UpdateShow();
                break;
            }
            case "RefreshPackItem":
            {
                // A body that is not an UpdateVO reaches ChangeItems as null.
                getView().ChangeItems(body as UpdateVO);
                break;
            }
        }
    }
}
