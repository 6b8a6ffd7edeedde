/*
 * Fetches the proxy on first execution and reuses it; the one name it matches, sOtherPetMountInfo,
 * does nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class otherPlayerInfoCommand : SimpleCommand
{

    private OtherPlayerInforProxy proxy;

    public override void Execute(INotification notification)
    {
        object res = notification.Body;
        string name = notification.Name;

        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(OtherPlayerInforProxy.NAME) as OtherPlayerInforProxy;
        }
        switch (name)
        {
            case "sOtherPetMountInfo":
                break;
        }
    }
}
