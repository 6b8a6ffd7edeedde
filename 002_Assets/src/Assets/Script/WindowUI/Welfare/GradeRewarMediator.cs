/*
 * Connects GradeRewarWindow to PureMVC notifications. When "RgetGiftPackInfo" arrives it calls the
 * view's Initdata to rebuild the list. "rGetEquipMaxInfototip" is subscribed but ignored.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using System.Collections;

internal class GradeRewarMediator:Mediator
{	
	public new const string NAME = "GradeRewarMediator";
	
	
	
	
	
	public  GradeRewarMediator(object ViewComponent) : base(NAME,ViewComponent)
	{
		
	}
	
	
	public  new GradeRewarWindow getView()
	{
		return ViewComponent as GradeRewarWindow;
	}
	
	
	
	
	override public IList<string> ListNotificationInterests ()
	{
		IList<string> list = new List<string>();
		list.Add("RgetGiftPackInfo");	
		list.Add("rGetEquipMaxInfototip");	
		return list;
	}
	
	override public void HandleNotification (INotification notification)
	{
		var name = notification.Name;
		
		var body = notification.Body;
		
		switch(name)
		{	
		case "RgetGiftPackInfo":
			// Initdata returns at once if the gift pack info is still null.
			getView ().Initdata();
			break;
			
		case "rGetEquipMaxInfototip":
			break;
			
		}
	}
}
