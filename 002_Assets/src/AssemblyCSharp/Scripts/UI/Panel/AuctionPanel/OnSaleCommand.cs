/*
 * Forwards the body of an "sAuctionOnSale" notification to AuctionProxy.sRequestSupplyItem; the
 * proxy is fetched once in the constructor, and other notification names are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class OnSaleCommand : SimpleCommand
{
    private AssemblyCSharp.AuctionProxy proxy;

    public OnSaleCommand()
    {
        proxy = Facade.RetrieveProxy(AssemblyCSharp.AuctionProxy.NAME) as AssemblyCSharp.AuctionProxy;
    }

    public override void Execute(INotification notification)
    {
        object data = notification.Body;
        string msg = notification.Name;

        switch (msg)
        {
            case "sAuctionOnSale":
                proxy.sRequestSupplyItem(data);
                break;
        }
    }
}
