/*
 * Holds a string name and a list of jnhActivitySubitems in slots 0 and 1 as a pooled protocol
 * message, and serves as the entry type of kaifuJNHInfo's list. reset clears name, disposes and
 * clears every subitem, and binds slot 1 to subitems. Serialize points the slots at the current
 * values before writing. Deserialize moves the decoded subitems out of slot 1 into subitems and
 * detaches the slot.
 */
using System;
using msg;
using System.Collections.Generic;

namespace msg
{
    public class jnhActivity : ProtoMessage, IDisposable, IObjectInPool {
        public string name = "";
        public List<jnhActivitySubitems> subitems = new List<jnhActivitySubitems>();
        
        public jnhActivity()
        {
            // Two slots: the string at index 0 and the list at index 1.
            m_field_size = 2;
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
            field.field_type = (int)PDT.ARRAY_OBJECT;
            field.field_type_name = "jnhActivitySubitems";
            // Subitems are owned by this message; each is returned to its pool before the list is
            // emptied, so outside references become stale.
            if(subitems != null && subitems.Count > 0)
            {
                for(int i=0; i<subitems.Count; i++)
                {
                    subitems[i].Dispose();
                }
                subitems.Clear();
            }
            // The slot is null on the first reset and after each Deserialize, and is then bound to
            // subitems. Otherwise the list it holds is only emptied.
            if(field.object_value == null)
            {
                field.object_value = subitems;
            }
            else
            {
                var tmp = field.object_value as System.Collections.IList;
                tmp.Clear();
            }
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<jnhActivity>("jnhActivity", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].string_value = this.name;
            // Rebinding is required because Deserialize leaves slot 1 null.
            m_field_list[1].object_value = this.subitems;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList tmp_list = null;
            field = m_field_list[0];
            this.name = field.string_value;
            field = m_field_list[1];
            tmp_list = field.object_value as System.Collections.IList;
            // Nulling the slot drops its reference to the decoded list; the next reset or
            // Serialize binds it to subitems again.
            field.object_value = null;
            if(tmp_list != null)
            {
                for(int i=0; i<tmp_list.Count; i++)
                {
                    // Items are appended in decoded order; one that is not a jnhActivitySubitems
                    // becomes null. Example: 2 decoded items give subitems 2 entries and leave
                    // tmp_list empty.
                    this.subitems.Add(tmp_list[i] as jnhActivitySubitems);
                }
                tmp_list.Clear();
            }
        }
    }
}
