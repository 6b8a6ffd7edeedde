/*
 * Holds six scalar values and a list of SeasonTop rows in seven m_field_list slots. Slots 0 to 5
 * hold the scalars in field order, and slot 6 holds the list, whose element type is named by the
 * string "SeasonTop". Serialize copies the scalars in and points slot 6 at topList before
 * serialize_stream writes. Deserialize resets, reads with unserialize_stream, copies the scalars
 * out, and moves the read rows into topList.
 */
using System;
using System.Collections.Generic;

namespace msg
{
    public class SeasonTopPanel : ProtoMessage, IDisposable, IObjectInPool
    {
		public int selfIndex; // field 1
		public double score; // field 2
		public int season; // field 3
		public int maxSeason; // field 4
		public double time; // field 5
		public int needUpdate; // field 6
		/// <summary>
		/// Shared with slot 6 by reference while serializing. Deserialize keeps this same list
		/// object and refills it.
		/// </summary>
		public List<SeasonTop> topList = new System.Collections.Generic.List<SeasonTop>();

        public SeasonTopPanel()
        {
			m_field_size = 7;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			selfIndex = 0;
			m_field_list[1].field_type = 6;
			m_field_list[1].double_value = 0;
			score = 0;
			m_field_list[2].field_type = 1;
			m_field_list[2].int32_value = 0;
			season = 0;
			m_field_list[3].field_type = 1;
			m_field_list[3].int32_value = 0;
			maxSeason = 0;
			m_field_list[4].field_type = 6;
			m_field_list[4].double_value = 0;
			time = 0;
			m_field_list[5].field_type = 1;
			m_field_list[5].int32_value = 0;
			needUpdate = 0;
			m_field_list[6].field_type = 108;
			m_field_list[6].field_type_name = "SeasonTop";
			// Held rows are disposed before the list is cleared, which passes each to
			// ProtoFactory's recycle_instance. A row still referenced elsewhere has therefore
			// already been handed back.
			if(topList != null && topList.Count > 0)
			{
				for(int i=0; i<topList.Count; ++i)
				{
				    topList[i].Dispose();
				}
				topList.Clear();
			}
			if(m_field_list[6].object_value == null)
			{
			    m_field_list[6].object_value = topList;
			}else{
			    (m_field_list[6].object_value as System.Collections.IList).Clear();
			}

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("SeasonTopPanel", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = selfIndex;
		    m_field_list[1].double_value = score;
		    m_field_list[2].int32_value = season;
		    m_field_list[3].int32_value = maxSeason;
		    m_field_list[4].double_value = time;
		    m_field_list[5].int32_value = needUpdate;
		    m_field_list[6].object_value = topList;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            selfIndex = fld.int32_value;

            fld = m_field_list[1];
            score = fld.double_value;

            fld = m_field_list[2];
            season = fld.int32_value;

            fld = m_field_list[3];
            maxSeason = fld.int32_value;

            fld = m_field_list[4];
            time = fld.double_value;

            fld = m_field_list[5];
            needUpdate = fld.int32_value;

            fld = m_field_list[6];
            var lst6 = fld.object_value as System.Collections.IList;
            // Nulling the slot makes the next reset link topList back into it.
            fld.object_value = null;
            if(lst6 != null) {
				for(int i=0; i<lst6.Count; i++) {
				    // The as cast adds null for any entry that is not a SeasonTop.
				    topList.Add(lst6[i] as SeasonTop);
				}
            lst6.Clear();
			}

        }
    }
}
