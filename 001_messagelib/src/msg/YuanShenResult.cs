/*
 * Two-int result message, code and crit, staged through slots 0 and 1 of m_field_list. Serialize
 * copies them in before serialize_stream writes. Deserialize resets them to zero, reads with
 * unserialize_stream, and copies the slots back.
 */
using System;

namespace msg
{
    public class YuanShenResult : ProtoMessage, IDisposable, IObjectInPool
    {
		public int code; // field 1
		public int crit; // field 2

        public YuanShenResult()
        {
			// Must match the two slots that reset, Serialize and Deserialize use.
			m_field_size = 2;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			code = 0;
			m_field_list[1].field_type = 1;
			m_field_list[1].int32_value = 0;
			crit = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("YuanShenResult", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = code;
		    m_field_list[1].int32_value = crit;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            code = fld.int32_value;

            fld = m_field_list[1];
            crit = fld.int32_value;

        }
    }
}
