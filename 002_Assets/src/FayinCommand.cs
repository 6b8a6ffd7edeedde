/*
 * Routes fayin request notifications to FayinProxy. Execute looks up the proxy once and caches it,
 * then maps each name to a proxy send method, casting the body to that method's message type.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;

public class FayinCommand : SimpleCommand {
    private FayinProxy proxy;
    public override void Execute(INotification notification)
    {
        object a = notification.Body;
        string name = notification.Name;
        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(FayinProxy.NAME) as FayinProxy;
        }
        
        // The explicit casts throw if the body holds another type. Names not matched fall through
        // and do nothing.
        switch (name)
        {
            case "sFayinInfo":
                {
                    proxy.sFayinInfo();
                    break;
                }
            case "sFayinInlay":
                {
                    proxy.sInlayFayin((InlayFayin)a);
                    break;
                }
            case "sFayinLevelUp":
                {
                    proxy.sUpgradeFayin((Int)a);
                    break;
                }
            case "sFayinExchange":
                {
                    proxy.sExchangeFayin((ExchangeFayin)a);
                    break;
                }

            case "sFayinDecompose":
                {
                    proxy.sResolveFayin((ResolveFayin)a);
                    break;
                }
        } 


    }
}
