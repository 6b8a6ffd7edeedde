/*
 * Turns the three S_Fund notifications into FundProxy requests, fetching the proxy from the facade
 * on first use and keeping it. The buy and award notifications must carry an int card type as
 * body; the information request takes none.
 */
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class FundCommand : SimpleCommand
{
    FundProxy proxy;

    public override void Execute(INotification notification)
    {
        if (proxy == null)
        {
            proxy = (Facade.RetrieveProxy(FundProxy.NAME) as FundProxy);
        }

        string name = notification.Name;
        object data = notification.Body;
        switch (name)
        {
            case "S_FundBuy":
                proxy.SBuyFund((int)data);
                break;
            case "S_FundGetAward":
                proxy.SGetFundAward((int)data);
                break;
            case "S_FundInformation":
                proxy.SGetFundInfo();
                break;
            default:
                break;
        }
    }
}
