/*
 * Three Int32 values at wire fields 1 to 3, used as the elements of GiftPackLevelInfo's repeated
 * field. Serialize copies the members into the slots and encodes them. Deserialize zeroes, decodes
 * and copies the values back. Dispose returns the instance to the factory pool, and
 * GiftPackLevelInfo.reset calls it for each element.
 */
using System;

namespace msg
{
    public class GiftPackState : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 index;
        public Int32 state;
        public Int32 remainNum;


        public GiftPackState()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            index = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            state = 0;
            field = m_field_list[2];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            remainNum = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<GiftPackState>("GiftPackState", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            m_field_list[1].int32_value = state;
            m_field_list[2].int32_value = remainNum;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Zero values are never written, so an index of 0 on the sender sends no field 1, and
            // only this reset makes index read back as 0.
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            index = field.int32_value;
            field = m_field_list[1];
            state = field.int32_value;
            field = m_field_list[2];
            remainNum = field.int32_value;
        }   
    }
}
