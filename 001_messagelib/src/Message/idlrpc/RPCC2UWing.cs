/*
 * Sends nine numbered operations and routes their replies back to caller-supplied delegates, using
 * the same request and reply scheme as RPCC2UDorledex. Each *_async call forwards an index, a
 * message and a timeout to __async. The constructor registers private reply and error handlers
 * under those same indices. Replies are parsed by type name, reported to ObjectMgr.response, then
 * passed to the public *_response field; error codes go straight to the *_exception field. Fields
 * left unset only trigger a trace message. Index 6 has an empty registration and is sent with null
 * as its target.
 */
using System;
using rpc;
using msg;

namespace idlrpc
{
    /// <summary>
    /// Depends on identity, netNumber, insert and __async being reachable through RpcObject.
    /// </summary>
    public class RPCC2UWing : RpcObject
    {
        /// <summary>
        /// Stored into identity when an instance is constructed.
        /// </summary>
        public const string __identity = "C2UWing";
        
        /// <summary>
        /// Reply delegates take the parsed message; RetCode is shared by five operations and
        /// wingExp by both promote operations, so handlers cannot tell the call apart from the
        /// type.
        /// </summary>
        public delegate void getWing_responseHandler(msg.Wing msg);
        public delegate void promoteWing_responseHandler(msg.wingExp msg);
        public delegate void useFeather_responseHandler(msg.RetCode msg);
        public delegate void activateHuanxing_responseHandler(msg.RetCode msg);
        public delegate void promoteHuanxing_responseHandler(msg.RetCode msg);
        public delegate void changeMode_responseHandler(msg.RetCode msg);
        public delegate void resolve_responseHandler(msg.RetCode msg);
        public delegate void autoPromoteWing_responseHandler(msg.wingExp msg);
        /// <summary>
        /// Error delegates see only the integer code delivered to the matching __*_exception
        /// method.
        /// </summary>
        public delegate void getWing_exceptionHandler(int error);
        public delegate void promoteWing_exceptionHandler(int error);
        public delegate void useFeather_exceptionHandler(int error);
        public delegate void activateHuanxing_exceptionHandler(int error);
        public delegate void promoteHuanxing_exceptionHandler(int error);
        public delegate void changeMode_exceptionHandler(int error);
        public delegate void resolve_exceptionHandler(int error);
        public delegate void autoPromoteWing_exceptionHandler(int error);

        /// <summary>
        /// Plain public delegate fields: = overwrites any handler already assigned, += adds
        /// another, and all attached handlers run per reply.
        /// </summary>
        public getWing_responseHandler getWing_response;
        public promoteWing_responseHandler promoteWing_response;
        public useFeather_responseHandler useFeather_response;
        public activateHuanxing_responseHandler activateHuanxing_response;
        public promoteHuanxing_responseHandler promoteHuanxing_response;
        public changeMode_responseHandler changeMode_response;
        public resolve_responseHandler resolve_response;
        public autoPromoteWing_responseHandler autoPromoteWing_response;
        /// <summary>
        /// An unset error field means the failure is traced and otherwise ignored.
        /// </summary>
        public getWing_exceptionHandler getWing_exception;
        public promoteWing_exceptionHandler promoteWing_exception;
        public useFeather_exceptionHandler useFeather_exception;
        public activateHuanxing_exceptionHandler activateHuanxing_exception;
        public promoteHuanxing_exceptionHandler promoteHuanxing_exception;
        public changeMode_exceptionHandler changeMode_exception;
        public resolve_exceptionHandler resolve_exception;
        public autoPromoteWing_exceptionHandler autoPromoteWing_exception;

        /// <summary>
        /// Fills indices 0 to 8; each OperInfo puts the reply handler first and the exception
        /// handler third, with the middle slot null.
        /// </summary>
        public RPCC2UWing()
        {
            identity = __identity;

            // The pair is reversed relative to RPCU2CWing, which sets (23, 1).
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

            // The index here must stay in step with getWing_async, which sends on 0; renumbering
            // one side alone would send replies to another operation's handlers.
            insert(0, new OperInfo(__getWing_response, null, __getWing_exception));
            insert(1, new OperInfo(__promoteWing_response, null, __promoteWing_exception));
            insert(2, new OperInfo(__useFeather_response, null, __useFeather_exception));
            insert(3, new OperInfo(__activateHuanxing_response, null, __activateHuanxing_exception));
            insert(4, new OperInfo(__promoteHuanxing_response, null, __promoteHuanxing_exception));
            insert(5, new OperInfo(__changeMode_response, null, __changeMode_exception));
            // Index 6 is registered with no handlers at all, which lines up with isShowMode_async.
            insert(6, new OperInfo(null, null, null));
            insert(7, new OperInfo(__resolve_response, null, __resolve_exception));
            insert(8, new OperInfo(__autoPromoteWing_response, null, __autoPromoteWing_exception));
        }

        /// <summary>
        /// No request data, so the message argument is null; time_out defaults to 10 and goes to
        /// __async as given.
        /// </summary>
        public void getWing_async(int time_out = 10)
        {
            __async(0, null, this, time_out);
        }

        /// <summary>
        /// Index 1; the reply is parsed as wingExp by __promoteWing_response.
        /// </summary>
        public void promoteWing_async(msg.Double msg, int time_out = 10)
        {
            __async(1, msg, this, time_out);
        }

        public void useFeather_async(msg.Double msg, int time_out = 10)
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
        /// Passes null where the other calls pass this, and index 6 has no reply or error handler
        /// here, so this call has no delegates to set.
        /// </summary>
        public void isShowMode_async(msg.Bool msg, int time_out = 10)
        {
            __async(6, msg, null, time_out);
        }

        /// <summary>
        /// A ResolveItem request answered by a RetCode at index 7.
        /// </summary>
        public void resolve_async(msg.ResolveItem msg, int time_out = 10)
        {
            __async(7, msg, this, time_out);
        }

        /// <summary>
        /// Index 8 takes the same Double request type as promoteWing_async and its reply is also
        /// parsed as wingExp.
        /// </summary>
        public void autoPromoteWing_async(msg.Double msg, int time_out = 10)
        {
            __async(8, msg, this, time_out);
        }

        /// <summary>
        /// Handles replies for index 0: parse, notify ObjectMgr, then dispatch to getWing_response.
        /// </summary>
        private void __getWing_response(ByteArray buf)
        {
            // The name string must match the cast type; a different object type makes the cast
            // throw, and a null result reaches the delegate as null.
            msg.Wing msg = (msg.Wing) Protocol.parseFromArray("Wing", buf);

            // Called before and regardless of the caller's delegate.
            ObjectMgr.response(msg);

            if(getWing_response != null)
            {
                getWing_response(msg);
            }
            else
            {
                ObjectMgr.trace("function getWing must override!");
            }
        }

        /// <summary>
        /// Error path for index 0; ObjectMgr.response is not called here.
        /// </summary>
        private void __getWing_exception(int err)
        {
            if(getWing_exception != null)
            {
                getWing_exception(err);
            }
            else
            {
                // Same trace text as the reply path, so the log does not distinguish an unhandled
                // reply from an unhandled error.
                ObjectMgr.trace("function getWing must override!");
            }
        }

        /// <summary>
        /// The parser is given the lowercase name wingExp, matching the type in the cast below.
        /// </summary>
        private void __promoteWing_response(ByteArray buf)
        {
            msg.wingExp msg = (msg.wingExp) Protocol.parseFromArray("wingExp", buf);

            ObjectMgr.response(msg);

            if(promoteWing_response != null)
            {
                promoteWing_response(msg);
            }
            else
            {
                ObjectMgr.trace("function promoteWing must override!");
            }
        }

        private void __promoteWing_exception(int err)
        {
            if(promoteWing_exception != null)
            {
                promoteWing_exception(err);
            }
            else
            {
                ObjectMgr.trace("function promoteWing must override!");
            }
        }

        /// <summary>
        /// Indices 2 to 5 and 7 parse RetCode and differ only in the delegate they invoke.
        /// </summary>
        private void __useFeather_response(ByteArray buf)
        {
            msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode", buf);

            ObjectMgr.response(msg);

            if(useFeather_response != null)
            {
                useFeather_response(msg);
            }
            else
            {
                ObjectMgr.trace("function useFeather must override!");
            }
        }

        private void __useFeather_exception(int err)
        {
            if(useFeather_exception != null)
            {
                useFeather_exception(err);
            }
            else
            {
                ObjectMgr.trace("function useFeather must override!");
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
        /// Reply for index 8, parsed as wingExp and given only to autoPromoteWing_response.
        /// </summary>
        private void __autoPromoteWing_response(ByteArray buf)
        {
            msg.wingExp msg = (msg.wingExp) Protocol.parseFromArray("wingExp", buf);

            ObjectMgr.response(msg);

            if(autoPromoteWing_response != null)
            {
                autoPromoteWing_response(msg);
            }
            else
            {
                ObjectMgr.trace("function autoPromoteWing must override!");
            }
        }

        /// <summary>
        /// Passes err through unchanged; nothing is returned to the dispatcher.
        /// </summary>
        private void __autoPromoteWing_exception(int err)
        {
            if(autoPromoteWing_exception != null)
            {
                autoPromoteWing_exception(err);
            }
            else
            {
                ObjectMgr.trace("function autoPromoteWing must override!");
            }
        }
    };
};
