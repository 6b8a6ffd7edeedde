/*
 * Client-side stub for twenty-one numbered marriage-related remote operations. It sends each
 * request through the rpc layer and routes each reply back to callbacks that the caller supplies.
 * The constructor registers a private response handler and a private exception handler with the
 * base RpcObject for each index from 0 to 20, and each public _async method sends its request
 * under that same index. On a reply, the response handler decodes the bytes into the operation's
 * message type, reports the result to rpc.ObjectMgr, and then calls the matching public response
 * delegate. On a failure, the exception handler passes an int code to the matching exception
 * delegate.
 */
namespace idlrpc
{
    /// <summary>
    /// Each operation is made of parts tied together only by one integer index: its delegate pair,
    /// its insert call in the constructor, and its _async sender. If one of these indices changes
    /// without the others, a reply goes to the wrong handler or is decoded as the wrong message
    /// type.
    /// </summary>
    public class RPCC2UMarry : rpc.RpcObject
    {
        /// <summary>
        /// The constructor copies this value into the inherited identity field. Being const, it is
        /// also readable from the type without an instance.
        /// </summary>
        public const string __identity = "C2UMarry";
        /// <summary>
        /// A response delegate receives the decoded reply in the type its private handler parses.
        /// For example, getMarryInfo receives a PersonMarryInfo, while many operations that change
        /// state share msg.RetCode.
        /// </summary>
        public delegate void getMarryInfo_responseHandler(msg.PersonMarryInfo msg);

        /// <summary>
        /// These are public fields, not events. Assigning with = replaces an earlier callback, +=
        /// chains several, and any code holding the object can clear or invoke them. While a field
        /// is null, the reply is parsed and reported but only traced.
        /// </summary>
        public RPCC2UMarry.getMarryInfo_responseHandler getMarryInfo_response = null;
        public delegate void reqMarryMe_responseHandler(msg.ReqMarryBackInfo msg);

        public RPCC2UMarry.reqMarryMe_responseHandler reqMarryMe_response = null;
        public delegate void replyMarryMe_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.replyMarryMe_responseHandler replyMarryMe_response = null;
        public delegate void getTodayMarryParty_responseHandler(msg.MarryPartyInfo msg);

        public RPCC2UMarry.getTodayMarryParty_responseHandler getTodayMarryParty_response = null;
        public delegate void upgradeWedding_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.upgradeWedding_responseHandler upgradeWedding_response = null;
        public delegate void chooseWeddingTime_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.chooseWeddingTime_responseHandler chooseWeddingTime_response = null;
        public delegate void operDivorce_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.operDivorce_responseHandler operDivorce_response = null;
        public delegate void buyWeddingRing_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.buyWeddingRing_responseHandler buyWeddingRing_response = null;
        /// <summary>
        /// getCurAllMarryVideo returns the list type marryVideoInfoList, while getTheMarryVideo
        /// further down returns a single marryVideoInfo.
        /// </summary>
        public delegate void getCurAllMarryVideo_responseHandler(msg.marryVideoInfoList msg);

        public RPCC2UMarry.getCurAllMarryVideo_responseHandler getCurAllMarryVideo_response = null;
        public delegate void marryPartyPanelOper_responseHandler(msg.marryOperBackInfo msg);

        public RPCC2UMarry.marryPartyPanelOper_responseHandler marryPartyPanelOper_response = null;
        public delegate void giveRedGift_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.giveRedGift_responseHandler giveRedGift_response = null;
        public delegate void buyRedGiftTimes_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.buyRedGiftTimes_responseHandler buyRedGiftTimes_response = null;
        public delegate void getRedGift_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.getRedGift_responseHandler getRedGift_response = null;
        public delegate void getIntimacyStore_responseHandler(msg.IntimacyStore msg);

        public RPCC2UMarry.getIntimacyStore_responseHandler getIntimacyStore_response = null;
        public delegate void intimacyExchange_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.intimacyExchange_responseHandler intimacyExchange_response = null;
        public delegate void getTheMarryVideo_responseHandler(msg.marryVideoInfo msg);

        public RPCC2UMarry.getTheMarryVideo_responseHandler getTheMarryVideo_response = null;
        public delegate void replyFate_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.replyFate_responseHandler replyFate_response = null;
        public delegate void reqChooseWedding_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.reqChooseWedding_responseHandler reqChooseWedding_response = null;
        public delegate void closeMarryVideoPanel_responseHandler(msg.RetCode msg);

        public RPCC2UMarry.closeMarryVideoPanel_responseHandler closeMarryVideoPanel_response = null;
        /// <summary>
        /// promoteMarryRing and oneKeyPromoteMarryRing are the only two operations whose reply is
        /// RetCodeVal rather than RetCode.
        /// </summary>
        public delegate void promoteMarryRing_responseHandler(msg.RetCodeVal msg);

        public RPCC2UMarry.promoteMarryRing_responseHandler promoteMarryRing_response = null;
        public delegate void oneKeyPromoteMarryRing_responseHandler(msg.RetCodeVal msg);

        public RPCC2UMarry.oneKeyPromoteMarryRing_responseHandler oneKeyPromoteMarryRing_response = null;
        /// <summary>
        /// Exception delegates receive only an int error code, never a decoded message. The same
        /// signature is repeated for every operation.
        /// </summary>
        public delegate void getMarryInfo_exceptionHandler(int error);

        /// <summary>
        /// Left null, a failure for this operation is only traced. Assign it before calling
        /// getMarryInfo_async if the caller must learn about errors.
        /// </summary>
        public RPCC2UMarry.getMarryInfo_exceptionHandler getMarryInfo_exception = null;
        public delegate void reqMarryMe_exceptionHandler(int error);

        public RPCC2UMarry.reqMarryMe_exceptionHandler reqMarryMe_exception = null;
        public delegate void replyMarryMe_exceptionHandler(int error);

        public RPCC2UMarry.replyMarryMe_exceptionHandler replyMarryMe_exception = null;
        public delegate void getTodayMarryParty_exceptionHandler(int error);

        public RPCC2UMarry.getTodayMarryParty_exceptionHandler getTodayMarryParty_exception = null;
        public delegate void upgradeWedding_exceptionHandler(int error);

        public RPCC2UMarry.upgradeWedding_exceptionHandler upgradeWedding_exception = null;
        public delegate void chooseWeddingTime_exceptionHandler(int error);

        public RPCC2UMarry.chooseWeddingTime_exceptionHandler chooseWeddingTime_exception = null;
        public delegate void operDivorce_exceptionHandler(int error);

        public RPCC2UMarry.operDivorce_exceptionHandler operDivorce_exception = null;
        public delegate void buyWeddingRing_exceptionHandler(int error);

        public RPCC2UMarry.buyWeddingRing_exceptionHandler buyWeddingRing_exception = null;
        public delegate void getCurAllMarryVideo_exceptionHandler(int error);

        public RPCC2UMarry.getCurAllMarryVideo_exceptionHandler getCurAllMarryVideo_exception = null;
        public delegate void marryPartyPanelOper_exceptionHandler(int error);

        public RPCC2UMarry.marryPartyPanelOper_exceptionHandler marryPartyPanelOper_exception = null;
        public delegate void giveRedGift_exceptionHandler(int error);

        public RPCC2UMarry.giveRedGift_exceptionHandler giveRedGift_exception = null;
        public delegate void buyRedGiftTimes_exceptionHandler(int error);

        public RPCC2UMarry.buyRedGiftTimes_exceptionHandler buyRedGiftTimes_exception = null;
        public delegate void getRedGift_exceptionHandler(int error);

        public RPCC2UMarry.getRedGift_exceptionHandler getRedGift_exception = null;
        public delegate void getIntimacyStore_exceptionHandler(int error);

        public RPCC2UMarry.getIntimacyStore_exceptionHandler getIntimacyStore_exception = null;
        public delegate void intimacyExchange_exceptionHandler(int error);

        public RPCC2UMarry.intimacyExchange_exceptionHandler intimacyExchange_exception = null;
        public delegate void getTheMarryVideo_exceptionHandler(int error);

        public RPCC2UMarry.getTheMarryVideo_exceptionHandler getTheMarryVideo_exception = null;
        public delegate void replyFate_exceptionHandler(int error);

        public RPCC2UMarry.replyFate_exceptionHandler replyFate_exception = null;
        public delegate void reqChooseWedding_exceptionHandler(int error);

        public RPCC2UMarry.reqChooseWedding_exceptionHandler reqChooseWedding_exception = null;
        public delegate void closeMarryVideoPanel_exceptionHandler(int error);

        public RPCC2UMarry.closeMarryVideoPanel_exceptionHandler closeMarryVideoPanel_exception = null;
        public delegate void promoteMarryRing_exceptionHandler(int error);

        public RPCC2UMarry.promoteMarryRing_exceptionHandler promoteMarryRing_exception = null;
        public delegate void oneKeyPromoteMarryRing_exceptionHandler(int error);

        public RPCC2UMarry.oneKeyPromoteMarryRing_exceptionHandler oneKeyPromoteMarryRing_exception = null;

        /// <summary>
        /// The constructor builds the per-operation table. It is the only constructor, so every
        /// instance has all 21 operations registered before any _async call can be made on it.
        /// </summary>
        public RPCC2UMarry()
        {
            // The inherited identity field is set from the constant so that both always hold the
            // same name.
            identity = __identity;
            // Both arguments go unchanged to rpc.NetInfo.NET_NUMBER_toStruct. No code in this
            // class reads netNumber after this point.
            netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
            // Each OperInfo binds one operation's response and exception handlers, and every
            // registration passes null as the middle argument. Index 0 here must equal the index
            // that getMarryInfo_async passes to __async.
            insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getMarryInfo_response), null, new rpc.ExceptionHandler(__getMarryInfo_exception)));
            insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__reqMarryMe_response), null, new rpc.ExceptionHandler(__reqMarryMe_exception)));
            insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__replyMarryMe_response), null, new rpc.ExceptionHandler(__replyMarryMe_exception)));
            insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__getTodayMarryParty_response), null, new rpc.ExceptionHandler(__getTodayMarryParty_exception)));
            insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__upgradeWedding_response), null, new rpc.ExceptionHandler(__upgradeWedding_exception)));
            insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__chooseWeddingTime_response), null, new rpc.ExceptionHandler(__chooseWeddingTime_exception)));
            insert(6, new rpc.OperInfo(new rpc.ResponseHandler(__operDivorce_response), null, new rpc.ExceptionHandler(__operDivorce_exception)));
            insert(7, new rpc.OperInfo(new rpc.ResponseHandler(__buyWeddingRing_response), null, new rpc.ExceptionHandler(__buyWeddingRing_exception)));
            insert(8, new rpc.OperInfo(new rpc.ResponseHandler(__getCurAllMarryVideo_response), null, new rpc.ExceptionHandler(__getCurAllMarryVideo_exception)));
            insert(9, new rpc.OperInfo(new rpc.ResponseHandler(__marryPartyPanelOper_response), null, new rpc.ExceptionHandler(__marryPartyPanelOper_exception)));
            // Index 10 pairs with giveRedGift_async. The insert calls run in ascending order with
            // no gaps, so the index of each registration matches its position in this list.
            insert(10, new rpc.OperInfo(new rpc.ResponseHandler(__giveRedGift_response), null, new rpc.ExceptionHandler(__giveRedGift_exception)));
            insert(11, new rpc.OperInfo(new rpc.ResponseHandler(__buyRedGiftTimes_response), null, new rpc.ExceptionHandler(__buyRedGiftTimes_exception)));
            insert(12, new rpc.OperInfo(new rpc.ResponseHandler(__getRedGift_response), null, new rpc.ExceptionHandler(__getRedGift_exception)));
            insert(13, new rpc.OperInfo(new rpc.ResponseHandler(__getIntimacyStore_response), null, new rpc.ExceptionHandler(__getIntimacyStore_exception)));
            insert(14, new rpc.OperInfo(new rpc.ResponseHandler(__intimacyExchange_response), null, new rpc.ExceptionHandler(__intimacyExchange_exception)));
            insert(15, new rpc.OperInfo(new rpc.ResponseHandler(__getTheMarryVideo_response), null, new rpc.ExceptionHandler(__getTheMarryVideo_exception)));
            insert(16, new rpc.OperInfo(new rpc.ResponseHandler(__replyFate_response), null, new rpc.ExceptionHandler(__replyFate_exception)));
            insert(17, new rpc.OperInfo(new rpc.ResponseHandler(__reqChooseWedding_response), null, new rpc.ExceptionHandler(__reqChooseWedding_exception)));
            insert(18, new rpc.OperInfo(new rpc.ResponseHandler(__closeMarryVideoPanel_response), null, new rpc.ExceptionHandler(__closeMarryVideoPanel_exception)));
            insert(19, new rpc.OperInfo(new rpc.ResponseHandler(__promoteMarryRing_response), null, new rpc.ExceptionHandler(__promoteMarryRing_exception)));
            // Index 20 is the highest one registered. An index outside 0 to 20 passed to __async
            // would find no entry inserted by this constructor.
            insert(20, new rpc.OperInfo(new rpc.ResponseHandler(__oneKeyPromoteMarryRing_response), null, new rpc.ExceptionHandler(__oneKeyPromoteMarryRing_exception)));
        }

        /// <summary>
        /// An operation with no request body passes null as the message. time_out defaults to 10 in
        /// whatever unit __async uses.
        /// </summary>
        public void getMarryInfo_async(int time_out = 10)
        {
            // __async receives the operation index, the request, this object and the timeout. The
            // reply later arrives through the handlers inserted for index 0.
            __async(0, null, this, time_out);
        }

        /// <summary>
        /// The request carries a MarryReqInfo, and the reply for index 1 is decoded as
        /// ReqMarryBackInfo, not as RetCode.
        /// </summary>
        public void reqMarryMe_async(msg.MarryReqInfo msg, int time_out = 10)
        {
            __async(1, msg, this, time_out);
        }

        /// <summary>
        /// replyMarryMe, chooseWeddingTime, operDivorce, buyWeddingRing, giveRedGift and
        /// buyRedGiftTimes all send a msg.Int. These sends differ only in the index passed to
        /// __async.
        /// </summary>
        public void replyMarryMe_async(msg.Int msg, int time_out = 10)
        {
            __async(2, msg, this, time_out);
        }

        /// <summary>
        /// Index 3 sends no body; the reply is decoded as MarryPartyInfo.
        /// </summary>
        public void getTodayMarryParty_async(int time_out = 10)
        {
            __async(3, null, this, time_out);
        }

        /// <summary>
        /// upgradeWedding sends no body but still gets a RetCode reply at index 4.
        /// </summary>
        public void upgradeWedding_async(int time_out = 10)
        {
            __async(4, null, this, time_out);
        }

        public void chooseWeddingTime_async(msg.Int msg, int time_out = 10)
        {
            __async(5, msg, this, time_out);
        }

        public void operDivorce_async(msg.Int msg, int time_out = 10)
        {
            __async(6, msg, this, time_out);
        }

        public void buyWeddingRing_async(msg.Int msg, int time_out = 10)
        {
            __async(7, msg, this, time_out);
        }

        public void getCurAllMarryVideo_async(int time_out = 10)
        {
            __async(8, null, this, time_out);
        }

        /// <summary>
        /// This is the only operation whose request is marryClientOperInfo and whose reply is
        /// marryOperBackInfo.
        /// </summary>
        public void marryPartyPanelOper_async(msg.marryClientOperInfo msg, int time_out = 10)
        {
            __async(9, msg, this, time_out);
        }

        public void giveRedGift_async(msg.Int msg, int time_out = 10)
        {
            __async(10, msg, this, time_out);
        }

        public void buyRedGiftTimes_async(msg.Int msg, int time_out = 10)
        {
            __async(11, msg, this, time_out);
        }

        /// <summary>
        /// The request is a RedGiftBasicInfo, but the reply at index 12 is a plain RetCode.
        /// </summary>
        public void getRedGift_async(msg.RedGiftBasicInfo msg, int time_out = 10)
        {
            __async(12, msg, this, time_out);
        }

        public void getIntimacyStore_async(int time_out = 10)
        {
            __async(13, null, this, time_out);
        }

        /// <summary>
        /// The ExchangeGoods request goes out under index 14, and its reply is decoded as RetCode.
        /// </summary>
        public void intimacyExchange_async(msg.ExchangeGoods msg, int time_out = 10)
        {
            __async(14, msg, this, time_out);
        }

        /// <summary>
        /// getTheMarryVideo and closeMarryVideoPanel both send a MyString. They differ only in
        /// index (15 and 18) and reply type (marryVideoInfo and RetCode).
        /// </summary>
        public void getTheMarryVideo_async(msg.MyString msg, int time_out = 10)
        {
            __async(15, msg, this, time_out);
        }

        /// <summary>
        /// FateInfo is sent under index 16, and the reply is a RetCode.
        /// </summary>
        public void replyFate_async(msg.FateInfo msg, int time_out = 10)
        {
            __async(16, msg, this, time_out);
        }

        /// <summary>
        /// Index 17 sends no body, like the other parameterless operations.
        /// </summary>
        public void reqChooseWedding_async(int time_out = 10)
        {
            __async(17, null, this, time_out);
        }

        public void closeMarryVideoPanel_async(msg.MyString msg, int time_out = 10)
        {
            __async(18, msg, this, time_out);
        }

        /// <summary>
        /// promoteMarryRing and oneKeyPromoteMarryRing send the same msg.Double type and decode the
        /// same RetCodeVal reply, so only index 19 or 20 separates them.
        /// </summary>
        public void promoteMarryRing_async(msg.Double msg, int time_out = 10)
        {
            __async(19, msg, this, time_out);
        }

        /// <summary>
        /// This is the last sender. Its index 20 must stay equal to the final insert call in the
        /// constructor.
        /// </summary>
        public void oneKeyPromoteMarryRing_async(msg.Double msg, int time_out = 10)
        {
            __async(20, msg, this, time_out);
        }

        /// <summary>
        /// This handler runs when the reply for index 0 arrives, with buf holding the encoded body.
        /// All 21 response handlers follow these same three steps: parse, report, dispatch.
        /// </summary>
        private void __getMarryInfo_response(rpc.ByteArray buf)
        {
            // The string names the protocol type to decode and must agree with the cast. If the
            // decoder returned a different type, the explicit cast would throw
            // InvalidCastException. A null result would pass through the cast and reach the
            // delegate as null.
            msg.PersonMarryInfo ret = (msg.PersonMarryInfo)rpc.Protocol.parseFromArray("PersonMarryInfo", buf);
            // The reply is reported to ObjectMgr before the callback, and this happens even when
            // no callback is assigned, so every parsed reply reaches ObjectMgr.
            rpc.ObjectMgr.response(ret);

            // The null check keeps an unassigned delegate from throwing NullReferenceException.
            // Without a callback, the decoded reply goes no further than ObjectMgr and the trace.
            if (getMarryInfo_response != null)
            {
                getMarryInfo_response(ret);
            }
            else
            {
                // This trace text is identical to the one on the exception path, so the log alone
                // cannot tell whether a reply or an error went unhandled.
                rpc.ObjectMgr.trace("function getMarryInfo must override!");
            }
        }

        /// <summary>
        /// The error path gets only the int code. It parses no body and does not call
        /// ObjectMgr.response, unlike the response handler.
        /// </summary>
        private void __getMarryInfo_exception(int err)
        {
            if (getMarryInfo_exception != null)
            {
                // The code is forwarded unchanged, so the delegate interprets the numeric value
                // itself.
                getMarryInfo_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getMarryInfo must override!");
            }
        }

        private void __reqMarryMe_response(rpc.ByteArray buf)
        {
            // The type name passed to the parser and the cast are both ReqMarryBackInfo; renaming
            // one without the other breaks decoding for index 1.
            msg.ReqMarryBackInfo ret = (msg.ReqMarryBackInfo)rpc.Protocol.parseFromArray("ReqMarryBackInfo", buf);
            rpc.ObjectMgr.response(ret);

            if (reqMarryMe_response != null)
            {
                reqMarryMe_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function reqMarryMe must override!");
            }
        }

        private void __reqMarryMe_exception(int err)
        {
            if (reqMarryMe_exception != null)
            {
                reqMarryMe_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function reqMarryMe must override!");
            }
        }

        private void __replyMarryMe_response(rpc.ByteArray buf)
        {
            // Many handlers decode the same RetCode type, so a wrong index in insert would still
            // parse without error. It would then silently call the wrong operation's delegate.
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (replyMarryMe_response != null)
            {
                replyMarryMe_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function replyMarryMe must override!");
            }
        }

        private void __replyMarryMe_exception(int err)
        {
            if (replyMarryMe_exception != null)
            {
                replyMarryMe_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function replyMarryMe must override!");
            }
        }

        private void __getTodayMarryParty_response(rpc.ByteArray buf)
        {
            // MarryPartyInfo is decoded only here, for index 3.
            msg.MarryPartyInfo ret = (msg.MarryPartyInfo)rpc.Protocol.parseFromArray("MarryPartyInfo", buf);
            rpc.ObjectMgr.response(ret);

            if (getTodayMarryParty_response != null)
            {
                getTodayMarryParty_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function getTodayMarryParty must override!");
            }
        }

        private void __getTodayMarryParty_exception(int err)
        {
            if (getTodayMarryParty_exception != null)
            {
                getTodayMarryParty_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getTodayMarryParty must override!");
            }
        }

        private void __upgradeWedding_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (upgradeWedding_response != null)
            {
                upgradeWedding_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function upgradeWedding must override!");
            }
        }

        private void __upgradeWedding_exception(int err)
        {
            if (upgradeWedding_exception != null)
            {
                upgradeWedding_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function upgradeWedding must override!");
            }
        }

        private void __chooseWeddingTime_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (chooseWeddingTime_response != null)
            {
                chooseWeddingTime_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function chooseWeddingTime must override!");
            }
        }

        private void __chooseWeddingTime_exception(int err)
        {
            if (chooseWeddingTime_exception != null)
            {
                chooseWeddingTime_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function chooseWeddingTime must override!");
            }
        }

        private void __operDivorce_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (operDivorce_response != null)
            {
                operDivorce_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function operDivorce must override!");
            }
        }

        private void __operDivorce_exception(int err)
        {
            if (operDivorce_exception != null)
            {
                operDivorce_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function operDivorce must override!");
            }
        }

        private void __buyWeddingRing_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (buyWeddingRing_response != null)
            {
                buyWeddingRing_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function buyWeddingRing must override!");
            }
        }

        private void __buyWeddingRing_exception(int err)
        {
            if (buyWeddingRing_exception != null)
            {
                buyWeddingRing_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function buyWeddingRing must override!");
            }
        }

        private void __getCurAllMarryVideo_response(rpc.ByteArray buf)
        {
            // The list reply is decoded under the name marryVideoInfoList, which must match its
            // lowercase spelling exactly.
            msg.marryVideoInfoList ret = (msg.marryVideoInfoList)rpc.Protocol.parseFromArray("marryVideoInfoList", buf);
            rpc.ObjectMgr.response(ret);

            if (getCurAllMarryVideo_response != null)
            {
                getCurAllMarryVideo_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function getCurAllMarryVideo must override!");
            }
        }

        private void __getCurAllMarryVideo_exception(int err)
        {
            if (getCurAllMarryVideo_exception != null)
            {
                getCurAllMarryVideo_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getCurAllMarryVideo must override!");
            }
        }

        private void __marryPartyPanelOper_response(rpc.ByteArray buf)
        {
            // The marryOperBackInfo name is also lowercase-initial and must match the registered
            // protocol type exactly.
            msg.marryOperBackInfo ret = (msg.marryOperBackInfo)rpc.Protocol.parseFromArray("marryOperBackInfo", buf);
            rpc.ObjectMgr.response(ret);

            if (marryPartyPanelOper_response != null)
            {
                marryPartyPanelOper_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function marryPartyPanelOper must override!");
            }
        }

        private void __marryPartyPanelOper_exception(int err)
        {
            if (marryPartyPanelOper_exception != null)
            {
                marryPartyPanelOper_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function marryPartyPanelOper must override!");
            }
        }

        private void __giveRedGift_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (giveRedGift_response != null)
            {
                giveRedGift_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function giveRedGift must override!");
            }
        }

        private void __giveRedGift_exception(int err)
        {
            if (giveRedGift_exception != null)
            {
                giveRedGift_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function giveRedGift must override!");
            }
        }

        private void __buyRedGiftTimes_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (buyRedGiftTimes_response != null)
            {
                buyRedGiftTimes_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function buyRedGiftTimes must override!");
            }
        }

        private void __buyRedGiftTimes_exception(int err)
        {
            if (buyRedGiftTimes_exception != null)
            {
                buyRedGiftTimes_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function buyRedGiftTimes must override!");
            }
        }

        private void __getRedGift_response(rpc.ByteArray buf)
        {
            // getRedGift sends a RedGiftBasicInfo but decodes only a RetCode here, so the callback
            // receives no gift data.
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (getRedGift_response != null)
            {
                getRedGift_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function getRedGift must override!");
            }
        }

        private void __getRedGift_exception(int err)
        {
            if (getRedGift_exception != null)
            {
                getRedGift_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getRedGift must override!");
            }
        }

        private void __getIntimacyStore_response(rpc.ByteArray buf)
        {
            // IntimacyStore is decoded only here; intimacyExchange at index 14 answers with a
            // RetCode instead.
            msg.IntimacyStore ret = (msg.IntimacyStore)rpc.Protocol.parseFromArray("IntimacyStore", buf);
            rpc.ObjectMgr.response(ret);

            if (getIntimacyStore_response != null)
            {
                getIntimacyStore_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function getIntimacyStore must override!");
            }
        }

        private void __getIntimacyStore_exception(int err)
        {
            if (getIntimacyStore_exception != null)
            {
                getIntimacyStore_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getIntimacyStore must override!");
            }
        }

        private void __intimacyExchange_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (intimacyExchange_response != null)
            {
                intimacyExchange_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function intimacyExchange must override!");
            }
        }

        private void __intimacyExchange_exception(int err)
        {
            if (intimacyExchange_exception != null)
            {
                intimacyExchange_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function intimacyExchange must override!");
            }
        }

        private void __getTheMarryVideo_response(rpc.ByteArray buf)
        {
            // This handler decodes a single marryVideoInfo, while getCurAllMarryVideo at index 8
            // decodes the list type.
            msg.marryVideoInfo ret = (msg.marryVideoInfo)rpc.Protocol.parseFromArray("marryVideoInfo", buf);
            rpc.ObjectMgr.response(ret);

            if (getTheMarryVideo_response != null)
            {
                getTheMarryVideo_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function getTheMarryVideo must override!");
            }
        }

        private void __getTheMarryVideo_exception(int err)
        {
            if (getTheMarryVideo_exception != null)
            {
                getTheMarryVideo_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getTheMarryVideo must override!");
            }
        }

        private void __replyFate_response(rpc.ByteArray buf)
        {
            // replyFate's reply, like most of the others, is a RetCode passed to the delegate as
            // it arrives.
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (replyFate_response != null)
            {
                replyFate_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function replyFate must override!");
            }
        }

        private void __replyFate_exception(int err)
        {
            if (replyFate_exception != null)
            {
                replyFate_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function replyFate must override!");
            }
        }

        private void __reqChooseWedding_response(rpc.ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (reqChooseWedding_response != null)
            {
                reqChooseWedding_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function reqChooseWedding must override!");
            }
        }

        private void __reqChooseWedding_exception(int err)
        {
            if (reqChooseWedding_exception != null)
            {
                reqChooseWedding_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function reqChooseWedding must override!");
            }
        }

        private void __closeMarryVideoPanel_response(rpc.ByteArray buf)
        {
            // The reply to closing the video panel is a RetCode decoded under index 18.
            msg.RetCode ret = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
            rpc.ObjectMgr.response(ret);

            if (closeMarryVideoPanel_response != null)
            {
                closeMarryVideoPanel_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function closeMarryVideoPanel must override!");
            }
        }

        private void __closeMarryVideoPanel_exception(int err)
        {
            if (closeMarryVideoPanel_exception != null)
            {
                closeMarryVideoPanel_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function closeMarryVideoPanel must override!");
            }
        }

        private void __promoteMarryRing_response(rpc.ByteArray buf)
        {
            // RetCodeVal is parsed by name here and for index 20 below. Both handlers pass the
            // result to ObjectMgr before their own delegate.
            msg.RetCodeVal ret = (msg.RetCodeVal)rpc.Protocol.parseFromArray("RetCodeVal", buf);
            rpc.ObjectMgr.response(ret);

            if (promoteMarryRing_response != null)
            {
                promoteMarryRing_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function promoteMarryRing must override!");
            }
        }

        private void __promoteMarryRing_exception(int err)
        {
            if (promoteMarryRing_exception != null)
            {
                promoteMarryRing_exception(err);
            }
            else
            {
                rpc.ObjectMgr.trace("function promoteMarryRing must override!");
            }
        }

        private void __oneKeyPromoteMarryRing_response(rpc.ByteArray buf)
        {
            // This handler is identical to the index 19 handler except for the delegate it calls
            // and its trace text.
            msg.RetCodeVal ret = (msg.RetCodeVal)rpc.Protocol.parseFromArray("RetCodeVal", buf);
            rpc.ObjectMgr.response(ret);

            if (oneKeyPromoteMarryRing_response != null)
            {
                oneKeyPromoteMarryRing_response(ret);
            }
            else
            {
                rpc.ObjectMgr.trace("function oneKeyPromoteMarryRing must override!");
            }
        }

        /// <summary>
        /// This is the last exception handler, registered at index 20. Its error code goes to
        /// oneKeyPromoteMarryRing_exception when that field is set.
        /// </summary>
        private void __oneKeyPromoteMarryRing_exception(int err)
        {
            if (oneKeyPromoteMarryRing_exception != null)
            {
                oneKeyPromoteMarryRing_exception(err);
            }
            else
            {
                // As on every other path, the trace here is the only sign that a failure arrived
                // without a handler.
                rpc.ObjectMgr.trace("function oneKeyPromoteMarryRing must override!");
            }
        }
    }
}
