/*
 * Maps two integers, code and state, onto two INT32 ProtoField slots of a pooled message.
 * Serialize copies them into the slots before serialize_stream. Deserialize resets both to 0, lets
 * unserialize_stream fill the slots and reads back what they hold. Dispose returns the instance to
 * ProtoFactory under "DownResInfo".
 */
using System;

namespace msg
{
    public class DownResInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code = 0;
        public int state = 0;

        public DownResInfo()
        {
            // The slot count is set before init_fields builds the slot list from it.
            m_field_size = 2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.code = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.state = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<DownResInfo>("DownResInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].int32_value = this.state;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first means a reused instance starts from 0 before the stream is read.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.code = field.int32_value;
            field = m_field_list[1];
            this.state = field.int32_value;
        }
    }
}
