/*
 * Command that looks up WingRefinProxy once at construction and forwards the body of swingrefin or
 * sActiveWing to the matching send method; any other name does nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using msg;
using rpc;
using idlrpc;

public class WingRefinCommand : SimpleCommand
{

	private WingRefinProxy proxy;

	public WingRefinCommand() : base ()
	{
		proxy = Facade.RetrieveProxy(WingRefinProxy.NAME) as WingRefinProxy;
	}
	
	public override void Execute(PureMVC.Interfaces.INotification notification)
	{
		object data = notification.Body;
		string name = notification.Name;

		switch(name)
		{
		case "swingrefin" :
			proxy.RefineWing_Send(data);
			break;
		case "sActiveWing":
			proxy.ActiveWing_Send(data);
			break;
		}
	}


}
