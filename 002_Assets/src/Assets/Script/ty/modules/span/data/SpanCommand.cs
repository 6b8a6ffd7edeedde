/*
 * Maps three request notifications to SpanProxy methods of the same names. The proxy is fetched
 * from the facade once, in the constructor, and any other notification name is ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

public  class SpanCommand : SimpleCommand{

    private SpanProxy proxy;

    public SpanCommand() {
       proxy=(Facade.RetrieveProxy(SpanProxy.NAME) as SpanProxy);
    }

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        object body = notification.Body;
       string name = notification.Name;
        switch (name)
        {
				case "sGetWorldServer":
						proxy.sGetWorldServer ();
						break;
				case "sgetPersionalRob":
						proxy.sGetPersionalRob ();
						break;
				case "scommitMinerals":
						proxy.scommitMinerals ();
						break;
        }
    }
}
