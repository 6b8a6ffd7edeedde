/*
 * PureMVC command that routes area notifications by name to the matching AreaProxy send method;
 * unmatched names do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
	public class AreaCommand : SimpleCommand
	{
		public override void Execute (INotification notification)
		{
			object data = notification.Body;
			string name = notification.Name;
			AreaProxy apro = Facade.RetrieveProxy(AreaProxy.NAME) as AreaProxy;
			switch(name){
				case "sGetAreaInfo":					apro.sGetInfo();					break;
				case "sGetAreaTimeMoney":				apro.sGetMoneyByTime();				break;
				case "sGetAreaTime":					apro.sGetTime();					break;
				// The notification body must be a boxed int here, or the cast throws.
				case "sFightArea":						apro.sFight((int)data);				break;
				case "sAreaReward":						apro.sReward();						break;
				case "sCloseArea":						apro.sCloseArea();					break;
				case "sGetAreaCoolTime":				apro.sAreaCoolTime();				break;
			}
		}
	}
}
