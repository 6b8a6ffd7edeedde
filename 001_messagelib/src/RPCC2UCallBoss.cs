/*
 * Client-side stub for four request/reply operations, numbered 0 to 3. The constructor binds each
 * number to a private reply callback and a private error callback through insert. Each public
 * *_async method sends a request under the same number through __async and passes this object so
 * the reply can come back here. A reply's bytes are decoded by message type name, passed to
 * ObjectMgr.response, and then forwarded to the public delegate field the caller assigned. Errors
 * go to the matching *_exception field. Assign these fields before sending, or results are only
 * traced.
 */
namespace idlrpc
{
    using rpc;

    public class RPCC2UCallBoss : RpcObject
    {
        /// <summary>
        /// Fixed name that the constructor copies into identity; being const, it can be read
        /// without creating an instance.
        /// </summary>
        public const string __identity = "C2UCallBoss";

        public RPCC2UCallBoss()
        {
            this.identity = RPCC2UCallBoss.__identity;
            // The RPCU2C classes in this namespace, which handle pushed messages instead of
            // sending requests, pass the same pair in reverse order, 23,1.
            this.netNumber = NetInfo.NET_NUMBER_toStruct(1,23);
            // Each slot number must equal the first argument that the matching *_async method
            // gives __async. If these lines are renumbered without changing those calls, replies
            // reach the wrong decoder and cast. The middle slot is null because this class handles
            // no incoming request.
            insert(0, new OperInfo(__getCallBossInfo_response, null, __getCallBossInfo_exception));
            insert(1, new OperInfo(__getRankListInfo_response, null, __getRankListInfo_exception));
            insert(2, new OperInfo(__callBoss_response, null, __callBoss_exception));
            insert(3, new OperInfo(__joinBattle_response, null, __joinBattle_exception));
        }

        /// <summary>
        /// Sends no request body (null). time_out defaults to 10, in whatever unit __async uses.
        /// The result arrives only through getCallBossInfo_response or getCallBossInfo_exception,
        /// never as a return value.
        /// </summary>
        public void getCallBossInfo_async( int time_out = 10 )
        {
            __async(0, null, this, time_out); 
        }

        public void getRankListInfo_async( int time_out = 10 )
        {
            __async(1, null, this, time_out); 
        }

        public void callBoss_async( msg.Int msg, int time_out = 10 )
        {
            // This is the only operation here that carries a body; msg is handed to __async
            // unchanged as the request.
            __async(2, msg, this, time_out); 
        }

        public void joinBattle_async( int time_out = 10 )
        {
            __async(3, null, this, time_out); 
        }
        // function: getCallBossInfo
        public delegate void getCallBossInfo_responseHandler(msg.CallBossInfo msg);
        /// <summary>
        /// Public field, so `=` replaces any earlier handler and `+=` chains several; every chained
        /// handler receives the same decoded object.
        /// </summary>
        public getCallBossInfo_responseHandler getCallBossInfo_response;
        void __getCallBossInfo_response(ByteArray buf)
        {
            // The string names the wire message type and must agree with the cast type; if the
            // parsed object is of another type, the explicit cast throws InvalidCastException
            // before any handler runs.
            msg.CallBossInfo ret = (msg.CallBossInfo)Protocol.parseFromArray("CallBossInfo", buf);
            // This runs before the null check, so ObjectMgr sees every decoded reply even when no
            // handler is assigned.
            ObjectMgr.response(ret);
            if(getCallBossInfo_response != null)
            {
                getCallBossInfo_response(ret);
            }
            else
            {
                // With no handler, the reply is dropped after this trace and nothing is thrown.
                ObjectMgr.trace("function getCallBossInfo must override!");
            }
        }
        // delegate: getCallBossInfo_exceptionHandler
        public delegate void getCallBossInfo_exceptionHandler(int error);
        public getCallBossInfo_exceptionHandler getCallBossInfo_exception;
        /// <summary>
        /// err is passed through unchanged; this class does not interpret it.
        /// </summary>
        void __getCallBossInfo_exception(int err)
        {
            if(getCallBossInfo_exception != null)
            {
                getCallBossInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getCallBossInfo must override!");
            }
        }
        // function: getRankListInfo
        public delegate void getRankListInfo_responseHandler(msg.CallBossRankInfo msg);
        public getRankListInfo_responseHandler getRankListInfo_response;
        void __getRankListInfo_response(ByteArray buf)
        {
            msg.CallBossRankInfo ret = (msg.CallBossRankInfo)Protocol.parseFromArray("CallBossRankInfo", buf);
            ObjectMgr.response(ret);
            if(getRankListInfo_response != null)
            {
                getRankListInfo_response(ret);
            }
            else
            {
                ObjectMgr.trace("function getRankListInfo must override!");
            }
        }
        // delegate: getRankListInfo_exceptionHandler
        public delegate void getRankListInfo_exceptionHandler(int error);
        public getRankListInfo_exceptionHandler getRankListInfo_exception;
        void __getRankListInfo_exception(int err)
        {
            if(getRankListInfo_exception != null)
            {
                getRankListInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getRankListInfo must override!");
            }
        }
        // function: callBoss
        public delegate void callBoss_responseHandler(msg.RetCode msg);
        public callBoss_responseHandler callBoss_response;
        void __callBoss_response(ByteArray buf)
        {
            // callBoss and joinBattle both decode a RetCode, so one method can serve both response
            // fields if it does not need to tell them apart.
            msg.RetCode ret = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(ret);
            if(callBoss_response != null)
            {
                callBoss_response(ret);
            }
            else
            {
                ObjectMgr.trace("function callBoss must override!");
            }
        }
        // delegate: callBoss_exceptionHandler
        public delegate void callBoss_exceptionHandler(int error);
        public callBoss_exceptionHandler callBoss_exception;
        void __callBoss_exception(int err)
        {
            if(callBoss_exception != null)
            {
                callBoss_exception(err);
            }
            else
            {
                ObjectMgr.trace("function callBoss must override!");
            }
        }
        // function: joinBattle
        public delegate void joinBattle_responseHandler(msg.RetCode msg);
        public joinBattle_responseHandler joinBattle_response;
        void __joinBattle_response(ByteArray buf)
        {
            msg.RetCode ret = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(ret);
            if(joinBattle_response != null)
            {
                joinBattle_response(ret);
            }
            else
            {
                ObjectMgr.trace("function joinBattle must override!");
            }
        }
        // delegate: joinBattle_exceptionHandler
        public delegate void joinBattle_exceptionHandler(int error);
        public joinBattle_exceptionHandler joinBattle_exception;
        void __joinBattle_exception(int err)
        {
            if(joinBattle_exception != null)
            {
                joinBattle_exception(err);
            }
            else
            {
                ObjectMgr.trace("function joinBattle must override!");
            }
        }
    } // class RPCC2UCallBoss
} // namespace idlrpc
