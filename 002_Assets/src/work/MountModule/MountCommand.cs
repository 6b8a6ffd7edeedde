/*
 * Routes mount request notifications to MountProxy, which is fetched on the first call and then
 * kept. The body is cast to int for choose and evolution, and to Proto11400152 for S_PANEL_MONEY.
 * Other names do nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class MountCommand:SimpleCommand
{
	private MountProxy proxy;
	
	public override void Execute(INotification notification)
	{
		object data = notification.Body;
		string name = notification.Name;
		if (proxy == null)
		{
			proxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
		}
		switch (name)
		{
		case "sGetMountInfo" :
		{
			proxy.sMountInfo();
			break;
		}
			case "sSitonMount" :
		{
			proxy.sSitonMount();
			break;
		}
		case "sGetOffMount":
		{
			proxy.sGetoffMount();break;
		}
		case "sChooseMount" :
		{
			proxy.sChooseMount((int)data);break;
		}
			case "sMountEvolution" :
		{
			proxy.sMountEvolution((int)data);
			break;
		}
			
		case "S_PANEL_MONEY" :
		{proxy.sPanelMoney((Proto.Proto11400152)data);
			break;}
		}
	}
}
