/*
 * Carries one repeated string field between the public list and the ProtoField slot that the base
 * class encodes. Serialize points the slot at list before encoding. Deserialize resets, decodes
 * into the slot, then adopts the decoded list as list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
    public class ActivityList : ProtoMessage, IDisposable, IObjectInPool
    {
        public List<string> list = new List<string>();


        public ActivityList()
        {
            m_field_size = 1;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = m_field_list[0];
            field.field_type = ProtoField.TYPE_ARRAY_STRING;
            list.Clear();
            if(field.object_value == null){
                field.object_value = list;
            }else{
                IList msgs = field.object_value as IList;
                msgs.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityList>("ActivityList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = list;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            list = field.object_value as List<string>;
            // Detaching the slot means the next reset finds it null and binds it to the current
            // list, rather than emptying a list that this object still holds as list.
            field.object_value = null;
        }   
    }
}
