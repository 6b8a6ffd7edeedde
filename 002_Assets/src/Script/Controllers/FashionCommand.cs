/*
 * Routes fashion-related PureMVC notifications to FashionProxy. The constructor looks the proxy up
 * once by name. Execute then picks a proxy request from the notification name and passes the
 * notification body along; names it does not know do nothing.
 */
using Proto;

namespace AssemblyCSharp
{
	public class FashionCommand: PureMVC.Patterns.SimpleCommand
	{
		FashionProxy proxy;

		public FashionCommand():base()
		{
			this.proxy = base.Facade.RetrieveProxy(FashionProxy.NAME) as FashionProxy;
		}
		
		public override void Execute(PureMVC.Interfaces.INotification notification)
		{
			object data = notification.Body;
			string nm = notification.Name;
			
			switch (nm)
			{
				
			case "rFashionInfo":
			    proxy.sGetFashionData();
				break;

			case "sReloveFashion":
				proxy.sGetFashionResolve(data);
				break;
				
			case "sChargeFashion":
				 proxy.sChangeFashion((ChangeData)data);

				break;


			case "rFashionHide":
				proxy.sHideFashion(data);
				break;

			default:
				break;
			}
		}
	}
}
