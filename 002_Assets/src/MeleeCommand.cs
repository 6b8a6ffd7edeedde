/*
 * Turns the three melee request notifications into the matching MeleeProxy request call; the proxy
 * is fetched from the facade on each execution and any other name does nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class MeleeCommand : SimpleCommand
{
    override public void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;
        MeleeProxy proxy = Facade.RetrieveProxy(MeleeProxy.NAME) as MeleeProxy;

        switch (name)
        {
            case "sGetMeleeBaseInfo":
                proxy.sGetBaseInfo();
                break;

            case "sGetMeleeGetReward":
                proxy.sGetReward();
                break;

            case "sGetMeleeRankInfo":
                proxy.sGetRankInfo();
                break;
        }
    }
}
