/*
 * Receives seven numbered incoming calls and hands each to a public delegate. The constructor
 * registers the private __up* methods in the middle slot of OperInfo under indices 0 to 6. Each
 * method parses the buffer into its message type and passes it, with the Context, to the matching
 * public delegate. Nothing here sends requests or calls ObjectMgr.response, and every handler
 * returns 0 whether or not a delegate was set.
 */
using rpc;
using msg;

namespace idlrpc
{
    /// <summary>
    /// Uses identity, netNumber and insert reached through RpcObject.
    /// </summary>
    public class RPCU2CDorledex : RpcObject
    {
        public const string __identity = "U2CDorledex";
        
        /// <summary>
        /// Every handler receives the Context given to the private method alongside the parsed
        /// message.
        /// </summary>
        public delegate void upDorledexHandler(Context cont, msg.Dorledex msg);
        public delegate void upDorledexBaseHandler(Context cont, msg.DorledexBase msg);
        public delegate void upQilingHandler(Context cont, msg.Items msg);
        public delegate void upDorledexSkillHandler(Context cont, msg.DorledexSkill msg);
        public delegate void upDorledexHuanXingHandler(Context cont, msg.DorledexHuanXing msg);
        public delegate void upShowIdHandler(Context cont, msg.Int msg);
        public delegate void upIsShowModeHandler(Context cont, msg.Bool msg);

        /// <summary>
        /// Assign these before calls arrive; an unset field makes the incoming message be traced
        /// and dropped.
        /// </summary>
        public upDorledexHandler upDorledex;
        public upDorledexBaseHandler upDorledexBase;
        public upQilingHandler upQiling;
        public upDorledexSkillHandler upDorledexSkill;
        public upDorledexHuanXingHandler upDorledexHuanXing;
        public upShowIdHandler upShowId;
        public upIsShowModeHandler upIsShowMode;

        /// <summary>
        /// Only the middle OperInfo slot is filled, the one with the (Context, ByteArray) to int
        /// shape; reply and error slots stay null.
        /// </summary>
        public RPCU2CDorledex()
        {
            identity = __identity;

            // The reverse of the (1, 23) pair used by RPCC2UDorledex.
            netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

            // Indices 0 to 6 are contiguous and each has a handler, unlike the empty index 6 in
            // RPCC2UDorledex.
            insert(0, new OperInfo(null, __upDorledex, null));
            insert(1, new OperInfo(null, __upDorledexBase, null));
            insert(2, new OperInfo(null, __upQiling, null));
            insert(3, new OperInfo(null, __upDorledexSkill, null));
            insert(4, new OperInfo(null, __upDorledexHuanXing, null));
            insert(5, new OperInfo(null, __upShowId, null));
            insert(6, new OperInfo(null, __upIsShowMode, null));
        }

        /// <summary>
        /// Parses the buffer as Dorledex and passes it with the Context to upDorledex.
        /// </summary>
        private int __upDorledex(Context cont, ByteArray buf)
        {
            // The parser name and the cast type must agree, or the cast throws.
            msg.Dorledex msg = (msg.Dorledex) Protocol.parseFromArray("Dorledex", buf);

            if(upDorledex != null)
            {
                upDorledex(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upDorledex must override!");
            }

            // Returns 0 on both branches, so whoever dispatches this call cannot tell whether a
            // delegate ran.
            return 0;
        }

        private int __upDorledexBase(Context cont, ByteArray buf)
        {
            msg.DorledexBase msg = (msg.DorledexBase) Protocol.parseFromArray("DorledexBase", buf);

            if(upDorledexBase != null)
            {
                upDorledexBase(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upDorledexBase must override!");
            }

            return 0;
        }

        private int __upQiling(Context cont, ByteArray buf)
        {
            msg.Items msg = (msg.Items) Protocol.parseFromArray("Items", buf);

            if(upQiling != null)
            {
                upQiling(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upQiling must override!");
            }

            return 0;
        }

        private int __upDorledexSkill(Context cont, ByteArray buf)
        {
            msg.DorledexSkill msg = (msg.DorledexSkill) Protocol.parseFromArray("DorledexSkill", buf);

            if(upDorledexSkill != null)
            {
                upDorledexSkill(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upDorledexSkill must override!");
            }

            return 0;
        }

        private int __upDorledexHuanXing(Context cont, ByteArray buf)
        {
            msg.DorledexHuanXing msg = (msg.DorledexHuanXing) Protocol.parseFromArray("DorledexHuanXing", buf);

            if(upDorledexHuanXing != null)
            {
                upDorledexHuanXing(cont, msg);
            }
            else
            {
                ObjectMgr.trace("function upDorledexHuanXing must override!");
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
        /// Last registered handler, index 6; it parses a Bool, the same type isShowMode_async sends
        /// in RPCC2UDorledex.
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
