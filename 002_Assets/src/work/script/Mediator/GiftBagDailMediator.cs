/*
 * A PureMVC mediator that passes the rGetDailInfo and rUseDail notifications, with their bodies
 * unchanged, to the matching GiftBagDialWindow methods. The window registers it in OnStart and
 * removes it in destroy. getView returns null if the view component is not a GiftBagDialWindow.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class GiftBagDailMediator : Mediator {
	public new const string NAME = "GiftBagDailMediator"; 
	
	public GiftBagDailMediator(object viewComponet):base(NAME, viewComponet)
	{}

	public GiftBagDialWindow getView()
	{
		return ViewComponent as GiftBagDialWindow;
	}
	
	public override IList<string> ListNotificationInterests()
	{
		List<string> lstInterests = new List<string>();
		lstInterests.Add( "rGetDailInfo" );
		lstInterests.Add( "rUseDail" );
		return lstInterests;
	}

	public override void HandleNotification( INotification notification )
	{
		string name = notification.Name;
		object body = notification.Body;
		
		switch (name) {
		case "rGetDailInfo":
			getView().rGetDailInfo( body );
			break;
		case "rUseDail":
			getView().rUseDail( body );
			break;
		}
	}
}
