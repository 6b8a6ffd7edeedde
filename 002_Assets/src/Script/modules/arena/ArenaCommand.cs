/*
 * Routes arena request notifications to ArenaProxy, with one proxy call for each recognised name;
 * other names are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ArenaCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        object data = notification.Body;
        string name = notification.Name;

        ArenaProxy ap = Facade.RetrieveProxy(ArenaProxy.NAME) as ArenaProxy;
        switch (name)
        {
            case "sGetArenaRank":
                ap.getArenaRank();
                break;
            case "sGetArenaPanel":
                ap.getArenaPanel();
                break;
            case "sGetArenaReward":
                // The body must be a boxed int reward type; any other type throws on this unboxing
                // cast.
                ap.getReward((int)data);
                break;
            case "sGetArenaMatch":
                ap.toMatch();
                break;
            default:
                break;
        }
    }
}
