/*
 * Pairs two Int32 values, day and state, as wire fields 1 and 2, and serves as the element type of
 * SignInInfo's repeated field. Members are copied into the slots before encoding and back out
 * after decoding. Dispose returns the instance to the factory pool.
 */
using System;

namespace msg
{
    public class SignInDay : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 day;
        public Int32 state;


        public SignInDay()
        {
            m_field_size = 2;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            day = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_INT32;
            field.int32_value = 0;
            state = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<SignInDay>("SignInDay", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = day;
            m_field_list[1].int32_value = state;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Zeroing first keeps absent fields at 0, because the writer omits zero Int32 values.
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            day = field.int32_value;
            field = m_field_list[1];
            state = field.int32_value;
        }   
    }
}
