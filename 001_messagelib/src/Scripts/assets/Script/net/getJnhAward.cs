/*
 * Carries an int32 day, two strings bName and sName, and an int32 sIndex in slots 0 to 3 as a
 * pooled protocol message. Serialize copies the fields into the slots before writing. Deserialize
 * resets, fills the slots and copies them back in the same order.
 */
using System;
using msg;

namespace msg
{
    public class getJnhAward : ProtoMessage, IDisposable, IObjectInPool {
        public int day;
        /// <summary>
        /// Both strings start as "" so a freshly built message writes empty strings rather than
        /// null.
        /// </summary>
        public string bName = "";
        public string sName = "";
        public int sIndex;
        
        public getJnhAward()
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
            day = 0;
            
            field = m_field_list[1];
            field.field_type = (int)PDT.STRING;
            // reset puts "" into both string slots and fields, keeping them non-null for a pooled
            // instance that is reused.
            field.string_value = "";
            bName = "";
            
            field = m_field_list[2];
            field.field_type = (int)PDT.STRING;
            field.string_value = "";
            sName = "";
            
            field = m_field_list[3];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            sIndex = 0;
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<getJnhAward>("getJnhAward", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.day;
            m_field_list[1].string_value = this.bName;
            m_field_list[2].string_value = this.sName;
            m_field_list[3].int32_value = this.sIndex;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            // Resetting first makes a slot that unserialize_stream does not set read back as zero
            // or "".
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.day = field.int32_value;
            field = m_field_list[1];
            this.bName = field.string_value;
            field = m_field_list[2];
            this.sName = field.string_value;
            field = m_field_list[3];
            this.sIndex = field.int32_value;
        }
    }
}
