/*
 * Routes store notifications to FactionSiegeStoreProxy: an info request needs an int body and a
 * buy request a Hashtable, while any other name falls through to base.Execute.
 */
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class FactionSiegeStoreCommand : SimpleCommand 
	{
		public override void Execute (PureMVC.Interfaces.INotification notification) 
		{
			string name = notification.Name;
			object body = notification.Body;
			
			FactionSiegeStoreProxy proxy = Facade.RetrieveProxy(FactionSiegeStoreProxy.NAME) as FactionSiegeStoreProxy;
			switch (name) {
			case "sGetFactionSiegeStoreInfo":
				proxy.sGetFactionSiegeStoreInfo((int)body);
				return;
			case "sFactionSiegeBuy":
				proxy.sFactionSiegeBuy(body as System.Collections.Hashtable);
				return;
			}
			base.Execute (notification);
		}
	}
}
