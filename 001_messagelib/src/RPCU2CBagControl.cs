/*
 * Handles incoming messages on four slots, 0 to 3, each registered with only a remote handler.
 * Each handler decodes the buffer into its message type and passes it, with the Context it was
 * given, to the matching public delegate field, or writes a trace when the field is null. Unlike
 * the replies in RPCC2UBagControl, nothing here is passed to ObjectMgr.response.
 */
using rpc;
using msg;

namespace idlrpc
{
    public class RPCU2CBagControl : RpcObject
    {
        public const string __identity = "U2CBagControl";

        /// <summary>
        /// These handlers receive the Context along with the decoded message, while the reply
        /// delegates in RPCC2UBagControl get only the message.
        /// </summary>
        public delegate void updateItemByUuidHandler(Context cont, UpdateItemByUuids msg);

        public delegate void updateMoneyHandler(Context cont, Money msg);

        public delegate void updateBagSizeHandler(Context cont, UpdateBagSize msg);

        public delegate void upBagExtendParamHandler(Context cont, BagExtendParam msg);

        public RPCU2CBagControl.updateItemByUuidHandler updateItemByUuid;

        public RPCU2CBagControl.updateMoneyHandler updateMoney;

        public RPCU2CBagControl.updateBagSizeHandler updateBagSize;

        public RPCU2CBagControl.upBagExtendParamHandler upBagExtendParam;

        public RPCU2CBagControl()
        {
            base.identity = "U2CBagControl";
            // Reverses the argument pair used by RPCC2UBagControl, which is (1, 23).
            base.netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);
            // Only the middle OperInfo slot is filled: there is no response or exception callback,
            // and this class has no method that sends.
            insert(0, new OperInfo(null, new RemoteHandler(__updateItemByUuid), null));
            insert(1, new OperInfo(null, new RemoteHandler(__updateMoney), null));
            insert(2, new OperInfo(null, new RemoteHandler(__updateBagSize), null));
            insert(3, new OperInfo(null, new RemoteHandler(__upBagExtendParam), null));
        }

        private int __updateItemByUuid(Context cont, ByteArray buf)
        {
            UpdateItemByUuids updateItemByUuids = (UpdateItemByUuids)Protocol.parseFromArray("UpdateItemByUuids", buf);
            if (this.updateItemByUuid != null)
            {
                this.updateItemByUuid(cont, updateItemByUuids);
            }
            else
            {
                ObjectMgr.trace("function updateItemByUuid must override!");
            }
            // Returns 0 even when no delegate is assigned, so the return value does not show
            // whether the message was handled.
            return 0;
        }

        private int __updateMoney(Context cont, ByteArray buf)
        {
            Money money = (Money)Protocol.parseFromArray("Money", buf);
            if (this.updateMoney != null)
            {
                this.updateMoney(cont, money);
            }
            else
            {
                ObjectMgr.trace("function updateMoney must override!");
            }
            return 0;
        }

        private int __updateBagSize(Context cont, ByteArray buf)
        {
            UpdateBagSize updateBagSize = (UpdateBagSize)Protocol.parseFromArray("UpdateBagSize", buf);
            if (this.updateBagSize != null)
            {
                this.updateBagSize(cont, updateBagSize);
            }
            else
            {
                ObjectMgr.trace("function updateBagSize must override!");
            }
            return 0;
        }

        private int __upBagExtendParam(Context cont, ByteArray buf)
        {
            BagExtendParam bagExtendParam = (BagExtendParam)Protocol.parseFromArray("BagExtendParam", buf);
            if (this.upBagExtendParam != null)
            {
                this.upBagExtendParam(cont, bagExtendParam);
            }
            else
            {
                ObjectMgr.trace("function upBagExtendParam must override!");
            }
            return 0;
        }
    }
}
