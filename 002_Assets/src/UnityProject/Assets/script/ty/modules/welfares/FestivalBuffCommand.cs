/*
 * PureMVC command that looks up FestivalBuffProxy once, in its constructor. It forwards
 * "sGetFestivalInfo" and "sGetFestivalRechange" notifications to the proxy methods of the same
 * name, the second with the notification body, and ignores any other name.
 */
using System;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FestivalBuffCommand : SimpleCommand
{
    private FestivalBuffProxy proxy;

    public FestivalBuffCommand()
    {
        proxy = Facade.RetrieveProxy(FestivalBuffProxy.NAME) as FestivalBuffProxy;
    }

    public override void Execute(INotification notification)
    {
        Object body = notification.Body;
        string name = notification.Name;
        switch (name)
        {
            case "sGetFestivalInfo":
                proxy.sGetFestivalInfo();
                break;
            case "sGetFestivalRechange":
                proxy.sGetFestivalRechange(body);
                break;
        }
    }
}
