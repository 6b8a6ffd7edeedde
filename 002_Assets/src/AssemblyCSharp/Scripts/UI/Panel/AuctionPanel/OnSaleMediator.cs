/*
 * Binds an OnSaleWindow to the auction replies as a PureMVC mediator: "rGetLastAuctionPrice"
 * passes its body to setLastPrice, and "rAuctionOnSale" closes the window through SaleOKClose.
 * OnSaleWindow registers this mediator in OnStart and removes it in destroy, so replies arrive
 * only while the window lives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
    public class OnSaleMediator : Mediator
    {
        public new const string NAME = "OnSaleMediator";

        public OnSaleMediator(object viewComponent): base(OnSaleMediator.NAME, viewComponent) { }

        public OnSaleWindow view
        {
            get
            {
                // Null if the view component is not an OnSaleWindow.
                return ViewComponent as OnSaleWindow;
            }
        }

        public override IList<string> ListNotificationInterests()
        {
            var list = new List<string>();

            list.Add("rGetLastAuctionPrice");
            list.Add("rAuctionOnSale");

            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            string msg = notification.Name;
            object data = notification.Body;

            switch (msg)
            {
                case "rGetLastAuctionPrice":
                    view.setLastPrice(data);
                    break;
                case "rAuctionOnSale":
                    view.SaleOKClose();
                    break;
            }
        }
    }
}
