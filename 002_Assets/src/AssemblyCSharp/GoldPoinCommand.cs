/*
 * Routes gold-point requests by notification name to the matching GoldPoinProxy method, passing
 * the body where one is needed; names not listed are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	public class GoldPoinCommand : SimpleCommand
	{
		private GoldPoinProxy proxy;
	
		public GoldPoinCommand()
		{
			// Runs at construction, so GoldPoinProxy must already be registered or proxy stays
			// null.
			this.proxy = Facade.RetrieveProxy(GoldPoinProxy.NAME) as GoldPoinProxy;
		}
		
		public override void Execute(INotification notification)
		{
			object body = notification.Body;
			string name = notification.Name;
	
			switch(name)
			{
			case "sGetGoldWinning":
				proxy.sGetGoldWinning(body as OccuGradePart);
				break;
			case "sGetGoldHistory":
				proxy.sGetGoldHistory();
				break;
			case "sGetEquip":
				proxy.sGetEquip(body);
				break;
			case "sRunningEnd":
				proxy.sRunningEnd();
				break;
			}
		}
	}
}
