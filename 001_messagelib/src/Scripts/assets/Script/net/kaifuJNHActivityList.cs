/*
 * Holds an int32 curDay and a list of kaifuJNHInfo entries in slots 0 and 1 as a pooled protocol
 * message. This is the outer layer of the nesting kaifuJNHInfo, jnhActivity, jnhActivitySubitems.
 * reset zeroes curDay, disposes and clears every entry, and binds slot 1 to allActivityList.
 * Serialize points the slots at the current values before writing. Deserialize moves the decoded
 * entries from slot 1 into allActivityList and detaches the slot.
 */
using System;
using msg;
using System.Collections.Generic;

namespace msg
{
    public class kaifuJNHActivityList : ProtoMessage, IDisposable, IObjectInPool {
        public int curDay;
        public List<kaifuJNHInfo> allActivityList = new List<kaifuJNHInfo>();
        
        public kaifuJNHActivityList()
        {
            // Two slots: the int32 at index 0 and the list at index 1.
            m_field_size = 2;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            curDay = 0;
            
            field = m_field_list[1];
            field.field_type = (int)PDT.ARRAY_OBJECT;
            field.field_type_name = "kaifuJNHInfo";
            // Entries are owned by this message; each is returned to its pool before the list is
            // emptied, so outside references to them become stale.
            if(allActivityList != null && allActivityList.Count > 0)
            {
                for(int i=0; i<allActivityList.Count; i++)
                {
                    allActivityList[i].Dispose();
                }
                allActivityList.Clear();
            }
            // The slot is null on the first reset and after each Deserialize, and is then bound to
            // allActivityList. Otherwise the list it holds is only emptied.
            if(field.object_value == null)
            {
                field.object_value = allActivityList;
            }
            else
            {
                var tmp = field.object_value as System.Collections.IList;
                tmp.Clear();
            }
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<kaifuJNHActivityList>("kaifuJNHActivityList", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.curDay;
            // Rebinding is required because Deserialize leaves slot 1 null.
            m_field_list[1].object_value = this.allActivityList;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList tmp_list = null;
            field = m_field_list[0];
            this.curDay = field.int32_value;
            field = m_field_list[1];
            tmp_list = field.object_value as System.Collections.IList;
            // Nulling the slot drops its reference to the decoded list; the next reset or
            // Serialize binds it to allActivityList again.
            field.object_value = null;
            if(tmp_list != null)
            {
                for(int i=0; i<tmp_list.Count; i++)
                {
                    // Entries are appended in decoded order; one that is not a kaifuJNHInfo
                    // becomes null. Example: 7 decoded entries give allActivityList 7 items and
                    // leave tmp_list empty.
                    this.allActivityList.Add(tmp_list[i] as kaifuJNHInfo);
                }
                tmp_list.Clear();
            }
        }
    }
}
