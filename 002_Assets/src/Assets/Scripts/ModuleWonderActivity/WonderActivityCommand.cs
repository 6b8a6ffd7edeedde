/*
 * Routes two request notifications to WonderActivityProxy. The proxy is looked up on the first
 * Execute and kept for later calls.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class WonderActivityCommand : SimpleCommand
	{
		private WonderActivityProxy proxy;
		
		public override void Execute(INotification notification)
		{
			if(proxy == null)	
				proxy = Facade.RetrieveProxy(WonderActivityProxy.NAME) as WonderActivityProxy;
			
			string name = notification.Name;
			object param = notification.Body;
			
			switch(name)
			{
				case "S_GetWonderActivityInfo":
					// The body must be a boxed int, as the window and the theme cell send it. Any
					// other type throws InvalidCastException.
					proxy.sGetWonderActivityInfo(((int)param));
					break;
				case "S_GetWonderAcitvityAward":
					proxy.sGetWonderActivityAward(param);
					break;
			}
		}
	}
