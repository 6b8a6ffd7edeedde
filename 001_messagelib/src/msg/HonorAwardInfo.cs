/*
 * Holds an honor value, a list of integers and an opt value, and moves them to and from a stream
 * through the three slots of m_field_list. Serialize copies each public field into its slot and
 * then calls serialize_stream. Deserialize calls reset, reads the slots with unserialize_stream,
 * and copies them back out. hadGetList is shared with slot 1 by reference, not copied.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    public class HonorAwardInfo : ProtoMessage, IDisposable, IObjectInPool
    {
		public int honor; // field 1
		public List<int> hadGetList = new System.Collections.Generic.List<int>();
		public int opt; // field 3

        public HonorAwardInfo()
        {
			m_field_size = 3;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			honor = 0;
			m_field_list[1].field_type = 101;
			hadGetList.Clear();
			// After Deserialize this slot is null, so this step links hadGetList back in.
			// Otherwise the list the slot holds is emptied.
			if(m_field_list[1].object_value == null)
			{
			    m_field_list[1].object_value = hadGetList;
			}else{
			    (m_field_list[1].object_value as System.Collections.IList).Clear();
			}
			m_field_list[2].field_type = 1;
			m_field_list[2].int32_value = 0;
			opt = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("HonorAwardInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = honor;
		    m_field_list[1].object_value = hadGetList;
		    m_field_list[2].int32_value = opt;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            honor = fld.int32_value;

            fld = m_field_list[1];
            hadGetList = fld.object_value as System.Collections.Generic.List<int>;
            // Nulling the slot leaves the read list to hadGetList alone and makes the next reset
            // relink it.
            fld.object_value = null;

            fld = m_field_list[2];
            opt = fld.int32_value;

        }
    }
}
