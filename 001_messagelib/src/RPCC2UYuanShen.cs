/*
 * Client-side stub for five request/reply operations, numbered 0 to 4. The constructor binds each
 * number to a reply callback and an error callback. Each *_async method sends its message body, or
 * null for getYuanShenInfo, under the same number through __async, and passes this object. A
 * reply's bytes are parsed by type name, cast, reported to ObjectMgr.response, and then forwarded
 * to the public *_response delegate; errors go to the *_exception delegate. If a delegate is
 * unset, the event is only traced.
 */
namespace idlrpc
{
    using rpc;

    public class RPCC2UYuanShen : RpcObject
    {
        public const string __identity = "C2UYuanShen";

        public RPCC2UYuanShen()
        {
            this.identity = RPCC2UYuanShen.__identity;
            this.netNumber = NetInfo.NET_NUMBER_toStruct(1,23);
            // The order here defines the numbering used by the senders below: 0 getYuanShenInfo, 1
            // useYuanShenItem, 2 yuanShenEatItem, 3 openYuanShen, 4 yuanShenAutoEatItem. Keep both
            // sides in step when adding or moving an operation.
            insert(0, new OperInfo(__getYuanShenInfo_response, null, __getYuanShenInfo_exception));
            insert(1, new OperInfo(__useYuanShenItem_response, null, __useYuanShenItem_exception));
            insert(2, new OperInfo(__yuanShenEatItem_response, null, __yuanShenEatItem_exception));
            insert(3, new OperInfo(__openYuanShen_response, null, __openYuanShen_exception));
            insert(4, new OperInfo(__yuanShenAutoEatItem_response, null, __yuanShenAutoEatItem_exception));
        }

        public void getYuanShenInfo_async( int time_out = 10 )
        {
            // The only operation in this class that sends no body.
            __async(0, null, this, time_out); 
        }

        public void useYuanShenItem_async( msg.YuanShenUse msg, int time_out = 10 )
        {
            // msg goes to __async unchanged as the request body for operation 1.
            __async(1, msg, this, time_out); 
        }

        public void yuanShenEatItem_async( msg.YuanShenEatItemList msg, int time_out = 10 )
        {
            // Takes YuanShenEatItemList, whereas yuanShenAutoEatItem_async takes EatItemList; the
            // two are different message types.
            __async(2, msg, this, time_out); 
        }

        public void openYuanShen_async( msg.Int msg, int time_out = 10 )
        {
            // openYuanShen sends a plain Int as its request.
            __async(3, msg, this, time_out); 
        }

        public void yuanShenAutoEatItem_async( msg.EatItemList msg, int time_out = 10 )
        {
            // This operation has its own reply type, YuanShenAutoEatResult, unlike operations 1
            // and 2, which share YuanShenResult.
            __async(4, msg, this, time_out); 
        }
        // function: getYuanShenInfo
        public delegate void getYuanShenInfo_responseHandler(msg.YuanShenPanelInfo msg);
        /// <summary>
        /// Public delegate field: `=` replaces the handler, `+=` adds one, and all added handlers
        /// receive the same decoded panel object.
        /// </summary>
        public getYuanShenInfo_responseHandler getYuanShenInfo_response;
        void __getYuanShenInfo_response(ByteArray buf)
        {
            // The string must name the same message as the cast type; otherwise the cast throws
            // before ObjectMgr or the handler runs.
            msg.YuanShenPanelInfo ret = (msg.YuanShenPanelInfo)Protocol.parseFromArray("YuanShenPanelInfo", buf);
            // Comes before the null check, so every decoded reply reaches ObjectMgr whether or not
            // a handler is set.
            ObjectMgr.response(ret);
            if(getYuanShenInfo_response != null)
            {
                getYuanShenInfo_response(ret);
            }
            else
            {
                // Without a handler, the decoded reply goes no further than ObjectMgr and this
                // trace; no exception is raised.
                ObjectMgr.trace("function getYuanShenInfo must override!");
            }
        }
        // delegate: getYuanShenInfo_exceptionHandler
        public delegate void getYuanShenInfo_exceptionHandler(int error);
        public getYuanShenInfo_exceptionHandler getYuanShenInfo_exception;
        void __getYuanShenInfo_exception(int err)
        {
            if(getYuanShenInfo_exception != null)
            {
                getYuanShenInfo_exception(err);
            }
            else
            {
                ObjectMgr.trace("function getYuanShenInfo must override!");
            }
        }
        // function: useYuanShenItem
        public delegate void useYuanShenItem_responseHandler(msg.YuanShenResult msg);
        public useYuanShenItem_responseHandler useYuanShenItem_response;
        void __useYuanShenItem_response(ByteArray buf)
        {
            msg.YuanShenResult ret = (msg.YuanShenResult)Protocol.parseFromArray("YuanShenResult", buf);
            ObjectMgr.response(ret);
            if(useYuanShenItem_response != null)
            {
                useYuanShenItem_response(ret);
            }
            else
            {
                ObjectMgr.trace("function useYuanShenItem must override!");
            }
        }
        // delegate: useYuanShenItem_exceptionHandler
        public delegate void useYuanShenItem_exceptionHandler(int error);
        public useYuanShenItem_exceptionHandler useYuanShenItem_exception;
        void __useYuanShenItem_exception(int err)
        {
            if(useYuanShenItem_exception != null)
            {
                useYuanShenItem_exception(err);
            }
            else
            {
                ObjectMgr.trace("function useYuanShenItem must override!");
            }
        }
        // function: yuanShenEatItem
        public delegate void yuanShenEatItem_responseHandler(msg.YuanShenResult msg);
        public yuanShenEatItem_responseHandler yuanShenEatItem_response;
        void __yuanShenEatItem_response(ByteArray buf)
        {
            // Decodes the same YuanShenResult type as useYuanShenItem, so one handler method can
            // be assigned to both fields.
            msg.YuanShenResult ret = (msg.YuanShenResult)Protocol.parseFromArray("YuanShenResult", buf);
            ObjectMgr.response(ret);
            if(yuanShenEatItem_response != null)
            {
                yuanShenEatItem_response(ret);
            }
            else
            {
                ObjectMgr.trace("function yuanShenEatItem must override!");
            }
        }
        // delegate: yuanShenEatItem_exceptionHandler
        public delegate void yuanShenEatItem_exceptionHandler(int error);
        public yuanShenEatItem_exceptionHandler yuanShenEatItem_exception;
        void __yuanShenEatItem_exception(int err)
        {
            if(yuanShenEatItem_exception != null)
            {
                yuanShenEatItem_exception(err);
            }
            else
            {
                ObjectMgr.trace("function yuanShenEatItem must override!");
            }
        }
        // function: openYuanShen
        public delegate void openYuanShen_responseHandler(msg.YuanShenOpenInfo msg);
        public openYuanShen_responseHandler openYuanShen_response;
        void __openYuanShen_response(ByteArray buf)
        {
            // openYuanShen sends an Int but receives a YuanShenOpenInfo.
            msg.YuanShenOpenInfo ret = (msg.YuanShenOpenInfo)Protocol.parseFromArray("YuanShenOpenInfo", buf);
            ObjectMgr.response(ret);
            if(openYuanShen_response != null)
            {
                openYuanShen_response(ret);
            }
            else
            {
                ObjectMgr.trace("function openYuanShen must override!");
            }
        }
        // delegate: openYuanShen_exceptionHandler
        public delegate void openYuanShen_exceptionHandler(int error);
        public openYuanShen_exceptionHandler openYuanShen_exception;
        void __openYuanShen_exception(int err)
        {
            if(openYuanShen_exception != null)
            {
                openYuanShen_exception(err);
            }
            else
            {
                ObjectMgr.trace("function openYuanShen must override!");
            }
        }
        // function: yuanShenAutoEatItem
        public delegate void yuanShenAutoEatItem_responseHandler(msg.YuanShenAutoEatResult msg);
        public yuanShenAutoEatItem_responseHandler yuanShenAutoEatItem_response;
        void __yuanShenAutoEatItem_response(ByteArray buf)
        {
            msg.YuanShenAutoEatResult ret = (msg.YuanShenAutoEatResult)Protocol.parseFromArray("YuanShenAutoEatResult", buf);
            ObjectMgr.response(ret);
            if(yuanShenAutoEatItem_response != null)
            {
                yuanShenAutoEatItem_response(ret);
            }
            else
            {
                ObjectMgr.trace("function yuanShenAutoEatItem must override!");
            }
        }
        // delegate: yuanShenAutoEatItem_exceptionHandler
        public delegate void yuanShenAutoEatItem_exceptionHandler(int error);
        public yuanShenAutoEatItem_exceptionHandler yuanShenAutoEatItem_exception;
        void __yuanShenAutoEatItem_exception(int err)
        {
            // err is forwarded unchanged; this class assigns no meaning to error codes.
            if(yuanShenAutoEatItem_exception != null)
            {
                yuanShenAutoEatItem_exception(err);
            }
            else
            {
                ObjectMgr.trace("function yuanShenAutoEatItem must override!");
            }
        }
    } // class RPCC2UYuanShen
} // namespace idlrpc
