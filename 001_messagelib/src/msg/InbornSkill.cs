/*
 * Holds a skill id and a level as two INT32 ProtoField slots of a pooled message. Serialize copies
 * both into the slots before serialize_stream. Deserialize resets them to 0, runs
 * unserialize_stream and reads the slots back. InbornIdx.reset disposes these objects through
 * Dispose, which hands them to ProtoFactory under "InbornSkill".
 */
using System;

namespace msg
{
    public class InbornSkill : ProtoMessage, IDisposable, IObjectInPool
    {
        public int skillId = 0;
        public int level = 0;

        public InbornSkill()
        {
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
            this.skillId = 0;
            field = m_field_list[1];
            field.field_type = (ulong)(FieldType.TYPE_INT32);
            field.int32_value = 0;
            this.level = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<InbornSkill>("InbornSkill", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.skillId;
            m_field_list[1].int32_value = this.level;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first means a reused instance starts from 0 before the stream is read.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.skillId = field.int32_value;
            field = m_field_list[1];
            this.level = field.int32_value;
        }
    }
}
