/*
 * Sends nine numbered operations and routes their replies back to caller-supplied delegates. Each
 * *_async method passes an operation index, a request message and a timeout to the inherited
 * __async. Replies come back through the handlers the constructor registers under the same index.
 * A reply buffer is parsed into a named message type, passed to ObjectMgr.response, then given to
 * the matching public *_response delegate; an error code goes to the *_exception delegate instead.
 * Callers must assign these fields before a reply arrives, because an unset field only produces a
 * trace line. Index 6 is sent without this as its target and has no handlers registered.
 */
using System;
using rpc;
using msg;

namespace idlrpc
{
    /// <summary>
    /// Relies on members reached through RpcObject (identity, netNumber, insert, __async), which
    /// this class sets up and calls but does not declare.
    /// </summary>
    public class RPCC2UDorledex : RpcObject
    {
        /// <summary>
        /// Copied into identity by the constructor; being const, its value is compiled into any
        /// code that references it.
        /// </summary>
        public const string __identity = "C2UDorledex";
        
        /// <summary>
        /// Response delegates receive the already-parsed message; several operations share RetCode
        /// and both promote operations share DorledexExp, so the type alone does not tell which
        /// call was answered.
        /// </summary>
        public delegate void getDorledex_responseHandler(msg.Dorledex msg);
        public delegate void promoteDorledex_responseHandler(msg.DorledexExp msg);
        public delegate void useQiling_responseHandler(msg.RetCode msg);
        public delegate void activateHuanxing_responseHandler(msg.RetCode msg);
        public delegate void promoteHuanxing_responseHandler(msg.RetCode msg);
        public delegate void changeMode_responseHandler(msg.RetCode msg);
        public delegate void resolve_responseHandler(msg.RetCode msg);
        public delegate void autoPromoteDorledex_responseHandler(msg.DorledexExp msg);
        /// <summary>
        /// Exception delegates get only the integer code passed to the private __*_exception
        /// methods; no request or message accompanies it.
        /// </summary>
        public delegate void getDorledex_exceptionHandler(int error);
        public delegate void promoteDorledex_exceptionHandler(int error);
        public delegate void useQiling_exceptionHandler(int error);
        public delegate void activateHuanxing_exceptionHandler(int error);
        public delegate void promoteHuanxing_exceptionHandler(int error);
        public delegate void changeMode_exceptionHandler(int error);
        public delegate void resolve_exceptionHandler(int error);
        public delegate void autoPromoteDorledex_exceptionHandler(int error);

        /// <summary>
        /// These are public fields, not events, so assigning with = replaces an earlier handler
        /// while += chains several, and every chained handler runs on each reply.
        /// </summary>
        public getDorledex_responseHandler getDorledex_response;
        public promoteDorledex_responseHandler promoteDorledex_response;
        public useQiling_responseHandler useQiling_response;
        public activateHuanxing_responseHandler activateHuanxing_response;
        public promoteHuanxing_responseHandler promoteHuanxing_response;
        public changeMode_responseHandler changeMode_response;
        public resolve_responseHandler resolve_response;
        public autoPromoteDorledex_responseHandler autoPromoteDorledex_response;
        /// <summary>
        /// If one of these stays null, a failure for that operation is only traced, so a caller
        /// that must react to errors has to set the matching field.
        /// </summary>
        public getDorledex_exceptionHandler getDorledex_exception;
        public promoteDorledex_exceptionHandler promoteDorledex_exception;
        public useQiling_exceptionHandler useQiling_exception;
        public activateHuanxing_exceptionHandler activateHuanxing_exception;
        public promoteHuanxing_exceptionHandler promoteHuanxing_exception;
        public changeMode_exceptionHandler changeMode_exception;
        public resolve_exceptionHandler resolve_exception;
        public autoPromoteDorledex_exceptionHandler autoPromoteDorledex_exception;

        /// <summary>
        /// Builds the per-index dispatch table; each OperInfo gets a reply handler in its first
        /// slot and an exception handler in its third, leaving the middle slot, which the U2C
        /// classes use for incoming calls, null.
        /// </summary>
        public RPCC2UDorledex()
        {
            identity = __identity;

            // This number pair is the reverse of the (23, 1) pair set by RPCU2CDorledex.
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

            // Index 0 must equal the index getDorledex_async sends, since that shared number is
            // what links a request to the handlers that receive its reply.
            insert(0, new OperInfo(__getDorledex_response, null, __getDorledex_exception));
            insert(1, new OperInfo(__promoteDorledex_response, null, __promoteDorledex_exception));
            insert(2, new OperInfo(__useQiling_response, null, __useQiling_exception));
            insert(3, new OperInfo(__activateHuanxing_response, null, __activateHuanxing_exception));
            insert(4, new OperInfo(__promoteHuanxing_response, null, __promoteHuanxing_exception));
            insert(5, new OperInfo(__changeMode_response, null, __changeMode_exception));
            // Index 6 gets an empty OperInfo, so the slot exists but nothing on this object
            // handles a reply or error for it; isShowMode_async sends on this index.
            insert(6, new OperInfo(null, null, null));
            insert(7, new OperInfo(__resolve_response, null, __resolve_exception));
            insert(8, new OperInfo(__autoPromoteDorledex_response, null, __autoPromoteDorledex_exception));
        }

        /// <summary>
        /// Sends operation 0 with a null message because it carries no request data; time_out
        /// defaults to 10 and is forwarded unchanged.
        /// </summary>
        public void getDorledex_async(int time_out = 10)
        {
            __async(0, null, this, time_out);
        }

        /// <summary>
        /// Passes this as the third argument, as every reply-expecting call here does; the answer
        /// is handled by __promoteDorledex_response or __promoteDorledex_exception through index 1.
        /// </summary>
        public void promoteDorledex_async(msg.Double msg, int time_out = 10)
        {
            __async(1, msg, this, time_out);
        }

        public void useQiling_async(msg.Double msg, int time_out = 10)
        {
            __async(2, msg, this, time_out);
        }

        public void activateHuanxing_async(msg.Int msg, int time_out = 10)
        {
            __async(3, msg, this, time_out);
        }

        public void promoteHuanxing_async(msg.Int msg, int time_out = 10)
        {
            __async(4, msg, this, time_out);
        }

        public void changeMode_async(msg.Int msg, int time_out = 10)
        {
            __async(5, msg, this, time_out);
        }

        /// <summary>
        /// Unlike every other call in this class, passes null in place of this, and index 6 has no
        /// registered handlers, so no response or exception delegate exists for this operation.
        /// </summary>
        public void isShowMode_async(msg.Bool msg, int time_out = 10)
        {
            __async(6, msg, null, time_out);
        }

        /// <summary>
        /// Takes a ResolveItem request but is answered with a RetCode, handled at index 7 by
        /// __resolve_response.
        /// </summary>
        public void resolve_async(msg.ResolveItem msg, int time_out = 10)
        {
            __async(7, msg, this, time_out);
        }

        /// <summary>
        /// Uses index 8 and the same Double request type as promoteDorledex_async; its reply is
        /// also parsed as DorledexExp.
        /// </summary>
        public void autoPromoteDorledex_async(msg.Double msg, int time_out = 10)
        {
            __async(8, msg, this, time_out);
        }

        /// <summary>
        /// Reply path for index 0: parse the buffer, notify ObjectMgr, then hand the message to the
        /// caller's delegate.
        /// </summary>
        private void __getDorledex_response(ByteArray buf)
        {
            // The string names the type for the parser and must agree with the cast; a mismatched
            // object makes the cast throw InvalidCastException, while a null result passes through
            // as null.
            msg.Dorledex msg = (msg.Dorledex) Protocol.parseFromArray("Dorledex", buf);

            // Runs before the caller's delegate and runs even when no delegate is set.
            ObjectMgr.response(msg);

            // With no delegate set, the parsed message is dropped after the trace call below.
            if(getDorledex_response != null)
            {
                getDorledex_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getDorledex must override!");
            }
        }

        /// <summary>
        /// Error path for index 0; it skips ObjectMgr.response, so only the caller's delegate or
        /// the trace sees the code.
        /// </summary>
        private void __getDorledex_exception(int err)
        {
            if(getDorledex_exception != null)
            {
                getDorledex_exception(err);
            }
            else
            {
                // The trace text matches the one in the response path, so a log line alone does
                // not show whether a reply or an error went unhandled.
                ObjectMgr.trace("function getDorledex must override!");
            }
        }

        /// <summary>
        /// Same parse, notify, dispatch order as __getDorledex_response, with the reply read as
        /// DorledexExp.
        /// </summary>
        private void __promoteDorledex_response(ByteArray buf)
        {
            msg.DorledexExp msg = (msg.DorledexExp) Protocol.parseFromArray("DorledexExp", buf);

            ObjectMgr.response(msg);

            if(promoteDorledex_response != null)
            {
                promoteDorledex_response(msg);
            }
            else
            {
                ObjectMgr.trace("function promoteDorledex must override!");
            }
        }

        private void __promoteDorledex_exception(int err)
        {
            if(promoteDorledex_exception != null)
            {
                promoteDorledex_exception(err);
            }
            else
            {
                ObjectMgr.trace("function promoteDorledex must override!");
            }
        }

        /// <summary>
        /// Indices 2 to 5 and 7 all parse RetCode and differ only in which delegate field they
        /// call.
        /// </summary>
        private void __useQiling_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode", buf);

            ObjectMgr.response(msg);

            if(useQiling_response != null)
            {
                useQiling_response(msg);
            }
            else
            {
                ObjectMgr.trace("function useQiling must override!");
            }
        }

        private void __useQiling_exception(int err)
        {
            if(useQiling_exception != null)
            {
                useQiling_exception(err);
            }
            else
            {
                ObjectMgr.trace("function useQiling must override!");
            }
        }

        private void __activateHuanxing_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode", buf);

            ObjectMgr.response(msg);

            if(activateHuanxing_response != null)
            {
                activateHuanxing_response(msg);
            }
            else
            {
                ObjectMgr.trace("function activateHuanxing must override!");
            }
        }

        private void __activateHuanxing_exception(int err)
        {
            if(activateHuanxing_exception != null)
            {
                activateHuanxing_exception(err);
            }
            else
            {
                ObjectMgr.trace("function activateHuanxing must override!");
            }
        }

        private void __promoteHuanxing_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode", buf);

            ObjectMgr.response(msg);

            if(promoteHuanxing_response != null)
            {
                promoteHuanxing_response(msg);
            }
            else
            {
                ObjectMgr.trace("function promoteHuanxing must override!");
            }
        }

        private void __promoteHuanxing_exception(int err)
        {
            if(promoteHuanxing_exception != null)
            {
                promoteHuanxing_exception(err);
            }
            else
            {
                ObjectMgr.trace("function promoteHuanxing must override!");
            }
        }

        private void __changeMode_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode", buf);

            ObjectMgr.response(msg);

            if(changeMode_response != null)
            {
                changeMode_response(msg);
            }
            else
            {
                ObjectMgr.trace("function changeMode must override!");
            }
        }

        private void __changeMode_exception(int err)
        {
            if(changeMode_exception != null)
            {
                changeMode_exception(err);
            }
            else
            {
                ObjectMgr.trace("function changeMode must override!");
            }
        }

        private void __resolve_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode", buf);

            ObjectMgr.response(msg);

            if(resolve_response != null)
            {
                resolve_response(msg);
            }
            else
            {
                ObjectMgr.trace("function resolve must override!");
            }
        }

        private void __resolve_exception(int err)
        {
            if(resolve_exception != null)
            {
                resolve_exception(err);
            }
            else
            {
                ObjectMgr.trace("function resolve must override!");
            }
        }

        /// <summary>
        /// Reply for index 8, parsed as DorledexExp like index 1 but dispatched only to
        /// autoPromoteDorledex_response.
        /// </summary>
        private void __autoPromoteDorledex_response(ByteArray buf)
        {
            msg.DorledexExp msg = (msg.DorledexExp) Protocol.parseFromArray("DorledexExp", buf);

            ObjectMgr.response(msg);

            if(autoPromoteDorledex_response != null)
            {
                autoPromoteDorledex_response(msg);
            }
            else
            {
                ObjectMgr.trace("function autoPromoteDorledex must override!");
            }
        }

        /// <summary>
        /// Forwards err unchanged, like the other exception handlers, and returns nothing to the
        /// dispatcher.
        /// </summary>
        private void __autoPromoteDorledex_exception(int err)
        {
            if(autoPromoteDorledex_exception != null)
            {
                autoPromoteDorledex_exception(err);
            }
            else
            {
                ObjectMgr.trace("function autoPromoteDorledex must override!");
            }
        }
    };
};
