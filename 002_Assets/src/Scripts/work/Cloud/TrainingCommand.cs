/*
 * Routes outgoing training notifications to the matching TrainingProxy send method, unboxing the
 * body as an int where the request takes one; unknown names do nothing.
 */
using Proto;

public class TrainingCommand : PureMVC.Patterns.SimpleCommand
{
    TrainingProxy proxy;
    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        string name = notification.Name;
        object body = notification.Body;
        // The proxy lookup happens on the first execution and is cached after that.
        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(TrainingProxy.NAME) as TrainingProxy;
        }
        switch (name)
        {
            case "sYungong":
                proxy.sYungong((int)body);
                break;
            case "sShougong":
                proxy.sShougong();
                break;
            case "sXianqiExchange":
                proxy.sXianqiExchange((int)body);
                break;
            case "sTrainingInfo":
                proxy.sTrainingInfo();
                break;
            case "sDirect":
                proxy.sDirect((int)body);
                break;
        }

    }

}
