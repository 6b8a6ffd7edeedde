/*
 * Client-side stub for three request/reply operations, numbered 0 to 2, none of which sends a
 * request body. The constructor binds each number to its reply and error callbacks. Each *_async
 * method sends under the matching number and passes this object. A reply is decoded under a fixed
 * type name, handed to ObjectMgr.response, and then given to the public *_response delegate the
 * caller set. Errors go to the *_exception delegate, and a missing delegate only leads to a trace
 * message.
 */
namespace idlrpc
{
    using rpc;

    public class RPCC2UWorldServer : RpcObject
    {
        public const string __identity = "C2UWorldServer";

        public RPCC2UWorldServer()
        {
            this.identity = RPCC2UWorldServer.__identity;
            this.netNumber = NetInfo.NET_NUMBER_toStruct(1,23);
            // Slot numbers 0, 1 and 2 must stay in step with the first argument of
            // getWorldServer_async, getPersionalRob_async and commitMinerals_async respectively.
            insert(0, new OperInfo(__getWorldServer_response, null, __getWorldServer_exception));
            insert(1, new OperInfo(__getPersionalRob_response, null, __getPersionalRob_exception));
            insert(2, new OperInfo(__commitMinerals_response, null, __commitMinerals_exception));
        }

        public void getWorldServer_async( int time_out = 10 )
        {
            __async(0, null, this, time_out); 
        }

        public void getPersionalRob_async( int time_out = 10 )
        {
            __async(1, null, this, time_out); 
        }

        public void commitMinerals_async( int time_out = 10 )
        {
            // Like the other two senders, this passes null as the request body, so commitMinerals
            // carries no data of its own.
            __async(2, null, this, time_out); 
        }

        // function: getWorldServer
        public delegate void getWorldServer_responseHandler(msg.WorldServer msg);
        /// <summary>
        /// Assign before calling getWorldServer_async; a reply that arrives while the field is null
        /// is traced and dropped.
        /// </summary>
        public getWorldServer_responseHandler getWorldServer_response;
        void __getWorldServer_response(ByteArray buf)
        {
            // The type name and the cast must name the same message; a mismatch throws at the cast
            // before ObjectMgr or the handler sees the reply.
            msg.WorldServer ret = (msg.WorldServer)Protocol.parseFromArray("WorldServer", buf);
            // Runs even when no handler is assigned, because it comes before the null check.
            ObjectMgr.response(ret);
            if(getWorldServer_response != null)
            {
                getWorldServer_response(ret);
            }
            else
            {
                ObjectMgr.trace("function getWorldServer must override!");
            }
        }
        // delegate: getWorldServer_exceptionHandler
        public delegate void getWorldServer_exceptionHandler(int error);
        public getWorldServer_exceptionHandler getWorldServer_exception;
        /// <summary>
        /// err is forwarded as received; its codes are not interpreted here.
        /// </summary>
        void __getWorldServer_exception(int err)
        {
            if(getWorldServer_exception != null)
            {
                getWorldServer_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getWorldServer must override!");
            }
        }
        // function: getPersionalRob
        public delegate void getPersionalRob_responseHandler(msg.PersionalRob msg);
        public getPersionalRob_responseHandler getPersionalRob_response;
        void __getPersionalRob_response(ByteArray buf)
        {
            msg.PersionalRob ret = (msg.PersionalRob)Protocol.parseFromArray("PersionalRob", buf);
            ObjectMgr.response(ret);
            if(getPersionalRob_response != null)
            {
                getPersionalRob_response(ret);
            }
            else
            {
                ObjectMgr.trace("function getPersionalRob must override!");
            }
        }
        // delegate: getPersionalRob_exceptionHandler
        public delegate void getPersionalRob_exceptionHandler(int error);
        public getPersionalRob_exceptionHandler getPersionalRob_exception;
        void __getPersionalRob_exception(int err)
        {
            if(getPersionalRob_exception != null)
            {
                getPersionalRob_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getPersionalRob must override!");
            }
        }
        // function: commitMinerals
        public delegate void commitMinerals_responseHandler(msg.RetCode msg);
        public commitMinerals_responseHandler commitMinerals_response;
        void __commitMinerals_response(ByteArray buf)
        {
            // commitMinerals replies with a plain RetCode rather than a dedicated message type.
            msg.RetCode ret = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(ret);
            if(commitMinerals_response != null)
            {
                commitMinerals_response(ret);
            }
            else
            {
                ObjectMgr.trace("function commitMinerals must override!");
            }
        }
        // delegate: commitMinerals_exceptionHandler
        public delegate void commitMinerals_exceptionHandler(int error);
        public commitMinerals_exceptionHandler commitMinerals_exception;
        void __commitMinerals_exception(int err)
        {
            if(commitMinerals_exception != null)
            {
                commitMinerals_exception(err);
            }
            else
            {
                ObjectMgr.trace("function commitMinerals must override!");
            }
        }
    } // class RPCC2UWorldServer
} // namespace idlrpc
