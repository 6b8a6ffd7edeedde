/*
 * Handles a notification by fetching FERankProxy from the facade on the first call and keeping it
 * in proxy for later calls.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FERankCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(FERankProxy.NAME) as FERankProxy;
        }
        String name = notification.Name;
        object body = notification.Body;
    }

    private FERankProxy proxy;

    
}
