/*
 * Routes sworn request notifications to the matching method on SwornProxy, casting each
 * notification body to the type that method takes. The proxy is looked up on the first Execute and
 * cached in the field for later calls.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;

public class SwornCommand : SimpleCommand {
    private SwornProxy proxy;
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        string name = notification.Name;
        object body = notification.Body;
        if (proxy == null) {
            proxy =Facade.RetrieveProxy(SwornProxy.NAME) as SwornProxy;
        }

        switch (name)
        {
            case "sSworn":
                // The cast throws if the body is null or not a bool; SwornConfirmPanel sends true
                // for Yes and false for No.
                proxy.sSworn((bool)body);
                break;
            case "sOpenSwornPanel":
                proxy.sOpenSwornPanel();
                break;
            case "sChangeOath":
                proxy.sChangeOath((string)body);
                break;
            case "sGiveWine":
                proxy.sGiveWine(body);
                break;
            case "sPartCompany":
                proxy.sPartCompany();
                break;
            case "sEasyFormTeam":
                proxy.sEasyFormTeam();
                break;
            case "sOpenSwornMissionPanel":
                proxy.sOpenSwornMissionPanel();
                break;
            case "sDrawSwornMissionAward":
                proxy.sDrawSwornMissionAward((int)body);
                break;
            // Notification names not listed here are ignored.
            default:
                break;

        }

    }
}
