/*
 * Uses the same slot scheme as the other generated messages, with four slots: three Int32 values
 * at wire numbers 1 to 3 and a double at 4. Serialize pushes the members into the slots before
 * encoding. Deserialize zeroes, decodes and pulls the values back. Dispose returns the instance to
 * the factory pool.
 */
using System;

namespace msg
{
    public class ExpSupplicate : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 num;
        public Int32 total;
        public Int32 gold;
        public double exp;


        public ExpSupplicate()
        {
            m_field_size = 4;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            num = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            total = 0;
            field = m_field_list[2];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            gold = 0;
            field = m_field_list[3];
            // The type must stay TYPE_DOUBLE so that both directions go through write_double_value
            // and read_double_value; exp is taken from double_value, not int32_value.
            field.field_type = ProtoField.TYPE_DOUBLE;
            field.double_value = 0;
            exp = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ExpSupplicate>("ExpSupplicate", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = num;
            m_field_list[1].int32_value = total;
            m_field_list[2].int32_value = gold;
            m_field_list[3].double_value = exp;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Clears values left from earlier use, which omitted zero Int32 fields would otherwise
            // keep.
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            num = field.int32_value;
            field = m_field_list[1];
            total = field.int32_value;
            field = m_field_list[2];
            gold = field.int32_value;
            field = m_field_list[3];
            exp = field.double_value;
        }   
    }
}
