/*
 * BagReqId is a pooled one-slot request carrying an int bagId, which Serialize writes from slot 0
 * and Deserialize reads back after resetting.
 */
using System;

namespace msg
{
    /***
     * 获取背包
     * */
    public class BagReqId : ProtoMessage, IDisposable, IObjectInPool
    {
        //背包类型
        public int bagId;

        public BagReqId()
        {
            // The single slot, index 0, holds bagId, and reset reads it, so the count must be set
            // before init_fields.
            m_field_size = 1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoWriterStream.WIRETYPE_VARINT;
            field.int32_value = 0;
            bagId = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<BagReqId>("BagReqId", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = bagId;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            // A value the stream does not supply stays at the 0 that reset put there.
            field = m_field_list[0];
            bagId = field.int32_value;
        }
    }
}
