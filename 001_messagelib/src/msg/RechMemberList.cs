/*
 * Pairs a flag with a list of RechMember entries in two m_field_list slots. Serialize stores the
 * flag as an int and points slot 1 at memberList before writing. Deserialize resets, reads, turns
 * the int back into a bool, and moves the read entries into memberList.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    public class RechMemberList : ProtoMessage, IDisposable, IObjectInPool
    {
		public bool showWindow; // field 1
		public List<RechMember> memberList = new System.Collections.Generic.List<RechMember>();

        public RechMemberList()
        {
			m_field_size = 2;
            init_fields();
			reset();
        }

        public void reset()
        {
			// The bool is staged in int32_value, with 0 meaning false.
			m_field_list[0].field_type = 10;
			m_field_list[0].int32_value = 0;
			showWindow = false;
			m_field_list[1].field_type = 108;
			m_field_list[1].field_type_name = "RechMember";
			// Each held RechMember is disposed, which passes it to ProtoFactory's
			// recycle_instance, before the list is emptied.
			if(memberList != null && memberList.Count > 0)
			{
				for(int i=0; i<memberList.Count; ++i)
				{
				    memberList[i].Dispose();
				}
				memberList.Clear();
			}
			if(m_field_list[1].object_value == null)
			{
			    m_field_list[1].object_value = memberList;
			}else{
			    (m_field_list[1].object_value as System.Collections.IList).Clear();
			}

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("RechMemberList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = showWindow ? 1 : 0;
		    m_field_list[1].object_value = memberList;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            // Any nonzero value reads as true, so 2 and -1 both give showWindow true.
            showWindow = fld.int32_value == 0 ? false : true;

            fld = m_field_list[1];
            var lst1 = fld.object_value as System.Collections.IList;
            // Nulling the slot makes the next reset link memberList back into it.
            fld.object_value = null;
            if(lst1 != null) {
				for(int i=0; i<lst1.Count; i++) {
				    memberList.Add(lst1[i] as RechMember);
				}
            lst1.Clear();
			}

        }
    }
}
