/*
 * Handles the "charexchange_getaward" notification by parsing its body as an integer and passing
 * it to ActivityProxy.getCostExchange; other notification names are ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using msg;

public class charexchangeCommand : SimpleCommand
{
	public override void Execute(INotification notification)
	{
		object obj = notification.Body;
		string name = notification.Name;

		ActivityProxy proxy = Facade.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
		switch (name)
		{
			//请求得到兑换结果
			case "charexchange_getaward":
				proxy.getCostExchange(int.Parse(obj.ToString()));
				break;
		}
	}
}
