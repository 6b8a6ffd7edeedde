/*
 * Carries an int32 code, a double endTime and a list of ZeroGiftPackValue entries in slots 0 to 2
 * as a pooled protocol message. reset zeroes the scalars, disposes and clears every entry, and
 * binds slot 2 to list. Serialize points the slots at the current values before writing.
 * Deserialize moves the decoded entries from slot 2 into list and detaches the slot, so the
 * entries belong to this message until the next reset.
 */
using System;
using msg;
using System.Collections.Generic;

namespace msg
{
    public class ZeroGiftPack : ProtoMessage, IDisposable, IObjectInPool {
        public int code;
        public double endTime;
        public List<ZeroGiftPackValue> list = new List<ZeroGiftPackValue>();
        
        public ZeroGiftPack()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }
        
        public void reset()
        {
            ProtoField field = null;
            field = m_field_list[0];
            field.field_type = (int)PDT.INT32;
            field.int32_value = 0;
            code = 0;
            
            field = m_field_list[1];
            // Slot 1 is typed DOUBLE, so endTime travels through double_value; Serialize and
            // Deserialize must use the same member.
            field.field_type = (int)PDT.DOUBLE;
            field.double_value = 0;
            endTime = 0;
            
            field = m_field_list[2];
            field.field_type = (int)PDT.ARRAY_OBJECT;
            field.field_type_name = "ZeroGiftPackValue";
            // The message owns its entries: each is returned to its pool before the list is
            // emptied, so references a caller kept become stale.
            if(list != null && list.Count > 0)
            {
                for(int i=0; i<list.Count; i++)
                {
                    list[i].Dispose();
                }
                list.Clear();
            }
            // The slot is null on the first reset and after each Deserialize, and is then bound to
            // list. Otherwise the list it holds, list itself after Serialize, is only emptied.
            if(field.object_value == null)
            {
                field.object_value = list;
            }
            else
            {
                var tmp = field.object_value as System.Collections.IList;
                tmp.Clear();
            }
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<ZeroGiftPack>("ZeroGiftPack", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].double_value = this.endTime;
            // Rebinding is required because Deserialize leaves slot 2 null.
            m_field_list[2].object_value = this.list;
            serialize_stream(stream);
        }
        
        public override void Deserialize (ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            System.Collections.IList tmp_list = null;
            field = m_field_list[0];
            this.code = field.int32_value;
            field = m_field_list[1];
            this.endTime = field.double_value;
            field = m_field_list[2];
            tmp_list = field.object_value as System.Collections.IList;
            // Nulling the slot drops its reference to the decoded list; the next reset or
            // Serialize binds it to list again.
            field.object_value = null;
            if(tmp_list != null)
            {
                for(int i=0; i<tmp_list.Count; i++)
                {
                    // Items are appended in decoded order; one that is not a ZeroGiftPackValue
                    // becomes null. Example: 4 decoded items give list 4 entries and leave
                    // tmp_list empty.
                    this.list.Add(tmp_list[i] as ZeroGiftPackValue);
                }
                tmp_list.Clear();
            }
        }
    }
}
