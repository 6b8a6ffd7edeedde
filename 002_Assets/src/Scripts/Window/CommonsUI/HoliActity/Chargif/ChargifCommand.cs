/*
 * Handles the "chargif_award" notification, which ChargifPanel sends from its claim button, by
 * calling getRechargeSelect on the registered ActivityProxy. Any other notification name does
 * nothing.
 */
using System;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ChargifCommand:SimpleCommand
{
	public override void Execute (INotification notification)
	{
		object data = notification.Body;
		string Type = notification.Name;
		ActivityProxy proxy = Facade.RetrieveProxy (ActivityProxy.NAME) as ActivityProxy;
		switch(Type)
		{
		case "chargif_award":
			proxy.getRechargeSelect();
			break;
		}
	}
}
