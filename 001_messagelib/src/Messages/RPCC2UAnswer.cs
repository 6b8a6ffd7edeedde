/*
 * Client-side proxy for three operations, numbered 0 to 2, built the same way as the achievement
 * proxy. Each _async method sends its index with an optional payload. The constructor ties that
 * index to a response wrapper, which parses the reply, calls ObjectMgr.response and then the
 * public delegate. It also ties the index to an exception wrapper, which forwards an integer code.
 * An unassigned delegate only produces a trace line.
 */
using rpc;
using msg;

namespace idlrpc {
    public class RPCC2UAnswer : RpcObject {
        public const string __identity = "C2UAnswer";

        public RPCC2UAnswer() {
            identity = __identity;
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
            // Slots 0, 1 and 2 must match the indices used in reqCrazyAnswerInfo_async,
            // chooseAnswer_async and reqAnswerBoard_async. Each entry holds the response wrapper,
            // then null, then the exception wrapper.
            insert(0, new OperInfo(__reqCrazyAnswerInfo_response, null, __reqCrazyAnswerInfo_exception));
            insert(1, new OperInfo(__chooseAnswer_response, null, __chooseAnswer_exception));
            insert(2, new OperInfo(__reqAnswerBoard_response, null, __reqAnswerBoard_exception));
        }

        public void reqCrazyAnswerInfo_async(int time_out = 10) {
            __async(0, null, this, time_out);
        }

        /// <summary>
        /// chooseAnswer is the only operation in this class with a payload. The ChooseInfo argument
        /// is cast to ProtoMessage and sent under index 1.
        /// </summary>
        public void chooseAnswer_async(ChooseInfo msg, int time_out = 10) {
            __async(1, (ProtoMessage)msg, this, time_out);
        }

        public void reqAnswerBoard_async(int time_out = 10) {
            __async(2, null, this, time_out);
        }

        public delegate void reqCrazyAnswerInfo_responseHandler(CrazyAnswerInfo msg);
        public reqCrazyAnswerInfo_responseHandler reqCrazyAnswerInfo_response;
        private void __reqCrazyAnswerInfo_response(ByteArray buf) {
            CrazyAnswerInfo msg = (CrazyAnswerInfo)Protocol.parseFromArray("CrazyAnswerInfo", buf);
            ObjectMgr.response(msg);
            if (reqCrazyAnswerInfo_response != null) {
                reqCrazyAnswerInfo_response(msg);
                return;
            }
            ObjectMgr.trace("function reqCrazyAnswerInfo must override!");
        }
        public delegate void chooseAnswer_responseHandler(RetCode msg);
        public chooseAnswer_responseHandler chooseAnswer_response;
        private void __chooseAnswer_response(ByteArray buf) {
            // The reply is parsed by the name "RetCode". The same name appears in several other
            // proxies, so nothing in the parsed message ties it to chooseAnswer.
            RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response(msg);
            if (chooseAnswer_response != null) {
                chooseAnswer_response(msg);
                return;
            }
            ObjectMgr.trace("function chooseAnswer must override!");
        }
        public delegate void reqAnswerBoard_responseHandler(AnswerBoardList msg);
        public reqAnswerBoard_responseHandler reqAnswerBoard_response;
        private void __reqAnswerBoard_response(ByteArray buf) {
            // The board reply is parsed as an AnswerBoardList. A handler assigned to
            // reqAnswerBoard_response must take that type, as the delegate signature above
            // requires.
            AnswerBoardList msg = (AnswerBoardList)Protocol.parseFromArray("AnswerBoardList", buf);
            ObjectMgr.response(msg);
            if (reqAnswerBoard_response != null) {
                reqAnswerBoard_response(msg);
                return;
            }
            ObjectMgr.trace("function reqAnswerBoard must override!");
        }

        public delegate void reqCrazyAnswerInfo_exceptionHandler(int error);
        public reqCrazyAnswerInfo_exceptionHandler reqCrazyAnswerInfo_exception;
        /// <summary>
        /// This wrapper does not call ObjectMgr.response. With no delegate assigned, it writes the
        /// same trace text as __reqCrazyAnswerInfo_response.
        /// </summary>
        private void __reqCrazyAnswerInfo_exception(int err) {
            if (reqCrazyAnswerInfo_exception != null) {
                reqCrazyAnswerInfo_exception(err);
                return;
            }
            ObjectMgr.trace("function reqCrazyAnswerInfo must override!");
        }
        public delegate void chooseAnswer_exceptionHandler(int error);
        public chooseAnswer_exceptionHandler chooseAnswer_exception;
        private void __chooseAnswer_exception(int err) {
            if (chooseAnswer_exception != null) {
                chooseAnswer_exception(err);
                return;
            }
            ObjectMgr.trace("function chooseAnswer must override!");
        }
        public delegate void reqAnswerBoard_exceptionHandler(int error);
        public reqAnswerBoard_exceptionHandler reqAnswerBoard_exception;
        private void __reqAnswerBoard_exception(int err) {
            if (reqAnswerBoard_exception != null) {
                reqAnswerBoard_exception(err);
                return;
            }
            ObjectMgr.trace("function reqAnswerBoard must override!");
        }
    }
}
