/*
 * Receiver for six pushed fashion messages, registered at indices 0 to 5. Each private wrapper
 * parses the ByteArray by type name and calls the public delegate with the Context and the
 * message. If the delegate is null, it writes a trace instead. It returns 0 in both cases. There
 * are no request methods or exception wrappers in this class.
 */
using rpc;
using msg;

namespace idlrpc {
    public class RPCU2CFashion : RpcObject {
        public const string __identity = "U2CFashion";

        public RPCU2CFashion() {
            identity = __identity;
            netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
            // Each slot holds the push wrapper in the middle position of OperInfo, with null on
            // both sides. The indices, not the message types, separate the handlers, because two
            // slots share a type.
            insert(0, new OperInfo(null, __upFashionInfo, null));
            insert(1, new OperInfo(null, __upFashionSark, null));
            insert(2, new OperInfo(null, __upFashion, null));
            insert(3, new OperInfo(null, __upActivateFashion, null));
            insert(4, new OperInfo(null, __upFactionShow, null));
            insert(5, new OperInfo(null, __upFashionItemList, null));
        }


        public delegate void upFashionInfoHandler(Context cont, FashionInfo msg);
        public upFashionInfoHandler upFashionInfo;
        private int __upFashionInfo(Context cont, ByteArray buf) {
            FashionInfo msg = (FashionInfo)Protocol.parseFromArray("FashionInfo", buf);
            if (upFashionInfo != null) {
                upFashionInfo(cont, msg);
            } else {
                ObjectMgr.trace("function upFashionInfo must override!");
            }
            return 0;
        }

        public delegate void upFashionSarkHandler(Context cont, FashionSark msg);
        public upFashionSarkHandler upFashionSark;
        private int __upFashionSark(Context cont, ByteArray buf) {
            FashionSark msg = (FashionSark)Protocol.parseFromArray("FashionSark", buf);
            if (upFashionSark != null) {
                upFashionSark(cont, msg);
            } else {
                ObjectMgr.trace("function upFashionSark must override!");
            }
            return 0;
        }

        public delegate void upFashionHandler(Context cont, Fashion msg);
        public upFashionHandler upFashion;
        /// <summary>
        /// The wrapper at slot 2 and __upActivateFashion at slot 3 both parse the name "Fashion". A
        /// handler cannot tell from the message which of the two pushes it came from. Only the
        /// delegate it was assigned to shows that.
        /// </summary>
        private int __upFashion(Context cont, ByteArray buf) {
            Fashion msg = (Fashion)Protocol.parseFromArray("Fashion", buf);
            if (upFashion != null) {
                upFashion(cont, msg);
            } else {
                ObjectMgr.trace("function upFashion must override!");
            }
            return 0;
        }

        public delegate void upActivateFashionHandler(Context cont, Fashion msg);
        public upActivateFashionHandler upActivateFashion;
        private int __upActivateFashion(Context cont, ByteArray buf) {
            Fashion msg = (Fashion)Protocol.parseFromArray("Fashion", buf);
            if (upActivateFashion != null) {
                upActivateFashion(cont, msg);
            } else {
                ObjectMgr.trace("function upActivateFashion must override!");
            }
            return 0;
        }

        public delegate void upFactionShowHandler(Context cont, FactionShowList msg);
        public upFactionShowHandler upFactionShow;
        private int __upFactionShow(Context cont, ByteArray buf) {
            // The delegate name upFactionShow differs from the parsed type FactionShowList. The
            // parse name and the cast must keep matching each other, not the delegate name.
            FactionShowList msg = (FactionShowList)Protocol.parseFromArray("FactionShowList", buf);
            if (upFactionShow != null) {
                upFactionShow(cont, msg);
            } else {
                ObjectMgr.trace("function upFactionShow must override!");
            }
            return 0;
        }

        public delegate void upFashionItemListHandler(Context cont, FashionItemList msg);
        public upFashionItemListHandler upFashionItemList;
        private int __upFashionItemList(Context cont, ByteArray buf) {
            FashionItemList msg = (FashionItemList)Protocol.parseFromArray("FashionItemList", buf);
            if (upFashionItemList != null) {
                upFashionItemList(cont, msg);
            } else {
                ObjectMgr.trace("function upFashionItemList must override!");
            }
            // The wrapper returns 0 even when no handler is set, as every wrapper in this class
            // does.
            return 0;
        }
    }
}
