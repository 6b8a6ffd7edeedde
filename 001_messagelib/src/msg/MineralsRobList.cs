/*
 * Wraps a list of MineralsRob entries in one m_field_list slot whose element type is named by the
 * string "MineralsRob". Serialize points the slot at robList and writes. Deserialize resets,
 * reads, and then moves the read entries into robList.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    public class MineralsRobList : ProtoMessage, IDisposable, IObjectInPool
    {
		public List<MineralsRob> robList = new System.Collections.Generic.List<MineralsRob>();

        public MineralsRobList()
        {
			m_field_size = 1;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 108;
			m_field_list[0].field_type_name = "MineralsRob";
			// Each entry is disposed before the list is cleared, which hands it to ProtoFactory's
			// recycle_instance.
			if(robList != null && robList.Count > 0)
			{
				for(int i=0; i<robList.Count; ++i)
				{
				    robList[i].Dispose();
				}
				robList.Clear();
			}
			if(m_field_list[0].object_value == null)
			{
			    m_field_list[0].object_value = robList;
			}else{
			    (m_field_list[0].object_value as System.Collections.IList).Clear();
			}

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("MineralsRobList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].object_value = robList;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            var lst0 = fld.object_value as System.Collections.IList;
            // Nulling the slot makes the next reset link robList back into it.
            fld.object_value = null;
            if(lst0 != null) {
				for(int i=0; i<lst0.Count; i++) {
				    // The as cast stores null for any entry that is not a MineralsRob.
				    robList.Add(lst0[i] as MineralsRob);
				}
            lst0.Clear();
			}

        }
    }
}
