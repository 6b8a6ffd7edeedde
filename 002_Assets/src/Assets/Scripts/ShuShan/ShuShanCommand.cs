/*
 * Routes ShuShan request notifications to the matching ShuShanProxy send method; sEnterShushan
 * needs an int floor as the body, and other names are ignored.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class ShuShanCommand : SimpleCommand
	{
		override public void Execute(INotification notification)
		{
			Object body = notification.Body;
			String notiName = notification.Name;
			
			ShuShanProxy proxy = Facade.RetrieveProxy(ShuShanProxy.NAME) as ShuShanProxy;
			switch(notiName)
			{
				case "sEnterShushan":
					proxy.sEnterShushan((int)body);
				break;

				case "sGetShushanBossInfo":
					proxy.sGetBossInfo();
				break;

				case "sGetVendettaRecordInfo":
					proxy.sGetVendettaRecordInfo();
				break;

			}
		}
	}
}
