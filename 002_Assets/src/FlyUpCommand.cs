/*
 * Maps the "sFlyUpInfo" and "sFlyUp" notifications to FlyUpProxy requests. The proxy is fetched at
 * construction, so it must already be registered.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FlyUpCommand : PureMVC.Patterns.SimpleCommand
{
	
	private FlyUpProxy proxy;
	
	public FlyUpCommand() : base()
	{
		
		this.proxy = Facade.RetrieveProxy(FlyUpProxy.NAME) as FlyUpProxy;
	}
	
	public override void Execute(PureMVC.Interfaces.INotification notification)
	{
		object body = notification.Body;
		switch( notification.Name )
		{
		case "sFlyUpInfo":
			proxy.getFlyUpInfo();
			break;
		case "sFlyUp":
			proxy.flyUp();
			break;
		}
	}
}
