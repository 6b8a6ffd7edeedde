/*
 * Holds name, index, conditionCount, maxValue and awardState in slots 0 to 4 as a pooled protocol
 * message, and serves as the entry type of jnhActivity's list. name is a string, index and
 * awardState are int32, and conditionCount and maxValue are doubles. Serialize copies the fields
 * into the slots before writing. Deserialize resets, fills the slots and copies them back in
 * order.
 */
using System;
using msg;

namespace msg
{
    public class jnhActivitySubitems : ProtoMessage, IDisposable, IObjectInPool {
        /// <summary>
        /// Starts as "" so a freshly built message writes an empty string rather than null.
        /// </summary>
        public string name = "";
        public int index;
        public double conditionCount;
        public double maxValue;
        public int awardState;
        
        public jnhActivitySubitems()
        {
            // Five slots, matching indexes 0 to 4; the count is set before init_fields.
            m_field_size = 5;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (int)PDT.STRING;
            field.string_value = "";
            name = "";
            
            field = m_field_list[1];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            index = 0;
            
            field = m_field_list[2];
            // Slots 2 and 3 are both DOUBLE, so conditionCount and maxValue go through
            // double_value. Swapping their indexes in one method but not the other would exchange
            // the two values.
            field.field_type = (int)PDT.DOUBLE;
            field.double_value = 0;
            conditionCount = 0;
            
            field = m_field_list[3];
            field.field_type = (int)PDT.DOUBLE;
            field.double_value = 0;
            maxValue = 0;
            
            field = m_field_list[4];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            awardState = 0;
        }
        
        public void Dispose ()
        {
            // Returns this instance to the pool under "jnhActivitySubitems"; jnhActivity.reset
            // calls this on every subitem it drops.
            ProtoFactory.Instance().recycle_instance<jnhActivitySubitems>("jnhActivitySubitems", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].string_value = this.name;
            m_field_list[1].int32_value = this.index;
            m_field_list[2].double_value = this.conditionCount;
            m_field_list[3].double_value = this.maxValue;
            m_field_list[4].int32_value = this.awardState;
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
            this.name = field.string_value;
            field = m_field_list[1];
            this.index = field.int32_value;
            field = m_field_list[2];
            this.conditionCount = field.double_value;
            field = m_field_list[3];
            this.maxValue = field.double_value;
            field = m_field_list[4];
            this.awardState = field.int32_value;
        }
    }
}
