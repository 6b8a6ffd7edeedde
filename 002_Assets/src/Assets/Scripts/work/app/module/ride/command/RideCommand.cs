/*
 * Sends ride notifications to RideProxy by notification name, casting the body to the type each
 * proxy call expects. A name not listed in the switch matches no case and does nothing.
 */
using UnityEngine;

public class RideCommand : PureMVC.Patterns.SimpleCommand {
    private RideProxy proxy;
    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        object data = notification.Body;
        string type = notification.Name;
        // The proxy is fetched from the facade on the first Execute and kept in the field for
        // later calls on this command instance.
        if (proxy == null) proxy = Facade.RetrieveProxy(RideProxy.NAME) as RideProxy;
        switch(type)
        {
            case "sRideInfo":
                proxy.sRideInfo();
                break;
            case "sBreedRide":
                proxy.sBreedRide();
                break;
            case "sAutoBreedRide":
                proxy.sAutoBreedRide();
                break;
            case "sUseRideStone":
                proxy.sUseRideStone((msg.RideStone)data);
                break;
            case "sChangeShow":
                proxy.sChangeShow((msg.RideShow)data);
                break;
            case "sRideChangeState":
                proxy.sChangeState((msg.RideState)data);
                break;
            case "sRideFashionLevelUp":
                // The body must be a boxed int here; a null body or one of another type makes the
                // unboxing cast throw.
                proxy.sFashionLevelUp((int)data);
                break;
            case "sRideFashionLevelUpAuto":
                proxy.sFashionLevelUpAuto((int)data);
                break;
            case "sRideFashionActive":
                proxy.sFashionActive((int)data);
                break;
        }
    }
}
