/*
 * Wraps the auction RPC clients: each public s-method sends a request, and the matching private
 * r-method receives the reply and, when its code is 0, turns it into a PureMVC notification for
 * AuctionMediator. Two RPC objects are looked up by name; one carries search, listing,
 * reference-price and log requests, and the other carries buy and withdraw. After a successful
 * listing, withdrawal or purchase, the proxy at once requests fresh data, so the window gets both
 * an action notification and an updated list.
 */
using System;
using msg;
using PureMVC.Patterns;
using idlrpc;
using rpc;

namespace AssemblyCSharp
{
    public class AuctionProxy:Proxy
	{ 
		public new static string NAME = "AuctionProxy";
		private AuctionConnection con;
	    
		private RPCC2TsTrade RPCC2TsTrade;

		private RPCC2TrTrade RPCC2TrTrade;

        /// <summary>
        /// Both RPC objects must already be registered under these names. Binding the response
        /// fields here is what routes every reply into this class.
        /// </summary>
        public AuctionProxy():base(NAME)
		{
            RPCC2TsTrade = ObjectMgr.getRegisterBy("C2TsTrade") as RPCC2TsTrade;
            RPCC2TrTrade = ObjectMgr.getRegisterBy("C2TrTrade") as RPCC2TrTrade;
            RPCC2TsTrade.searchItem_response = rSearchItem;
		    RPCC2TsTrade.requestSupplyItem_response = rRequestSupplyItem;
		    RPCC2TsTrade.getSupplyItemList_response = rGetSupplyItemList;
		    RPCC2TsTrade.getReferenceItem_response = rGetReferenceItem;
		    RPCC2TsTrade.fuzzySearchItem_response = rFuzzySearchItem;
		    RPCC2TsTrade.getTradeInfo_response = rGetTradeInfo;
                    
		    RPCC2TrTrade.buyItem_response = rBuyItem;
		    RPCC2TrTrade.withdrawItem_response = rWithdrawItem;
		}

        private void rGetSupplyItemList(TradeItemIntroduceList msg)
        {
            if (msg.code == 0)
            {
                // Walks backwards so that removing an entry does not shift the indices still to be
                // visited; entries with item id 0 are dropped before the count is used.
                for (int i = msg.itemList.Count - 1; i >= 0; i--)
                {
                    if (msg.itemList[i].item.itemId == 0)
                    {
                        msg.itemList.Remove(msg.itemList[i]);
                    }
                }

                // Stores 8 minus the number of kept entries, e.g. 3 listed items leave 5.
                AuctionUtil.sellBox = 8 - msg.itemList.Count;
                AppFacade.getInstance().SendNotification("rDuringAuctionInfo",msg);
            }else{
            }
        }
        
        public void sGetSupplyItemInfo()
        {
            RPCC2TsTrade.getSupplyItemList_async(10);
        }


        private void rGetTradeInfo(TradeLogList msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rMyAuctionInfo", msg);
            }else{
                   
            }
        }

        private void rFuzzySearchItem(TradeItemIntroduceList msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rFuzzySearchInfo", msg);
            }else{
           
            }
        }

        private void rGetReferenceItem(TradeItemReference msg)
        {
            if (msg.code == 0)
            {
                // A pending one-shot callback takes precedence: it receives this reply and is then
                // cleared, so the next reference price goes out as a notification instead.
                if (PackPropsTips.RefrencePrice != null)
                {
                    PackPropsTips.RefrencePrice(msg);
                    PackPropsTips.RefrencePrice = null;
                }
                else
                {
                    AppFacade.getInstance().SendNotification("rGetLastAuctionPrice", msg); 
                }
                
            }else{
            }
        }

        private void rRequestSupplyItem(RetCode msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rAuctionOnSale");
                // Requests the listing again; its reply arrives in rGetSupplyItemList and reaches
                // the window as rDuringAuctionInfo.
                sGetSupplyItemInfo();
        }else{
           
            }
        }

        private void rWithdrawItem(RetCode msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rGetBackAuctionItem");
                sGetSupplyItemInfo();
            }else {
                
            }
        }

        private void rBuyItem(RetCode msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rAuctionOnBuy");
                // Refreshes the trade log after a purchase; the reply comes back through
                // rGetTradeInfo as rMyAuctionInfo.
                sGetTradeInfo();
            }else{

            }
        }

        private void rSearchItem(TradeItemIntroduceList msg)
        {
            if (msg.code == 0)
            {
                AppFacade.getInstance().SendNotification("rAuctionSearchInfo", msg);
            }
            else
            {

            }
        }
        /// <summary>
        /// data must be a TradeCondition; for any other object the as cast yields null, and null is
        /// what gets passed to the request.
        /// </summary>
        public void sGetSupplyItem(object data)
		{
		    TradeCondition tmp = data as TradeCondition;
		    RPCC2TsTrade.searchItem_async(tmp,10);
		}

        
        public void sRequestSupplyItem(object data)
        {
            TradeRequestItem tmp = data as TradeRequestItem;
            RPCC2TsTrade.requestSupplyItem_async(tmp, 10);
        }

        
        /// <summary>
        /// data must be a ToolVO whose iconId is numeric text. A null cast fails at tmp.iconId and
        /// double.Parse throws on non-numeric text, so in either case no request is sent.
        /// </summary>
        public void sGetReferenceItem(object data)
        {
            ToolVO tmp = data as ToolVO;
            msg.Double _data = new msg.Double();
            _data.val = double.Parse(tmp.iconId);
            RPCC2TsTrade.getReferenceItem_async(_data, 10);
        }


        public void sFuzzySearchItem(object data)
        {
            TradeConditionString _data = data as TradeConditionString;
            RPCC2TsTrade.fuzzySearchItem_async(_data, 10);
        }

        
        public void sGetTradeInfo()
        {
            RPCC2TsTrade.getTradeInfo_async(10);
        }

        public void sWithdrawItem(object data)
        {
            TradeRequestItem _data = data as TradeRequestItem;
            RPCC2TrTrade.withdrawItem_async(_data, 10);
        }

        public void sBuyItem(object data)
        {
            TradeRequestItem _data = data as TradeRequestItem;
            RPCC2TrTrade.buyItem_async(_data, 10);
        }


	}
}
