using rpc;

namespace idlrpc
{
    public class RPCC2UMall : RpcObject
    {
        public const string __identity = "C2UMall";

        public getStore_responseHandler getStore_response;
        public buyGoods_responseHandler buyGoods_response;
        public getStore_exceptionHandler getStore_exception;
        public buyGoods_exceptionHandler buyGoods_exception;

        public RPCC2UMall()
        {
            identity = "C2UMall";
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

            insert(0, new OperInfo(new ResponseHandler(__getStore_response),
                                   null,
                                   new ExceptionHandler(__getStore_exception)));
            insert(1, new OperInfo(new ResponseHandler(__buyGoods_response),
                                   null,
                                   new ExceptionHandler(__buyGoods_exception)));
        }

        public delegate void getStore_responseHandler(msg.Store msg);
        public delegate void getStore_exceptionHandler(int error);

        public delegate void buyGoods_responseHandler(msg.RetCode msg);
        public delegate void buyGoods_exceptionHandler(int error);

        public void getStore_async(msg.StoreReqId msg, int time_out = 10)
             {
             __async(0, msg, this, time_out);
             }
         public void buyGoods_async(msg.BuyGoods msg, int time_out = 10)
             {
             __async(1, msg, this, time_out);
             }

        private void __getStore_response(ByteArray buf)
        {
            msg.Store store = (msg.Store)Protocol.parseFromArray("Store", buf);
            ObjectMgr.response((msg.Store)store);
            if (getStore_response != null)
            {
                getStore_response(store);
            }
            else
                ObjectMgr.trace("function getStore must override!");
        }
        private void __getStore_exception(int err)
        {
            if (getStore_exception != null)
            {
                getStore_exception(err);
            }
            else
                ObjectMgr.trace("function getStore must override!");
        }
        private void __buyGoods_response(ByteArray buf)
        {
            msg.RetCode retCode = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response((msg.RetCode)retCode);
            if (buyGoods_response != null)
            {
                buyGoods_response(retCode);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
        private void __buyGoods_exception(int err)
        {
            if (buyGoods_exception != null)
            {
                buyGoods_exception(err);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
    }

    public class RPCC2UMallEx : RpcObject
    {
        public const string __identity = "C2UMallEx";

        public buyGoods_exceptionHandler buyGoods_exception;
        public buyGoods_responseHandler buyGoods_response;

        public RPCC2UMallEx()
        {
            identity = "C2UMallEx";
            netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

            insert(0, new OperInfo(new ResponseHandler(__buyGoods_response),
                                   null,
                                   new ExceptionHandler(__buyGoods_exception)));
        }

        public delegate void buyGoods_responseHandler(msg.RetCode msg);
        public delegate void buyGoods_exceptionHandler(int error);

        public void buyGoods_async(msg.BuyGoods msg, int time_out = 10)
             {
             __async(0, msg, this, time_out);
             }

        private void __buyGoods_response(ByteArray buf)
        {
            msg.RetCode retCode = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
            ObjectMgr.response((msg.RetCode)retCode);
            if (buyGoods_response != null)
            {
                buyGoods_response(retCode);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
        private void __buyGoods_exception(int err)
        {
            if (buyGoods_exception != null)
            {
                buyGoods_exception(err);
            }
            else
                ObjectMgr.trace("function buyGoods must override!");
        }
    }

    public class RPCU2CMall : RpcObject
    {
        public const string __identity = "U2CMall";

        public updateStoreHandler updateStore;
        public updateBuyRecordHandler updateBuyRecord;

        public RPCU2CMall()
        {
            identity = "U2CMall";
            netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

            insert(0, new OperInfo(null,
                                   new RemoteHandler(__updateStore),
                                   null));
            insert(1, new OperInfo(null,
                                   new RemoteHandler(__updateBuyRecord),
                                   null));
        }

        public delegate void updateStoreHandler(Context cont, msg.Store msg);
        public delegate void updateBuyRecordHandler(Context cont, msg.BuyRecord msg);

        private int __updateStore(Context cont, ByteArray buf)
        {
            msg.Store store = (msg.Store)Protocol.parseFromArray("Store", buf);
            if (updateStore != null)
            {
                updateStore(cont, store);
            }
            else
                ObjectMgr.trace("function updateStore must override!");
            return 0;
        }
        private int __updateBuyRecord(Context cont, ByteArray buf)
        {
            msg.BuyRecord record = (msg.BuyRecord)Protocol.parseFromArray("BuyRecord", buf);
            if (updateBuyRecord != null)
            {
                updateBuyRecord(cont, record);
            }
            else
                ObjectMgr.trace("function updateBuyRecord must override!");
            return 0;
        }
    }
}
