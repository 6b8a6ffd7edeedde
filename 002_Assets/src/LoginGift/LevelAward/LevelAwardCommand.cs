/*
 * Routes the level award request notifications to LevelAwardProxy: "s_GetLvAwardInfo" asks for the
 * reward list and "s_GetLvAward" claims one level. The proxy is looked up when the command is
 * built, so it must already be registered by then.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;

public class LevelAwardCommand : SimpleCommand
{
    LevelAwardProxy proxy;
    public LevelAwardCommand()
    {
        proxy = Facade.RetrieveProxy(LevelAwardProxy.NAME) as LevelAwardProxy;
    }

    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;
        switch (name)
        {
            case "s_GetLvAwardInfo":
                proxy.sGetLvAwardInfo();
                break;
            case "s_GetLvAward":
                // The notification body must be a boxed int level; another type makes the cast
                // throw.
                proxy.sGetAward((int)body);
                break;
        }
    }
}
