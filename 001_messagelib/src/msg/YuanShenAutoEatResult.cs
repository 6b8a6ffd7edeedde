/*
 * Result message with code and count as ints and exp as a double, moved through three m_field_list
 * slots. Serialize copies the fields in before serialize_stream writes them. Deserialize resets
 * every slot to zero, reads with unserialize_stream, and then copies the slots back.
 */
using System;

namespace msg
{
    public class YuanShenAutoEatResult : ProtoMessage, IDisposable, IObjectInPool
    {
		public int code; // field 1
		public int count; // field 2
		/// <summary>
		/// Staged in double_value at slot 2, unlike the two int fields.
		/// </summary>
		public double exp; // field 3

        public YuanShenAutoEatResult()
        {
			m_field_size = 3;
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
			count = 0;
			m_field_list[2].field_type = 6;
			m_field_list[2].double_value = 0;
			exp = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("YuanShenAutoEatResult", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = code;
		    m_field_list[1].int32_value = count;
		    m_field_list[2].double_value = exp;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first means a slot the read leaves untouched gives zero.
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            code = fld.int32_value;

            fld = m_field_list[1];
            count = fld.int32_value;

            fld = m_field_list[2];
            exp = fld.double_value;

        }
    }
}
