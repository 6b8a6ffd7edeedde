/*
 * Wraps a list of YuanShenInfo entries in one m_field_list slot whose element type is named by the
 * string "YuanShenInfo". Serialize points the slot at list and writes. Deserialize resets, reads,
 * and moves the read entries into list.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    public class YuanShenPanelInfo : ProtoMessage, IDisposable, IObjectInPool
    {
		public List<YuanShenInfo> list = new System.Collections.Generic.List<YuanShenInfo>();

        public YuanShenPanelInfo()
        {
			m_field_size = 1;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 108;
			m_field_list[0].field_type_name = "YuanShenInfo";
			// Entries are disposed before the list is cleared, which hands each to ProtoFactory's
			// recycle_instance.
			if(list != null && list.Count > 0)
			{
				for(int i=0; i<list.Count; ++i)
				{
				    list[i].Dispose();
				}
				list.Clear();
			}
			if(m_field_list[0].object_value == null)
			{
			    m_field_list[0].object_value = list;
			}else{
			    (m_field_list[0].object_value as System.Collections.IList).Clear();
			}

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("YuanShenPanelInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].object_value = list;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            var lst0 = fld.object_value as System.Collections.IList;
            // Nulling the slot makes the next reset link list back into it.
            fld.object_value = null;
            if(lst0 != null) {
				for(int i=0; i<lst0.Count; i++) {
				    // The as cast adds null for any entry that is not a YuanShenInfo.
				    list.Add(lst0[i] as YuanShenInfo);
				}
            lst0.Clear();
			}

        }
    }
}
