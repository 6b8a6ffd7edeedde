/*
 * PureMVC command that turns auction request notifications into AuctionProxy calls, passing the
 * notification body on when the proxy method takes one. The proxy is looked up when the command is
 * constructed, so AuctionProxy must already be registered with the facade.
 */
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

namespace AssemblyCSharp
{
    public class AuctionCommand : SimpleCommand
    {
        private AuctionProxy proxy;

        public AuctionCommand() : base()
        {
            proxy = Facade.RetrieveProxy(AuctionProxy.NAME) as AuctionProxy;
        }

        override public void Execute(INotification notification)
        {
            System.Object o = notification.Body;
            // Names not handled below are ignored.
            switch (notification.Name)
            {
                case "sAuctionSearchInfo":
                    proxy.sGetSupplyItem(o);
                    break;

                case "sAuctionOnBuy":
                    proxy.sBuyItem(o);
                    break;

                case "sMyAuctionInfo":
                    proxy.sGetTradeInfo();
                    break;

                case "sGetBackAuctionItem":
                    proxy.sWithdrawItem(o);
                    break;

                case "sFuzzySearchInfo":
                    proxy.sFuzzySearchItem(o);
                    break;

                case "sGetLastAuctionPrice":
                    proxy.sGetReferenceItem(o);
                    break;

                case "sDuringAuctionInfo":
                    proxy.sGetSupplyItemInfo();
                    break;
            }
        }
    }
}
