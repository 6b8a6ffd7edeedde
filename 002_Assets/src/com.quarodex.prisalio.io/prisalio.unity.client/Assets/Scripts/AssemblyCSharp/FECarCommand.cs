/*
 * Routes four notification names to the matching FECarProxy request. The proxy is fetched from the
 * facade on the first Execute and cached. Only s_FEChooseCar uses the body, which must be a boxed
 * int. Unmatched names do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
public class FECarCommand : SimpleCommand
{
    
    FECarProxy proxy;
    public override void Execute(INotification notification)
    {
        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(FECarProxy.NAME) as FECarProxy;
        }
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "s_FEChooseCar":
                proxy.SChooseCar((int)body);
                break;
            case "s_FECarInfo":
                proxy.SCarLeftTimeInfo();
                break;
            case "s_FECarPositionInfo":
                proxy.sFactionExpressCarInfo();
                break;
            case "s_FactionExpressEnter":
                proxy.SFactionExpressEnter();
                break;

        }
    }
}
