/*
 * Carries seven values as a pooled protocol message: int32 code and day, strings bName and sName,
 * int32 index, double conditionCount and int32 awardState, in slots 0 to 6. Serialize copies each
 * field into the slot of the same position before writing. Deserialize resets, fills the slots and
 * copies them back in that order. Each slot's value member must match its type: int32_value,
 * string_value or double_value.
 */
using System;
using msg;

namespace msg
{
    public class jnhActivitySingle : ProtoMessage, IDisposable, IObjectInPool {
        public int code;
        public int day;
        /// <summary>
        /// Both strings start as "" so a freshly built message writes empty strings rather than
        /// null.
        /// </summary>
        public string bName = "";
        public string sName = "";
        public int index;
        public double conditionCount;
        public int awardState;
        
        public jnhActivitySingle()
        {
            // Seven slots, matching indexes 0 to 6; the count is set before init_fields.
            m_field_size = 7;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            code = 0;
            
            field = m_field_list[1];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            day = 0;
            
            field = m_field_list[2];
            field.field_type = (int)PDT.STRING;
            field.string_value = "";
            bName = "";
            
            field = m_field_list[3];
            field.field_type = (int)PDT.STRING;
            field.string_value = "";
            sName = "";
            
            field = m_field_list[4];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            index = 0;
            
            field = m_field_list[5];
            // conditionCount is the only double here, so slot 5 uses double_value while the other
            // numeric slots use int32_value.
            field.field_type = (int)PDT.DOUBLE;
            field.double_value = 0;
            conditionCount = 0;
            
            field = m_field_list[6];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            awardState = 0;
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<jnhActivitySingle>("jnhActivitySingle", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].int32_value = this.day;
            m_field_list[2].string_value = this.bName;
            m_field_list[3].string_value = this.sName;
            m_field_list[4].int32_value = this.index;
            // Writing conditionCount to int32_value instead would leave the DOUBLE slot carrying
            // its old value.
            m_field_list[5].double_value = this.conditionCount;
            m_field_list[6].int32_value = this.awardState;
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
            this.code = field.int32_value;
            field = m_field_list[1];
            this.day = field.int32_value;
            field = m_field_list[2];
            this.bName = field.string_value;
            field = m_field_list[3];
            this.sName = field.string_value;
            field = m_field_list[4];
            this.index = field.int32_value;
            field = m_field_list[5];
            this.conditionCount = field.double_value;
            field = m_field_list[6];
            this.awardState = field.int32_value;
        }
    }
}
