/*
 * Wraps a status code and two nested messages, CopperSupplicate and ExpSupplicate, as wire fields
 * 1 to 3. Serialize places both sub-objects in their slots so that write_message_value encodes
 * them in place. On decode, read_message_value builds new sub-objects, and Deserialize swaps them
 * in for the old ones, which it returns to the pool.
 */
using System;

namespace msg
{
    public class SupplicateInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 code;
        public CopperSupplicate copper = ProtoFactory.Instance().create_instance(@"CopperSupplicate") as CopperSupplicate;
        public ExpSupplicate exp = ProtoFactory.Instance().create_instance(@"ExpSupplicate") as ExpSupplicate;


        public SupplicateInfo()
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
            code = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_MSG;
            field.field_type_name = @"CopperSupplicate";
            // An existing sub-object is reset and kept rather than replaced; a new one is created
            // only when the member is null.
            if (copper != null){
                copper.reset();
            }else{
                copper = ProtoFactory.Instance().create_instance(field.field_type_name) as CopperSupplicate;
            }
            field.object_value = copper;
            field = m_field_list[2];
            field.field_type = ProtoField.TYPE_MSG;
            field.field_type_name = @"ExpSupplicate";
            if (exp != null){
                exp.reset();
            }else{
                exp = ProtoFactory.Instance().create_instance(field.field_type_name) as ExpSupplicate;
            }
            field.object_value = exp;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<SupplicateInfo>("SupplicateInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = code;
            m_field_list[1].object_value = copper;
            m_field_list[2].object_value = exp;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            code = field.int32_value;
            field = m_field_list[1];
            // When field 2 was present, read_message_value replaced the slot's object with a newly
            // created CopperSupplicate. The instance held until now is therefore disposed and the
            // new one adopted, and clearing the slot stops it from sharing that object with
            // copper.
            if (copper != null){
                copper.Dispose();
            }
            copper = field.object_value as CopperSupplicate;
            field.object_value = null;
            field = m_field_list[2];
            if (exp != null){
                exp.Dispose();
            }
            exp = field.object_value as ExpSupplicate;
            field.object_value = null;
        }   
    }
}
