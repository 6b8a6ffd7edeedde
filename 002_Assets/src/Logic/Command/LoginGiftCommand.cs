/*
 * Routes login-gift request notifications to LoginGiftProxy, which is looked up once and then
 * cached in a field. The notification name picks the proxy call, and for sGetLoginGift the body
 * supplies the day.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Proto;


public class LoginGiftCommand : SimpleCommand
{
    private LoginGiftProxy proxy;

    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;
        if (proxy == null)
            proxy = (Facade.RetrieveProxy(LoginGiftProxy.NAME) as LoginGiftProxy);

        switch (name)
        {
            case "sIsHaveLoginGift":
                proxy.sIsHaveLoginGift();
                break;
            case "sObtainLoginGift":
                proxy.sObtainLoginGift();
                break;
            case "sGetLoginGift":
                // The body is unboxed, so it must be a boxed int; any other type throws
                // InvalidCastException.
                proxy.sGetLoginGift((int)body);
                break;
        }
    }
}
