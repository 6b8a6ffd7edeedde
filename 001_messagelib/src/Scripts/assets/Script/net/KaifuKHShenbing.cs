/*
 * Carries four int32 values, index, award, rank and level, in field slots 0 to 3 as a pooled
 * protocol message. Serialize copies them into the slots before writing. Deserialize resets, fills
 * the slots and copies them back. The field-to-slot order must match on both paths, or values land
 * in the wrong fields.
 */
using System;
using msg;

namespace msg
{
    public class KaifuKHShenbing : ProtoMessage, IDisposable, IObjectInPool {
        public int index;
        public int award;
        public int rank;
        public int level;
        
        public KaifuKHShenbing()
        {
            // Four slots, matching indexes 0 to 3; the count is set before init_fields.
            m_field_size = 4;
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
            award = 0;
            
            field = m_field_list[2];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            rank = 0;
            
            field = m_field_list[3];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            level = 0;
        }
        
        public void Dispose ()
        {
            // Returns this instance to the pool under "KaifuKHShenbing"; KaifuKHShenbingInfo calls
            // this on its current child while deserializing.
            ProtoFactory.Instance().recycle_instance<KaifuKHShenbing>("KaifuKHShenbing", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.award;
            m_field_list[2].int32_value = this.rank;
            m_field_list[3].int32_value = this.level;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            // Resetting first makes any slot that unserialize_stream does not set read back as
            // zero.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.index = field.int32_value;
            field = m_field_list[1];
            this.award = field.int32_value;
            field = m_field_list[2];
            this.rank = field.int32_value;
            field = m_field_list[3];
            this.level = field.int32_value;
        }
    }
}
