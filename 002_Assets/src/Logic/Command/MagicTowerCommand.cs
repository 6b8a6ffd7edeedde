/*
 * Maps magic tower notifications onto MagicTowerProxy calls, which is looked up on first use and
 * cached. The notification name picks the call, and the body carries either the difficulty index
 * or the mover id.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;

public class MagicTowerCommand : SimpleCommand
{
    private MagicTowerProxy proxy;

    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;
        if (proxy == null)
            proxy = (Facade.RetrieveProxy(MagicTowerProxy.NAME) as MagicTowerProxy);
        switch (name)
        {
           case "sGetWindowInfo":
                proxy.sGetWindowInfo((int)body);
                break;
           case "sFuBenTeam":
                proxy.sGetFubenTeam();
                     break;
           case "sSavePeople":
                proxy.sSavePeople(Convert.ToInt64(body));
                break;
        }
    }
}
