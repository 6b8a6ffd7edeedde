/*
 * Routes three delivery notifications to the matching DeliveryProxy requests; the proxy is fetched
 * when the command is built, so it must already be registered by then.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Core;
using AssemblyCSharp;

public class DeliveryCommand : SimpleCommand
{
	private DeliveryProxy proxy;

	public DeliveryCommand()
	{
		proxy = Facade.RetrieveProxy(DeliveryProxy.NAME) as DeliveryProxy;
	}

	public override void Execute(INotification notification)
	{
		object data = notification.Body;
		string name = notification.Name;
		
		switch (name) {
		case "sEnterSelfDelivery":
			proxy.sEnterSelfDelivery();
			break;
		case "s_StartDelivery":
			// The body must be a boxed int car type.
			proxy.sStartDelivery((int)data);
			break;
		case "s_OpenCarChooseWin":
			proxy.sOpenCarChoose();
			break;
		}
	}
}
