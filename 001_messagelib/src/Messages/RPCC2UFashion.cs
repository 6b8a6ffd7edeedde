/*
 * Client-side proxy for five fashion operations, numbered 0 to 4. Index 0 requests a FashionInfo
 * without a payload. Indices 1 to 4 send a typed payload, and each of them is answered with a
 * RetCode. The constructor registers, per index, a response wrapper and an exception wrapper. A
 * response wrapper parses the reply, passes it to ObjectMgr.response, then calls the public
 * delegate if one is set and otherwise traces. Exception wrappers forward an integer code the same
 * way.
 */
using rpc;
using msg;

namespace idlrpc {
    public class RPCC2UFashion : RpcObject {
        public const string __identity = "C2UFashion";

        public RPCC2UFashion() {
            identity = __identity;
            // These are the same two numbers, in the same order, as in the other client-to-server
            // proxies. RPCU2CFashion passes them swapped.
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
            // The slot number here is what ties each _async call to its wrappers. activateFashion
            // and promoteFashion share a payload type and a reply type, so slots 1 and 2 are the
            // only thing that tells them apart.
            insert(0, new OperInfo(__reqFashionInfo_response, null, __reqFashionInfo_exception));
            insert(1, new OperInfo(__activateFashion_response, null, __activateFashion_exception));
            insert(2, new OperInfo(__promoteFashion_response, null, __promoteFashion_exception));
            insert(3, new OperInfo(__resolveFashion_response, null, __resolveFashion_exception));
            insert(4, new OperInfo(__changeFashion_response, null, __changeFashion_exception));
        }

        /// <summary>
        /// This is the only fashion operation without a payload. It passes null under index 0.
        /// </summary>
        public void reqFashionInfo_async(int time_out = 10) {
            __async(0, null, this, time_out);
        }

        /// <summary>
        /// The Int argument is cast to ProtoMessage and sent under index 1. promoteFashion_async
        /// below does the same with index 2.
        /// </summary>
        public void activateFashion_async(Int msg, int time_out = 10) {
            __async(1, (ProtoMessage)msg, this, time_out);
        }

        public void promoteFashion_async(Int msg, int time_out = 10) {
            __async(2, (ProtoMessage)msg, this, time_out);
        }

        /// <summary>
        /// resolveFashion and changeFashion each take their own message type, ResolveFashion and
        /// ChangeFashion. The call is sent under index 3 here and index 4 below.
        /// </summary>
        public void resolveFashion_async(ResolveFashion msg, int time_out = 10) {
            __async(3, (ProtoMessage)msg, this, time_out);
        }

        public void changeFashion_async(ChangeFashion msg, int time_out = 10) {
            __async(4, (ProtoMessage)msg, this, time_out);
        }

        public delegate void reqFashionInfo_responseHandler(FashionInfo msg);
        public reqFashionInfo_responseHandler reqFashionInfo_response;
        /// <summary>
        /// Only this operation replies with data beyond a RetCode. The reply is parsed as
        /// FashionInfo, which is also the type that RPCU2CFashion.upFashionInfo receives.
        /// </summary>
        private void __reqFashionInfo_response(ByteArray buf) {
            FashionInfo msg = (FashionInfo)Protocol.parseFromArray("FashionInfo", buf);
            ObjectMgr.response(msg);
            if (reqFashionInfo_response != null) {
                reqFashionInfo_response(msg);
                return;
            }
            ObjectMgr.trace("function reqFashionInfo must override!");
        }
        public delegate void activateFashion_responseHandler(RetCode msg);
        public activateFashion_responseHandler activateFashion_response;
        private void __activateFashion_response(ByteArray buf) {
            // The four command replies are all parsed under the name "RetCode". Code that assigns
            // one handler to several of these delegates cannot tell them apart from the message
            // alone.
            RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            // When the delegate is assigned, the method returns right after calling it. The trace
            // runs only when the delegate is null. ObjectMgr.response has already seen the message
            // on both paths.
            if (activateFashion_response != null) {
                activateFashion_response(msg);
                return;
            }
            ObjectMgr.trace("function activateFashion must override!");
        }
        public delegate void promoteFashion_responseHandler(RetCode msg);
        public promoteFashion_responseHandler promoteFashion_response;
        private void __promoteFashion_response(ByteArray buf) {
            RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (promoteFashion_response != null) {
                promoteFashion_response(msg);
                return;
            }
            ObjectMgr.trace("function promoteFashion must override!");
        }
        public delegate void resolveFashion_responseHandler(RetCode msg);
        public resolveFashion_responseHandler resolveFashion_response;
        private void __resolveFashion_response(ByteArray buf) {
            RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (resolveFashion_response != null) {
                resolveFashion_response(msg);
                return;
            }
            ObjectMgr.trace("function resolveFashion must override!");
        }
        public delegate void changeFashion_responseHandler(RetCode msg);
        public changeFashion_responseHandler changeFashion_response;
        private void __changeFashion_response(ByteArray buf) {
            RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (changeFashion_response != null) {
                changeFashion_response(msg);
                return;
            }
            ObjectMgr.trace("function changeFashion must override!");
        }

        /// <summary>
        /// The exception delegates take a bare int. The wrapper passes err through unchanged,
        /// without parsing or calling ObjectMgr.response.
        /// </summary>
        public delegate void reqFashionInfo_exceptionHandler(int error);
        public reqFashionInfo_exceptionHandler reqFashionInfo_exception;
        private void __reqFashionInfo_exception(int err) {
            if (reqFashionInfo_exception != null) {
                reqFashionInfo_exception(err);
                return;
            }
            ObjectMgr.trace("function reqFashionInfo must override!");
        }
        public delegate void activateFashion_exceptionHandler(int error);
        public activateFashion_exceptionHandler activateFashion_exception;
        private void __activateFashion_exception(int err) {
            if (activateFashion_exception != null) {
                activateFashion_exception(err);
                return;
            }
            ObjectMgr.trace("function activateFashion must override!");
        }
        public delegate void promoteFashion_exceptionHandler(int error);
        public promoteFashion_exceptionHandler promoteFashion_exception;
        private void __promoteFashion_exception(int err) {
            if (promoteFashion_exception != null) {
                promoteFashion_exception(err);
                return;
            }
            ObjectMgr.trace("function promoteFashion must override!");
        }
        public delegate void resolveFashion_exceptionHandler(int error);
        public resolveFashion_exceptionHandler resolveFashion_exception;
        private void __resolveFashion_exception(int err) {
            if (resolveFashion_exception != null) {
                resolveFashion_exception(err);
                return;
            }
            ObjectMgr.trace("function resolveFashion must override!");
        }
        public delegate void changeFashion_exceptionHandler(int error);
        public changeFashion_exceptionHandler changeFashion_exception;
        /// <summary>
        /// This wrapper and __changeFashion_response log the same trace text. That text alone does
        /// not reveal whether an unhandled reply or an unhandled error produced it.
        /// </summary>
        private void __changeFashion_exception(int err) {
            if (changeFashion_exception != null) {
                changeFashion_exception(err);
                return;
            }
            ObjectMgr.trace("function changeFashion must override!");
        }
    }
}
