/*
 * Holds a status code and a repeated list of GiftPackState sub-messages as wire fields 1 and 2.
 * Serialize hands array to the slot, so write_message_value encodes each element. Deserialize
 * collects the decoded elements from the slot into array. The contained GiftPackState objects are
 * owned here: reset disposes them back to the pool before reuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class GiftPackLevelInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public Int32 code;
        public List<GiftPackState> array = new List<GiftPackState>();


        public GiftPackLevelInfo()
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
            code = 0;
            field = m_field_list[1];
            field.field_type = ProtoField.TYPE_ARRAY_MSG;
            field.field_type_name = @"GiftPackState";
            // Each element is disposed before the clear so that pooled GiftPackState instances go
            // back to the factory; references taken from array before a reset should not be used
            // after it.
            if (array != null && array.Count > 0){
                for(int i = 0; i < array.Count; ++i){
                    GiftPackState msg = array[i];
                    msg.Dispose();
                }
                array.Clear();
            }
            if(field.object_value == null){
                field.object_value = array;
            }else{
                IList msgs = field.object_value as IList;
                msgs.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<GiftPackLevelInfo>("GiftPackLevelInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = code;
            m_field_list[1].object_value = array;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList  msgs = null;
            field = m_field_list[0];
            code = field.int32_value;
            field = m_field_list[1];
            // read_message_value gathers decoded elements in an ArrayList, and array is a
            // List<GiftPackState>, not an ArrayList. Decoding therefore fills a separate list,
            // which is copied into array here and then emptied.
            msgs = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (msgs != null){
                for(int i = 0; i < msgs.Count; ++i){
                    array.Add(msgs[i] as GiftPackState);
                }
                msgs.Clear();
            }
        }   
    }
}
