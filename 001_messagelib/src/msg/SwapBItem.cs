/*
 * Describes one swap with a type, an index and a string identifier in three ProtoField slots of a
 * pooled message. Serialize copies the members into the slots before serialize_stream. Deserialize
 * resets them to 0 and an empty string, runs unserialize_stream and reads the slots back. Dispose
 * hands the instance to ProtoFactory under "SwapBItem".
 */
using System;

namespace msg
{
    public class SwapBItem : ProtoMessage, IDisposable, IObjectInPool
    {
        public int swapType = 0;
        public int index = 0;
        public string uuid = "";

        public SwapBItem()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.swapType = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.index = 0;
            // The string slot is cleared to an empty string, not null, matching uuid.
            field = m_field_list[2];
            field.field_type = (ulong)(FieldType.TYPE_STRING);
            field.string_value = "";
            this.uuid = "";
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<SwapBItem>("SwapBItem", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.swapType;
            m_field_list[1].int32_value = this.index;
            m_field_list[2].string_value = this.uuid;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.swapType = field.int32_value;
            field = m_field_list[1];
            this.index = field.int32_value;
            field = m_field_list[2];
            // uuid takes whatever string the slot holds after decoding, starting from the empty
            // string set by reset.
            this.uuid = field.string_value;
        }
    }
}
