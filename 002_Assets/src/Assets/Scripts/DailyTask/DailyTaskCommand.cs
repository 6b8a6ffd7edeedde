/*
 * Turns the daily task notifications into calls on DailyTaskProxy, which is looked up on first use
 * and cached for later notifications.
 */
using System;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using msg;

public class DailyTaskCommand : SimpleCommand
{
	DailyTaskProxy proxy;
	
	public override void Execute (PureMVC.Interfaces.INotification notification)
	{
		if (proxy == null)
		{
			proxy = base.Facade.RetrieveProxy(DailyTaskProxy.NAME) as DailyTaskProxy;
		}
		
		string name=notification.Name;
		System.Object body=notification.Body;
		
		switch (name)
		{
			case "SGetDailyTaskInfo":
				proxy.sGetDailyTaskInfo();
				break;
			case "SGetDailyTaskReward":
				// The reward notification's body must be a boxed int, because the cast fails on
				// any other type.
				proxy.sGetDailyTaskReward((int)body);
				break;
		}
	}
	
}
