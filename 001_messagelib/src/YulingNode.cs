/*
 * Carries four Int32 values and a repeated double list, mId, as wire fields 1 to 5. Serialize
 * binds mId to slot 4 and encodes. Deserialize resets, lets read_double_value append each received
 * double to the bound list, then takes that list back as mId and unbinds the slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class YulingNode : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 id;
        public Int32 state;
        public Int32 curVal;
        public Int32 maxVal;
        public List<double> mId = new List<double>();


        public YulingNode()
        {
            m_field_size = 5;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            id = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            state = 0;
            field = m_field_list[2];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            curVal = 0;
            field = m_field_list[3];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            maxVal = 0;
            field = m_field_list[4];
            // The array type makes write_double_value and read_double_value treat the slot as a
            // List<double> held in object_value instead of using double_value.
            field.field_type = ProtoField.TYPE_ARRAY_DOUBLE;
            mId.Clear();
            if(field.object_value == null){
                field.object_value = mId;
            }else{
                IList msgs = field.object_value as IList;
                msgs.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<YulingNode>("YulingNode", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = id;
            m_field_list[1].int32_value = state;
            m_field_list[2].int32_value = curVal;
            m_field_list[3].int32_value = maxVal;
            m_field_list[4].object_value = mId;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            id = field.int32_value;
            field = m_field_list[1];
            state = field.int32_value;
            field = m_field_list[2];
            curVal = field.int32_value;
            field = m_field_list[3];
            maxVal = field.int32_value;
            field = m_field_list[4];
            // Worked example: with mId bound by reset, two received field-5 values, 1.5 and 2.0,
            // are each appended by read_double_value, so mId ends as [1.5, 2.0]. An empty list
            // writes no entries, so nothing arrives and mId reads back empty.
            mId = field.object_value as List<double>;
            field.object_value = null;
        }   
    }
}
