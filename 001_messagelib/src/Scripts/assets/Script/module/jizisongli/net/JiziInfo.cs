/*
 * Carries an int32 code, a double remainTime and a list of JiziExchange entries in field slots 0
 * to 2 as a pooled protocol message. reset zeroes the scalars, disposes and clears every entry,
 * and binds slot 2 to the exchanges list. Serialize points the slots at the current values before
 * writing. Deserialize moves the decoded entries out of slot 2 into exchanges and detaches the
 * slot. Between resets, the list and its entries belong to this message.
 */
using System;
using msg;
using System.Collections.Generic;

namespace msg
{
    public class JiziInfo : ProtoMessage, IDisposable, IObjectInPool {
        public int code;
        public double remainTime;
        public List<JiziExchange> exchanges = new List<JiziExchange>();
        
        public JiziInfo()
        {
            // Three slots, matching indexes 0 to 2 used in reset, Serialize and Deserialize.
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
            field.field_type = (int)PDT.DOUBLE;
            field.double_value = 0;
            remainTime = 0;
            
            field = m_field_list[2];
            field.field_type = (int)PDT.ARRAY_OBJECT;
            field.field_type_name = "JiziExchange";
            // Each entry is returned to its pool before the list is emptied, so a caller must not
            // keep JiziExchange references past a reset or a Deserialize.
            if(exchanges != null && exchanges.Count > 0)
            {
                for(int i=0; i<exchanges.Count; i++)
                {
                    exchanges[i].Dispose();
                }
                exchanges.Clear();
            }
            // The slot is null on the first reset and after every Deserialize, and is then bound
            // to exchanges. If it still holds a list, for example exchanges itself after
            // Serialize, that list is only emptied.
            if(field.object_value == null)
            {
                field.object_value = exchanges;
            }
            else
            {
                var tmp = field.object_value as System.Collections.IList;
                tmp.Clear();
            }
        }
        
        public void Dispose ()
        {
            ProtoFactory.Instance().recycle_instance<JiziInfo>("JiziInfo", this);
        }
        
        public override void Serialize (ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].double_value = this.remainTime;
            // This rebinding is required because Deserialize leaves slot 2 null; without it the
            // list would not reach serialize_stream.
            m_field_list[2].object_value = this.exchanges;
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
            this.remainTime = field.double_value;
            field = m_field_list[2];
            tmp_list = field.object_value as System.Collections.IList;
            // Nulling the slot drops its reference to the decoded list; the next reset or
            // Serialize binds it to exchanges again.
            field.object_value = null;
            if(tmp_list != null)
            {
                for(int i=0; i<tmp_list.Count; i++)
                {
                    // Items are appended in decoded order, and an item that is not a JiziExchange
                    // becomes null through the as cast. Example: a decoded list of 3 items leaves
                    // exchanges with 3 entries and tmp_list empty.
                    this.exchanges.Add(tmp_list[i] as JiziExchange);
                }
                tmp_list.Clear();
            }
        }
    }
}
