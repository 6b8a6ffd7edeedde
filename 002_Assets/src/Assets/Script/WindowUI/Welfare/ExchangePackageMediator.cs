/*
 * PureMVC mediator for ExchangePackageWindow. It subscribes to "rGetEquipMaxInfototip" but takes
 * no action when it arrives. getView casts the view component with as, giving null for any other
 * type.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using System.Collections;

public class ExchangePackageMediator:Mediator	
{	
	public new const string NAME = "DaySignMediator";	
	

	

	
	public  ExchangePackageMediator(object ViewComponent) : base(NAME,ViewComponent)
	{
		
	}
	
	
	public new ExchangePackageWindow getView()
	{
		return ViewComponent as ExchangePackageWindow;
	}
	
	

	
	override public IList<string> ListNotificationInterests ()
	{
		IList<string> list = new List<string>();
		list.Add("rGetEquipMaxInfototip");		
		return list;
	}

	override public void HandleNotification (INotification notification)
	{
		var name = notification.Name;
		
		var body = notification.Body;
		
		switch(name)
		{	
			case "rGetEquipMaxInfototip":
				break;
				
		}
	}
	
	
}
