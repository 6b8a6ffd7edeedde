/*
 * Forwards the body of an s_ToOrange notification to ToOrangeProxy.sToOrange. The proxy is looked
 * up once when the command is built, and any other notification name is ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class ToOrangeCommand : SimpleCommand
{
	private ToOrangeProxy proxy;
	public ToOrangeCommand()
	{
		proxy = Facade.RetrieveProxy(ToOrangeProxy.NAME) as ToOrangeProxy;
	}

	public override void Execute(INotification notification)
	{
		object body = notification.Body;
		string type = notification.Name;
		switch (type)
		{
		case "s_ToOrange":
			proxy.sToOrange(body);
			break;
		}
	}

}
