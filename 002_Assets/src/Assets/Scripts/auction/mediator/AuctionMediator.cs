/*
 * Connects the auction window to the PureMVC notification bus. AuctionWindow creates and registers
 * this mediator with itself as the view component. AuctionProxy raises a notification when a
 * server response succeeds, and each one received here goes to the matching AuctionWindow method,
 * with the notification body passed on where that method takes data.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns; 

namespace AssemblyCSharp
{
    public class AuctionMediator:Mediator
	{
		public new const string NAME="AuctionMediator";
						
		public AuctionMediator(object viewComponent):base(NAME,viewComponent)
			{
						
			}
		/// <summary>
		/// Returns null when the view component is not an AuctionWindow, so every handler below
		/// needs the constructor's component to be that window.
		/// </summary>
		public AuctionWindow view
			{
				get{
					
						return ViewComponent as AuctionWindow;
					}
			}
						
					
		/**
		 * 所有通知名
		 * 
		 */ 
		public override IList<string> ListNotificationInterests ()
			{
				// Only names in this list are delivered to HandleNotification; a name the proxy
				// sends but that is missing here never reaches the window.
				List<string> interests = new List<string> ();
				interests.Add("rAuctionSearchInfo");
				interests.Add("rAuctionOnBuy");
				interests.Add("rFuzzySearchInfo");
				interests.Add("rMyAuctionInfo");
				interests.Add("rGetBackAuctionItem");
				interests.Add("rAuctionOnSale");	
				interests.Add("rGetLastAuctionPrice");
				interests.Add("rDuringAuctionInfo");
				interests.Add("updateMoney");
				
				return interests;
			}
						
		/**
		 * 监听通知
		 * 
		 */
		 public override void HandleNotification (INotification notification)
			{
                string name = notification.Name;
                object body = notification.Body;
                // Bodies arrive as object, and each window method casts them to the message type
                // it expects.
                switch(name){
                    case "rAuctionSearchInfo":
					view.SetAuctionData(body);
					break;
                    case "rAuctionOnBuy":
					view.BuyAuctionItem();
					break;
                    case "rAuctionOnSale":
	                    view.SupplyItem();
	                    break;
                    
                    case "rMyAuctionInfo":
	                    view.SetTradeInfo(body);
	                    break;
                    case "rGetBackAuctionItem":
	                    view.WithdrawItem();
	                    break;
                    case "rFuzzySearchInfo":
	                    view.FuzzySearchItem(body);
	                    break;
                    case "updateMoney":
                        view.UpdateMoney();
                        break;
                    case "rDuringAuctionInfo":
                        view.GetDuringAuctionItems(body);
                        break;
				}
			}
    }
}
