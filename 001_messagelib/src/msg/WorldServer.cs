/*
 * Pairs a state int and a time double with a list of SingleServer entries across three slots, with
 * the list in the middle slot, 1, between the two scalars. Serialize copies state and nextTm in
 * and points slot 1 at list before writing. Deserialize resets, reads, copies the scalars out, and
 * moves the read entries into list.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    public class WorldServer : ProtoMessage, IDisposable, IObjectInPool
    {
		public int state; // field 1
		public List<SingleServer> list = new System.Collections.Generic.List<SingleServer>();
		public double nextTm; // field 3

        public WorldServer()
        {
			m_field_size = 3;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			state = 0;
			m_field_list[1].field_type = 108;
			m_field_list[1].field_type_name = "SingleServer";
			// Held entries are disposed before the list is emptied, which hands each to
			// ProtoFactory's recycle_instance.
			if(list != null && list.Count > 0)
			{
				for(int i=0; i<list.Count; ++i)
				{
				    list[i].Dispose();
				}
				list.Clear();
			}
			if(m_field_list[1].object_value == null)
			{
			    m_field_list[1].object_value = list;
			}else{
			    (m_field_list[1].object_value as System.Collections.IList).Clear();
			}
			m_field_list[2].field_type = 6;
			m_field_list[2].double_value = 0;
			nextTm = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("WorldServer", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = state;
		    m_field_list[1].object_value = list;
		    m_field_list[2].double_value = nextTm;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            state = fld.int32_value;

            fld = m_field_list[1];
            var lst1 = fld.object_value as System.Collections.IList;
            // Nulling the slot makes the next reset link list back into it.
            fld.object_value = null;
            if(lst1 != null) {
				for(int i=0; i<lst1.Count; i++) {
				    // The as cast adds null for any entry that is not a SingleServer.
				    list.Add(lst1[i] as SingleServer);
				}
            lst1.Clear();
			}

            // nextTm is read from slot 2 after the list, following the slot order set in reset.
            fld = m_field_list[2];
            nextTm = fld.double_value;

        }
    }
}
