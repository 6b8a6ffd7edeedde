/*
 * Client-side proxy for a second login endpoint with two operations, pulse and thirdLogin. The
 * constructor puts their private reply callbacks in slots 0 and 1, and the *_async methods send
 * through __async with this as the callback object. Parsed replies and error codes are forwarded
 * to delegate fields the caller assigns.
 */
namespace idlrpc
{
    public class RPCCGLogin: rpc.RpcObject
    {
        public const string __identity = "CGLogin";

        public RPCCGLogin()
        {
            identity    = __identity;
            netNumber   = rpc.NetInfo.NET_NUMBER_toStruct(1, 22);

            // Here pulse has a response and an exception handler in slot 0, so its SysTime reply
            // is delivered, unlike the handler-less slot 0 of RPCC2LLogin.
            insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__pulse_response),
                null
                , new rpc.ExceptionHandler(__pulse_exception)
                ));
            insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__thirdLogin_response),
                null
                , new rpc.ExceptionHandler(__thirdLogin_exception)
                ));
        }

        public delegate void pulse_responseHandler(msg.SysTime msg);
        public delegate void pulse_exceptionHandler(int error);

        public delegate void thirdLogin_responseHandler(msg.LoginThirdR msg);
        public delegate void thirdLogin_exceptionHandler(int error);

        public pulse_responseHandler pulse_response;
        public thirdLogin_responseHandler thirdLogin_response;

        public pulse_exceptionHandler pulse_exception;
        public thirdLogin_exceptionHandler thirdLogin_exception;

        /// <summary>
        /// pulse sends a SysTime and parses the reply as a SysTime, and passes this so the reply
        /// can be routed back.
        /// </summary>
        public void pulse_async(msg.SysTime msg, 
            int time_out = 10)
        {
            __async(0, msg, this, time_out);
        }

        public void thirdLogin_async(msg.LoginThird msg, 
            int time_out = 10)
        {
            __async(1, msg, this, time_out);
        }

        private void __pulse_response(rpc.ByteArray buf)
        {
            msg.SysTime msg = (msg.SysTime)rpc.Protocol.parseFromArray("SysTime", buf);
            // ObjectMgr.response gets the parsed reply before the delegate check, so it is
            // reported even when pulse_response is null.
            rpc.ObjectMgr.response(msg);

            if (pulse_response != null)
            {
                pulse_response(msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function pulse must override!");
            }
        }
        /// <summary>
        /// The error code reaches pulse_exception unchanged; without a delegate it is only traced.
        /// </summary>
        private void __pulse_exception(int err)
        {
            if (pulse_exception != null)
            {
                pulse_exception((int)err);
            }
            else
            {
                rpc.ObjectMgr.trace("function pulse must override!");
            }
        }

        private void __thirdLogin_response(rpc.ByteArray buf)
        {
            msg.LoginThirdR msg = (msg.LoginThirdR)rpc.Protocol.parseFromArray("LoginThirdR", buf);
            rpc.ObjectMgr.response(msg);

            if (thirdLogin_response != null)
            {
                thirdLogin_response(msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function thirdLogin must override!");
            }
        }
        private void __thirdLogin_exception(int err)
        {
            if (thirdLogin_exception != null)
            {
                thirdLogin_exception((int)err);
            }
            else
            {
                rpc.ObjectMgr.trace("function thirdLogin must override!");
            }
        }

    }
}
