/*
 * Receives seven numbered incoming calls and hands each to a public delegate. The constructor
 * registers the private __up* methods under indices 0 to 6 in the middle OperInfo slot. Each
 * method parses its buffer into the named message type and forwards it with the Context to the
 * matching public delegate, or traces when none is set. All handlers return 0 and none calls
 * ObjectMgr.response.
 */
using rpc;
using msg;

namespace idlrpc
{
    /// <summary>
    /// Relies on identity, netNumber and insert reached through RpcObject.
    /// </summary>
    public class RPCU2CWing : RpcObject
    {
        public const string __identity = "U2CWing";
        
        /// <summary>
        /// Each delegate gets the call's Context plus the parsed message.
        /// </summary>
        public delegate void upWingHandler(Context cont, msg.Wing msg);
        public delegate void upWingBaseHandler(Context cont, msg.WingBase msg);
        public delegate void upFeatherHandler(Context cont, msg.Items msg);
        public delegate void upWingSkillHandler(Context cont, msg.WingSkill msg);
        public delegate void upWingHuanXingHandler(Context cont, msg.WingHuanXing msg);
        public delegate void upShowIdHandler(Context cont, msg.Int msg);
        public delegate void upIsShowModeHandler(Context cont, msg.Bool msg);

        /// <summary>
        /// Unset fields mean the incoming message is traced and discarded.
        /// </summary>
        public upWingHandler upWing;
        public upWingBaseHandler upWingBase;
        public upFeatherHandler upFeather;
        public upWingSkillHandler upWingSkill;
        public upWingHuanXingHandler upWingHuanXing;
        public upShowIdHandler upShowId;
        public upIsShowModeHandler upIsShowMode;

        /// <summary>
        /// Fills only the incoming-call slot of each OperInfo; the reply and error slots are null.
        /// </summary>
        public RPCU2CWing()
        {
            identity = __identity;

            // Reversed relative to the (1, 23) pair in RPCC2UWing.
            netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

            // Indices 0 to 6 each map to a handler; changing an index moves which message type
            // that number is parsed as.
            insert(0, new OperInfo(null, __upWing, null));
            insert(1, new OperInfo(null, __upWingBase, null));
            insert(2, new OperInfo(null, __upFeather, null));
            insert(3, new OperInfo(null, __upWingSkill, null));
            insert(4, new OperInfo(null, __upWingHuanXing, null));
            insert(5, new OperInfo(null, __upShowId, null));
            insert(6, new OperInfo(null, __upIsShowMode, null));
        }

        /// <summary>
        /// Parses Wing and forwards it with the Context to upWing.
        /// </summary>
        private int __upWing(Context cont, ByteArray buf)
        {
            // The name string must match the cast type, otherwise the cast throws.
            msg.Wing msg = (msg.Wing) Protocol.parseFromArray("Wing", buf);

            if(upWing != null)
            {
                upWing(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upWing must override!");
            }

            // Always 0, whether or not upWing was set.
            return 0;
        }

        private int __upWingBase(Context cont, ByteArray buf)
        {
            msg.WingBase msg = (msg.WingBase) Protocol.parseFromArray("WingBase", buf);

            if(upWingBase != null)
            {
                upWingBase(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upWingBase must override!");
            }

            return 0;
        }

        private int __upFeather(Context cont, ByteArray buf)
        {
            msg.Items msg = (msg.Items) Protocol.parseFromArray("Items", buf);

            if(upFeather != null)
            {
                upFeather(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upFeather must override!");
            }

            return 0;
        }

        private int __upWingSkill(Context cont, ByteArray buf)
        {
            msg.WingSkill msg = (msg.WingSkill) Protocol.parseFromArray("WingSkill", buf);

            if(upWingSkill != null)
            {
                upWingSkill(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upWingSkill must override!");
            }

            return 0;
        }

        private int __upWingHuanXing(Context cont, ByteArray buf)
        {
            msg.WingHuanXing msg = (msg.WingHuanXing) Protocol.parseFromArray("WingHuanXing", buf);

            if(upWingHuanXing != null)
            {
                upWingHuanXing(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upWingHuanXing must override!");
            }

            return 0;
        }

        private int __upShowId(Context cont, ByteArray buf)
        {
            msg.Int msg = (msg.Int) Protocol.parseFromArray("Int", buf);

            if(upShowId != null)
            {
                upShowId(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upShowId must override!");
            }

            return 0;
        }

        /// <summary>
        /// Index 6 handler; parses a Bool, the same type isShowMode_async sends from RPCC2UWing.
        /// </summary>
        private int __upIsShowMode(Context cont, ByteArray buf)
        {
            msg.Bool msg = (msg.Bool) Protocol.parseFromArray("Bool", buf);

            if(upIsShowMode != null)
            {
                upIsShowMode(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upIsShowMode must override!");
            }

            return 0;
        }
    };
};
