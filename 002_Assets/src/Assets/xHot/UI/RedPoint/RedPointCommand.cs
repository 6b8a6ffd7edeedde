/*
 * Handles the "sgetredpointdata" notification by asking the proxy, fetched once at construction,
 * to request red point data. Other names are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class RedPointCommand : SimpleCommand{
	RedPointDataPorxy proxy;
	public RedPointCommand(){
		proxy = Facade.RetrieveProxy(RedPointDataPorxy.NAME) as RedPointDataPorxy;
	}
	public override void Execute(INotification notification)
	{
		object data = notification.Body;
		string type = notification.Name;
		switch(type){
		case "sgetredpointdata":
			proxy.SgetRadPoint();
			break;

	    default :
			break;
			}
	}
}
