/*
 * Carries index, state, time and rebateState in slots 0 to 3 as a pooled protocol message, and
 * serves as the entry type of ZeroGiftPack's list. Three of the values are int32 and time is a
 * double. Serialize copies the fields into the slots before writing. Deserialize resets, fills the
 * slots and copies them back.
 */
using System;
using msg;

namespace msg
{
    public class ZeroGiftPackValue : ProtoMessage, IDisposable, IObjectInPool {
        public int index;
        public int state;
        public double time;
        public int rebateState;
        
        public ZeroGiftPackValue()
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
            state = 0;
            
            field = m_field_list[2];
            // Slot 2 is typed DOUBLE, so time is read and written through double_value. A value
            // such as 12.5 placed in int32_value instead would not be picked up.
            field.field_type = (int)PDT.DOUBLE;
            field.double_value = 0;
            time = 0;
            
            field = m_field_list[3];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            rebateState = 0;
        }
        
        public void Dispose ()
        {
            // Returns this instance to the pool under "ZeroGiftPackValue"; ZeroGiftPack.reset
            // calls this on every entry it drops.
            ProtoFactory.Instance().recycle_instance<ZeroGiftPackValue>("ZeroGiftPackValue", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.index;
            m_field_list[1].int32_value = this.state;
            m_field_list[2].double_value = this.time;
            m_field_list[3].int32_value = this.rebateState;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            // Resetting first makes a slot that unserialize_stream does not set read back as zero.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.index = field.int32_value;
            field = m_field_list[1];
            this.state = field.int32_value;
            field = m_field_list[2];
            this.time = field.double_value;
            field = m_field_list[3];
            this.rebateState = field.int32_value;
        }
    }
}
