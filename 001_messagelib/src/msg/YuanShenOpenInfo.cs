/*
 * Two-int message, code and index, staged through slots 0 and 1 of m_field_list. Serialize copies
 * them in before serialize_stream writes. Deserialize resets both to zero, reads with
 * unserialize_stream, and copies them back, so a slot the read leaves untouched gives zero.
 */
using System;

namespace msg
{
    public class YuanShenOpenInfo : ProtoMessage, IDisposable, IObjectInPool
    {
		public int code; // field 1
		public int index; // field 2

        public YuanShenOpenInfo()
        {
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
			index = 0;

        }
        public void Dispose()
        {
            // Returns this instance to ProtoFactory under the key "YuanShenOpenInfo".
            ProtoFactory.Instance().recycle_instance("YuanShenOpenInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = code;
		    m_field_list[1].int32_value = index;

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
            index = fld.int32_value;

        }
    }
}
