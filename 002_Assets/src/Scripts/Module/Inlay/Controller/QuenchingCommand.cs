/*
 * Passes the body of an "sQuenchingItem" notification to the quenching proxy, which sends the
 * request. The proxy is looked up in the constructor, so it must be registered before this command
 * is built.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class QuenchingCommand : SimpleCommand
{
    QuenchingProxy proxy;
    public QuenchingCommand()
        : base()
    {
        this.proxy = (this.Facade.RetrieveProxy(QuenchingProxy.NAME) as QuenchingProxy);
    }

    public override void Execute(INotification notification)
    {
        var obj = notification.Body;
        string name = notification.Name;
        switch (name)
        {
            case "sQuenchingItem":
                proxy.sQuenchingItem(obj);
                break;
        }
    }
}
