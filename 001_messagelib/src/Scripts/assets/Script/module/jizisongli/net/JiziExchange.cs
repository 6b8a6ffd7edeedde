/*
 * Packs two int32 values, index and remainCount, into field slots 0 and 1 as a pooled protocol
 * message. Serialize copies the public fields into the slots and then calls serialize_stream.
 * Deserialize runs reset, lets unserialize_stream fill the slots, and copies the slots back into
 * the fields.
 */
using System;
using msg;

namespace msg
{
    public class JiziExchange : ProtoMessage, IDisposable, IObjectInPool {
        public int index;
        public int remainCount;
        
        public JiziExchange()
        {
            // reset indexes slots 0 and 1, so the slot count is set before init_fields and reset
            // run.
            m_field_size = 2;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            index = 0;
            
            field = m_field_list[1];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            remainCount = 0;
        }
        
        public void Dispose ()
        {
            // Hands this instance back to ProtoFactory's pool under the name "JiziExchange"; the
            // public fields are not cleared here. JiziInfo.reset calls this on every entry it
            // drops.
            ProtoFactory.Instance().recycle_instance<JiziExchange>("JiziExchange", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.remainCount;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            // Resetting first means a slot that unserialize_stream does not set reads back as
            // zero, not as a value left from the previous message.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.index = field.int32_value;
            field = m_field_list[1];
            this.remainCount = field.int32_value;
        }
    }
}
