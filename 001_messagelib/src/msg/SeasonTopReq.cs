/*
 * Carries a season number, a time and an objId through three m_field_list slots. Serialize copies
 * season into int32_value and both doubles into double_value before serialize_stream runs.
 * Deserialize resets all three to zero, reads with unserialize_stream, and then copies them back.
 */
using System;

namespace msg
{
    public class SeasonTopReq : ProtoMessage, IDisposable, IObjectInPool
    {
		public int season; // field 1
		public double time; // field 2
		public double objId; // field 3

        public SeasonTopReq()
        {
			// Must equal the number of slots used: reset, Serialize and Deserialize touch slots 0
			// to 2.
			m_field_size = 3;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			season = 0;
			m_field_list[1].field_type = 6;
			m_field_list[1].double_value = 0;
			time = 0;
			m_field_list[2].field_type = 6;
			m_field_list[2].double_value = 0;
			objId = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("SeasonTopReq", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = season;
		    m_field_list[1].double_value = time;
		    m_field_list[2].double_value = objId;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first means a slot the read leaves untouched gives zero instead of an
            // earlier value.
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            season = fld.int32_value;

            fld = m_field_list[1];
            time = fld.double_value;

            fld = m_field_list[2];
            objId = fld.double_value;

        }
    }
}
