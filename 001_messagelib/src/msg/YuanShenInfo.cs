/*
 * Carries four ints and a double through five m_field_list slots in field order, with field n at
 * slot n-1. YuanShenPanelInfo holds a list of these and disposes them on reset. Serialize copies
 * all fields in before serialize_stream. Deserialize resets to zero, reads with
 * unserialize_stream, and copies the values back.
 */
using System;

namespace msg
{
    public class YuanShenInfo : ProtoMessage, IDisposable, IObjectInPool
    {
		public int index; // field 1
		/// <summary>
		/// isUnlock and canUnlock are plain ints, not bools, so values other than 0 and 1 pass
		/// through unchanged.
		/// </summary>
		public int isUnlock; // field 2
		public int canUnlock; // field 3
		public int level; // field 4
		/// <summary>
		/// exp is the one double, staged in double_value at slot 4.
		/// </summary>
		public double exp; // field 5

        public YuanShenInfo()
        {
			m_field_size = 5;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			index = 0;
			m_field_list[1].field_type = 1;
			m_field_list[1].int32_value = 0;
			isUnlock = 0;
			m_field_list[2].field_type = 1;
			m_field_list[2].int32_value = 0;
			canUnlock = 0;
			m_field_list[3].field_type = 1;
			m_field_list[3].int32_value = 0;
			level = 0;
			m_field_list[4].field_type = 6;
			m_field_list[4].double_value = 0;
			exp = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("YuanShenInfo", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = index;
		    m_field_list[1].int32_value = isUnlock;
		    m_field_list[2].int32_value = canUnlock;
		    m_field_list[3].int32_value = level;
		    m_field_list[4].double_value = exp;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            index = fld.int32_value;

            fld = m_field_list[1];
            isUnlock = fld.int32_value;

            fld = m_field_list[2];
            canUnlock = fld.int32_value;

            fld = m_field_list[3];
            level = fld.int32_value;

            fld = m_field_list[4];
            exp = fld.double_value;

        }
    }
}
