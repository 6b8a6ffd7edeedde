/*
 * Routes faction-war notifications to the FactionWarProxy: the notification name selects the proxy
 * request, and only sGetFactionWarRank reads the body.
 */
using System;

namespace AssemblyCSharp
{
	using PureMVC.Interfaces;
	using PureMVC.Patterns;
	
	public class FactionWarCommand : SimpleCommand
	{
		public override void Execute(INotification notification)
		{
			object param = notification.Body;
			
			String name = notification.Name;
			
			FactionWarProxy proxy = Facade.RetrieveProxy (FactionWarProxy.NAME) as FactionWarProxy;

			// Names not listed here fall through and do nothing.
			switch(name){
			case "sJoinFactionWar" :
				proxy.sJoinFactionWar();
				break;
			case "sGetFactionWarRank" : 
				// The body is unboxed to int, so this notification must carry an int.
				proxy.sGetFactionWarRank((int)param);
				break;
			case "sExitFactionWar" : 
				proxy.sExitFactionWar();
				break;
			case "sGetInstanceRankingData" : 
				proxy.sGetInstanceRankingData();
				break;
			case "sRequestInfoFirstTime" : 
				proxy.sRequestInfoFirstTime();
				break;
			}

		}

	}
}
