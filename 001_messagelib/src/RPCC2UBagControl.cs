/*
 * Sends bag-related requests over RPC and routes each reply to caller-supplied delegates. The
 * constructor registers 17 operation slots, 0 to 16, and each public *_async method sends its
 * request under the same slot number. For a slot, the private response callback decodes the buffer
 * into a typed message, passes it to ObjectMgr.response, and then forwards it to the matching
 * public delegate field. The private exception callback forwards an integer error code instead.
 * Slot 7 (addMoney) is registered with no callbacks and is sent with null in place of this object.
 */
using rpc;
using msg;

namespace idlrpc
{
    /// <summary>
    /// The constructor fills the whole operation table, so an instance can send as soon as it is
    /// built. The public delegate fields are where a caller receives typed results and error codes;
    /// they are read when a callback runs, not when the request is sent.
    /// </summary>
    public class RPCC2UBagControl : RpcObject
    {
        /// <summary>
        /// Holds the same text the constructor writes into base.identity. The constructor uses its
        /// own literal rather than this constant, so renaming the identity means changing both
        /// places to keep them equal.
        /// </summary>
        public const string __identity = "C2UBagControl";

        /// <summary>
        /// Each operation has two delegates: a response delegate typed by the message its reply
        /// decodes to, and an exception delegate that takes an integer error code. These types
        /// define the public callback fields below.
        /// </summary>
        public delegate void delItemByUuid_responseHandler(RetCode msg);

        public delegate void delItemByUuid_exceptionHandler(int error);

        public delegate void delItemList_responseHandler(RetCode msg);

        public delegate void delItemList_exceptionHandler(int error);

        public delegate void getBag_responseHandler(BagMsg msg);

        public delegate void getBag_exceptionHandler(int error);

        public delegate void swapBagItem_responseHandler(RetCode msg);

        public delegate void swapBagItem_exceptionHandler(int error);

        public delegate void useItem_responseHandler(RetCode msg);

        public delegate void useItem_exceptionHandler(int error);

        public delegate void mergeItem_responseHandler(BagMsg msg);

        public delegate void mergeItem_exceptionHandler(int error);

        public delegate void getMoneyMsg_responseHandler(Money msg);

        public delegate void getMoneyMsg_exceptionHandler(int error);

        public delegate void openGrid_responseHandler(RetCode msg);

        public delegate void openGrid_exceptionHandler(int error);

        public delegate void soldItem_responseHandler(SoldItem msg);

        public delegate void soldItem_exceptionHandler(int error);

        public delegate void buyPotion_responseHandler(RetCode msg);

        public delegate void buyPotion_exceptionHandler(int error);

        public delegate void splitItem_responseHandler(RetCode msg);

        public delegate void splitItem_exceptionHandler(int error);

        public delegate void renewal_responseHandler(RetCode msg);

        public delegate void renewal_exceptionHandler(int error);

        public delegate void getBagExtendParam_responseHandler(BagExtendParam msg);

        public delegate void getBagExtendParam_exceptionHandler(int error);

        public delegate void punchHold_responseHandler(RetCode msg);

        public delegate void punchHold_exceptionHandler(int error);

        public delegate void extractJCBall_responseHandler(RetCode msg);

        public delegate void extractJCBall_exceptionHandler(int error);

        public delegate void inlayJCBall_responseHandler(RetCode msg);

        public delegate void inlayJCBall_exceptionHandler(int error);

        /// <summary>
        /// These are plain public delegate fields, not events. Assigning with = replaces any
        /// earlier handler, while += chains several handlers that all run on one reply. If a field
        /// is null, the matching private callback writes a trace line instead.
        /// </summary>
        public RPCC2UBagControl.delItemByUuid_responseHandler delItemByUuid_response;

        public RPCC2UBagControl.delItemList_responseHandler delItemList_response;

        public RPCC2UBagControl.getBag_responseHandler getBag_response;

        public RPCC2UBagControl.swapBagItem_responseHandler swapBagItem_response;

        public RPCC2UBagControl.useItem_responseHandler useItem_response;

        public RPCC2UBagControl.mergeItem_responseHandler mergeItem_response;

        public RPCC2UBagControl.getMoneyMsg_responseHandler getMoneyMsg_response;

        public RPCC2UBagControl.openGrid_responseHandler openGrid_response;

        public RPCC2UBagControl.soldItem_responseHandler soldItem_response;

        public RPCC2UBagControl.buyPotion_responseHandler buyPotion_response;

        public RPCC2UBagControl.splitItem_responseHandler splitItem_response;

        public RPCC2UBagControl.renewal_responseHandler renewal_response;

        public RPCC2UBagControl.getBagExtendParam_responseHandler getBagExtendParam_response;

        public RPCC2UBagControl.punchHold_responseHandler punchHold_response;

        public RPCC2UBagControl.extractJCBall_responseHandler extractJCBall_response;

        public RPCC2UBagControl.inlayJCBall_responseHandler inlayJCBall_response;

        /// <summary>
        /// The exception fields mirror the response fields one for one. If one is left null, an
        /// error for that operation is reported only through ObjectMgr.trace.
        /// </summary>
        public RPCC2UBagControl.delItemByUuid_exceptionHandler delItemByUuid_exception;

        public RPCC2UBagControl.delItemList_exceptionHandler delItemList_exception;

        public RPCC2UBagControl.getBag_exceptionHandler getBag_exception;

        public RPCC2UBagControl.swapBagItem_exceptionHandler swapBagItem_exception;

        public RPCC2UBagControl.useItem_exceptionHandler useItem_exception;

        public RPCC2UBagControl.mergeItem_exceptionHandler mergeItem_exception;

        public RPCC2UBagControl.getMoneyMsg_exceptionHandler getMoneyMsg_exception;

        public RPCC2UBagControl.openGrid_exceptionHandler openGrid_exception;

        public RPCC2UBagControl.soldItem_exceptionHandler soldItem_exception;

        public RPCC2UBagControl.buyPotion_exceptionHandler buyPotion_exception;

        public RPCC2UBagControl.splitItem_exceptionHandler splitItem_exception;

        public RPCC2UBagControl.renewal_exceptionHandler renewal_exception;

        public RPCC2UBagControl.getBagExtendParam_exceptionHandler getBagExtendParam_exception;

        public RPCC2UBagControl.punchHold_exceptionHandler punchHold_exception;

        public RPCC2UBagControl.extractJCBall_exceptionHandler extractJCBall_exception;

        public RPCC2UBagControl.inlayJCBall_exceptionHandler inlayJCBall_exception;

        /// <summary>
        /// Sets the identity and network number, then registers one OperInfo per slot. These slot
        /// numbers are the same ones the *_async methods pass to __async, so inserting, removing or
        /// reordering an operation means changing both places together.
        /// </summary>
        public RPCC2UBagControl()
        {
            base.identity = "C2UBagControl";
            // RPCU2CBagControl uses the same two arguments in reverse order, (23, 1).
            base.netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
            // Each OperInfo here takes a response callback, a middle handler left null, and an
            // exception callback. RPCU2CBagControl fills only the middle one.
            insert(0, new OperInfo(new ResponseHandler(__delItemByUuid_response), null, new ExceptionHandler(__delItemByUuid_exception)));
            insert(1, new OperInfo(new ResponseHandler(__delItemList_response), null, new ExceptionHandler(__delItemList_exception)));
            insert(2, new OperInfo(new ResponseHandler(__getBag_response), null, new ExceptionHandler(__getBag_exception)));
            insert(3, new OperInfo(new ResponseHandler(__swapBagItem_response), null, new ExceptionHandler(__swapBagItem_exception)));
            insert(4, new OperInfo(new ResponseHandler(__useItem_response), null, new ExceptionHandler(__useItem_exception)));
            insert(5, new OperInfo(new ResponseHandler(__mergeItem_response), null, new ExceptionHandler(__mergeItem_exception)));
            insert(6, new OperInfo(new ResponseHandler(__getMoneyMsg_response), null, new ExceptionHandler(__getMoneyMsg_exception)));
            // Slot 7 belongs to addMoney_async and has no callbacks at all, so nothing in this
            // class decodes or forwards a reply for it.
            insert(7, new OperInfo(null, null, null));
            insert(8, new OperInfo(new ResponseHandler(__openGrid_response), null, new ExceptionHandler(__openGrid_exception)));
            insert(9, new OperInfo(new ResponseHandler(__soldItem_response), null, new ExceptionHandler(__soldItem_exception)));
            insert(10, new OperInfo(new ResponseHandler(__buyPotion_response), null, new ExceptionHandler(__buyPotion_exception)));
            insert(11, new OperInfo(new ResponseHandler(__splitItem_response), null, new ExceptionHandler(__splitItem_exception)));
            insert(12, new OperInfo(new ResponseHandler(__renewal_response), null, new ExceptionHandler(__renewal_exception)));
            insert(13, new OperInfo(new ResponseHandler(__getBagExtendParam_response), null, new ExceptionHandler(__getBagExtendParam_exception)));
            insert(14, new OperInfo(new ResponseHandler(__punchHold_response), null, new ExceptionHandler(__punchHold_exception)));
            insert(15, new OperInfo(new ResponseHandler(__extractJCBall_response), null, new ExceptionHandler(__extractJCBall_exception)));
            insert(16, new OperInfo(new ResponseHandler(__inlayJCBall_response), null, new ExceptionHandler(__inlayJCBall_exception)));
        }

        /// <summary>
        /// Each *_async method forwards its message with its fixed slot number, this object as the
        /// third argument, and a time_out that defaults to 10. Results arrive later through the
        /// delegate fields, not as a return value.
        /// </summary>
        public void delItemByUuid_async(DelItemByUuid msg, int time_out = 10)
        {
            this.__async(0, msg, this, time_out);
        }

        public void delItemList_async(DelItemList msg, int time_out = 10)
        {
            this.__async(1, msg, this, time_out);
        }

        public void getBag_async(BagReqId msg, int time_out = 10)
        {
            this.__async(2, msg, this, time_out);
        }

        public void swapBagItem_async(SwapBagItem msg, int time_out = 10)
        {
            this.__async(3, msg, this, time_out);
        }

        public void useItem_async(UseItem msg, int time_out = 10)
        {
            this.__async(4, msg, this, time_out);
        }

        /// <summary>
        /// Shares the BagReqId request type with getBag_async, and its reply also decodes as a
        /// BagMsg. Only the slot number, 5 versus 2, separates the two.
        /// </summary>
        public void mergeItem_async(BagReqId msg, int time_out = 10)
        {
            this.__async(5, msg, this, time_out);
        }

        /// <summary>
        /// This operation has no request message, so null is sent in its place, as with
        /// getBagExtendParam_async.
        /// </summary>
        public void getMoneyMsg_async(int time_out = 10)
        {
            this.__async(6, null, this, time_out);
        }

        /// <summary>
        /// The only request that passes null instead of this, matching slot 7's empty OperInfo.
        /// This call therefore has no response or exception path in this class.
        /// </summary>
        public void addMoney_async(Money msg, int time_out = 10)
        {
            this.__async(7, msg, null, time_out);
        }

        public void openGrid_async(OpenGrid msg, int time_out = 10)
        {
            this.__async(8, msg, this, time_out);
        }

        /// <summary>
        /// The request type is SoldItemList, while the reply decodes as a single SoldItem message.
        /// </summary>
        public void soldItem_async(SoldItemList msg, int time_out = 10)
        {
            this.__async(9, msg, this, time_out);
        }

        public void buyPotion_async(SingleItem msg, int time_out = 10)
        {
            this.__async(10, msg, this, time_out);
        }

        public void splitItem_async(SplitItem msg, int time_out = 10)
        {
            this.__async(11, msg, this, time_out);
        }

        public void renewal_async(MyString msg, int time_out = 10)
        {
            this.__async(12, msg, this, time_out);
        }

        /// <summary>
        /// Sends null as the message, like getMoneyMsg_async; the reply decodes as a
        /// BagExtendParam.
        /// </summary>
        public void getBagExtendParam_async(int time_out = 10)
        {
            this.__async(13, null, this, time_out);
        }

        /// <summary>
        /// Takes the same MyString request type as renewal_async but uses slot 14, so the two are
        /// told apart only by slot number.
        /// </summary>
        public void punchHold_async(MyString msg, int time_out = 10)
        {
            this.__async(14, msg, this, time_out);
        }

        public void extractJCBall_async(ExtractJCBall msg, int time_out = 10)
        {
            this.__async(15, msg, this, time_out);
        }

        public void inlayJCBall_async(InlayJCBall msg, int time_out = 10)
        {
            this.__async(16, msg, this, time_out);
        }

        /// <summary>
        /// Every response callback follows this shape: decode the buffer, hand the message to
        /// ObjectMgr.response, then call the public delegate if one is set or write a trace
        /// otherwise.
        /// </summary>
        private void __delItemByUuid_response(ByteArray buf)
        {
            // The type-name string passed to Protocol.parseFromArray must name the same type as
            // the cast. If the decoder returned a different message type, the cast would throw
            // InvalidCastException.
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            // Runs before the public delegate, whether or not one is assigned, so ObjectMgr
            // receives every decoded reply even when the caller ignores it.
            ObjectMgr.response(retCode);
            if (this.delItemByUuid_response != null)
            {
                // The caller's handler runs synchronously inside this callback, and nothing here
                // catches an exception it throws.
                this.delItemByUuid_response(retCode);
                // The return skips the trace below, so only an unset field reaches it.
                return;
            }
            // The exception callback logs the same text, so the trace alone does not show whether
            // a reply or an error went unhandled.
            ObjectMgr.trace("function delItemByUuid must override!");
        }

        /// <summary>
        /// Exception callbacks do not call ObjectMgr.response; the error code reaches only the
        /// delegate or the trace.
        /// </summary>
        private void __delItemByUuid_exception(int err)
        {
            if (this.delItemByUuid_exception != null)
            {
                this.delItemByUuid_exception(err);
                return;
            }
            ObjectMgr.trace("function delItemByUuid must override!");
        }

        private void __delItemList_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.delItemList_response != null)
            {
                this.delItemList_response(retCode);
                return;
            }
            ObjectMgr.trace("function delItemList must override!");
        }

        private void __delItemList_exception(int err)
        {
            if (this.delItemList_exception != null)
            {
                this.delItemList_exception(err);
                return;
            }
            ObjectMgr.trace("function delItemList must override!");
        }

        private void __getBag_response(ByteArray buf)
        {
            // getBag and mergeItem decode their replies to BagMsg, while 11 of the 16 operations
            // with callbacks decode to RetCode.
            BagMsg bagMsg = (BagMsg)Protocol.parseFromArray("BagMsg", buf);
            ObjectMgr.response(bagMsg);
            if (this.getBag_response != null)
            {
                this.getBag_response(bagMsg);
                return;
            }
            ObjectMgr.trace("function getBag must override!");
        }

        private void __getBag_exception(int err)
        {
            if (this.getBag_exception != null)
            {
                this.getBag_exception(err);
                return;
            }
            ObjectMgr.trace("function getBag must override!");
        }

        private void __swapBagItem_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.swapBagItem_response != null)
            {
                this.swapBagItem_response(retCode);
                return;
            }
            ObjectMgr.trace("function swapBagItem must override!");
        }

        private void __swapBagItem_exception(int err)
        {
            if (this.swapBagItem_exception != null)
            {
                this.swapBagItem_exception(err);
                return;
            }
            ObjectMgr.trace("function swapBagItem must override!");
        }

        private void __useItem_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.useItem_response != null)
            {
                this.useItem_response(retCode);
                return;
            }
            ObjectMgr.trace("function useItem must override!");
        }

        private void __useItem_exception(int err)
        {
            if (this.useItem_exception != null)
            {
                this.useItem_exception(err);
                return;
            }
            ObjectMgr.trace("function useItem must override!");
        }

        private void __mergeItem_response(ByteArray buf)
        {
            BagMsg bagMsg = (BagMsg)Protocol.parseFromArray("BagMsg", buf);
            ObjectMgr.response(bagMsg);
            if (this.mergeItem_response != null)
            {
                this.mergeItem_response(bagMsg);
                return;
            }
            ObjectMgr.trace("function mergeItem must override!");
        }

        private void __mergeItem_exception(int err)
        {
            if (this.mergeItem_exception != null)
            {
                this.mergeItem_exception(err);
                return;
            }
            ObjectMgr.trace("function mergeItem must override!");
        }

        private void __getMoneyMsg_response(ByteArray buf)
        {
            // Money is also the request type of addMoney_async and the pushed type of
            // RPCU2CBagControl.updateMoney. Here it is the decoded reply of getMoneyMsg.
            Money money = (Money)Protocol.parseFromArray("Money", buf);
            ObjectMgr.response(money);
            if (this.getMoneyMsg_response != null)
            {
                this.getMoneyMsg_response(money);
                return;
            }
            ObjectMgr.trace("function getMoneyMsg must override!");
        }

        private void __getMoneyMsg_exception(int err)
        {
            if (this.getMoneyMsg_exception != null)
            {
                this.getMoneyMsg_exception(err);
                return;
            }
            ObjectMgr.trace("function getMoneyMsg must override!");
        }

        private void __openGrid_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.openGrid_response != null)
            {
                this.openGrid_response(retCode);
                return;
            }
            ObjectMgr.trace("function openGrid must override!");
        }

        private void __openGrid_exception(int err)
        {
            if (this.openGrid_exception != null)
            {
                this.openGrid_exception(err);
                return;
            }
            ObjectMgr.trace("function openGrid must override!");
        }

        private void __soldItem_response(ByteArray buf)
        {
            SoldItem soldItem = (SoldItem)Protocol.parseFromArray("SoldItem", buf);
            ObjectMgr.response(soldItem);
            if (this.soldItem_response != null)
            {
                this.soldItem_response(soldItem);
                return;
            }
            ObjectMgr.trace("function soldItem must override!");
        }

        private void __soldItem_exception(int err)
        {
            if (this.soldItem_exception != null)
            {
                this.soldItem_exception(err);
                return;
            }
            ObjectMgr.trace("function soldItem must override!");
        }

        private void __buyPotion_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.buyPotion_response != null)
            {
                this.buyPotion_response(retCode);
                return;
            }
            ObjectMgr.trace("function buyPotion must override!");
        }

        private void __buyPotion_exception(int err)
        {
            if (this.buyPotion_exception != null)
            {
                this.buyPotion_exception(err);
                return;
            }
            ObjectMgr.trace("function buyPotion must override!");
        }

        private void __splitItem_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.splitItem_response != null)
            {
                this.splitItem_response(retCode);
                return;
            }
            ObjectMgr.trace("function splitItem must override!");
        }

        private void __splitItem_exception(int err)
        {
            if (this.splitItem_exception != null)
            {
                this.splitItem_exception(err);
                return;
            }
            ObjectMgr.trace("function splitItem must override!");
        }

        private void __renewal_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.renewal_response != null)
            {
                this.renewal_response(retCode);
                return;
            }
            ObjectMgr.trace("function renewal must override!");
        }

        private void __renewal_exception(int err)
        {
            if (this.renewal_exception != null)
            {
                this.renewal_exception(err);
                return;
            }
            ObjectMgr.trace("function renewal must override!");
        }

        private void __getBagExtendParam_response(ByteArray buf)
        {
            // BagExtendParam is the same message type that RPCU2CBagControl.upBagExtendParam
            // delivers, so code that consumes it can serve both paths.
            BagExtendParam bagExtendParam = (BagExtendParam)Protocol.parseFromArray("BagExtendParam", buf);
            ObjectMgr.response(bagExtendParam);
            if (this.getBagExtendParam_response != null)
            {
                this.getBagExtendParam_response(bagExtendParam);
                return;
            }
            ObjectMgr.trace("function getBagExtendParam must override!");
        }

        private void __getBagExtendParam_exception(int err)
        {
            if (this.getBagExtendParam_exception != null)
            {
                this.getBagExtendParam_exception(err);
                return;
            }
            ObjectMgr.trace("function getBagExtendParam must override!");
        }

        private void __punchHold_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.punchHold_response != null)
            {
                this.punchHold_response(retCode);
                return;
            }
            ObjectMgr.trace("function punchHold must override!");
        }

        private void __punchHold_exception(int err)
        {
            if (this.punchHold_exception != null)
            {
                this.punchHold_exception(err);
                return;
            }
            ObjectMgr.trace("function punchHold must override!");
        }

        /// <summary>
        /// extractJCBall and inlayJCBall both reply with RetCode, so one method can be assigned to
        /// both response fields. That method cannot then tell which call produced the reply.
        /// </summary>
        private void __extractJCBall_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.extractJCBall_response != null)
            {
                this.extractJCBall_response(retCode);
                return;
            }
            ObjectMgr.trace("function extractJCBall must override!");
        }

        private void __extractJCBall_exception(int err)
        {
            if (this.extractJCBall_exception != null)
            {
                this.extractJCBall_exception(err);
                return;
            }
            ObjectMgr.trace("function extractJCBall must override!");
        }

        private void __inlayJCBall_response(ByteArray buf)
        {
            RetCode retCode = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(retCode);
            if (this.inlayJCBall_response != null)
            {
                this.inlayJCBall_response(retCode);
                return;
            }
            ObjectMgr.trace("function inlayJCBall must override!");
        }

        /// <summary>
        /// This is the last registered slot. Adding an operation after it needs a new insert at
        /// index 17 in the constructor and the same number in its *_async method.
        /// </summary>
        private void __inlayJCBall_exception(int err)
        {
            if (this.inlayJCBall_exception != null)
            {
                this.inlayJCBall_exception(err);
                return;
            }
            ObjectMgr.trace("function inlayJCBall must override!");
        }
    }
}
