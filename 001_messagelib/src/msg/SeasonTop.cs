/*
 * Carries two ints, three strings and three doubles through eight m_field_list slots kept in field
 * order, with field n at slot n-1; for example objId, field 8, is slot 7. Serialize copies each
 * field into its slot and calls serialize_stream. Deserialize calls reset first, so every slot
 * starts at 0 or "", then reads with unserialize_stream and copies the slots back.
 */
using System;

namespace msg
{
    public class SeasonTop : ProtoMessage, IDisposable, IObjectInPool
    {
		public int index; // field 1
		/// <summary>
		/// The strings start as "" rather than null, and reset puts "" back in both the field and
		/// its slot.
		/// </summary>
		public string name = ""; // field 2
		public int occ; // field 3
		/// <summary>
		/// force, score and objId are doubles, so they go through double_value, not int32_value.
		/// </summary>
		public double force; // field 4
		public string platform = ""; // field 5
		public string serverName = ""; // field 6
		public double score; // field 7
		public double objId; // field 8

        public SeasonTop()
        {
			m_field_size = 8;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			index = 0;
			m_field_list[1].field_type = 7;
			m_field_list[1].string_value = "";
			name = "";
			m_field_list[2].field_type = 1;
			m_field_list[2].int32_value = 0;
			occ = 0;
			m_field_list[3].field_type = 6;
			m_field_list[3].double_value = 0;
			force = 0;
			m_field_list[4].field_type = 7;
			m_field_list[4].string_value = "";
			platform = "";
			m_field_list[5].field_type = 7;
			m_field_list[5].string_value = "";
			serverName = "";
			m_field_list[6].field_type = 6;
			m_field_list[6].double_value = 0;
			score = 0;
			m_field_list[7].field_type = 6;
			m_field_list[7].double_value = 0;
			objId = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("SeasonTop", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    // All eight fields are copied before writing; a field missed here would be written
		    // with its slot's previous value.
		    m_field_list[0].int32_value = index;
		    m_field_list[1].string_value = name;
		    m_field_list[2].int32_value = occ;
		    m_field_list[3].double_value = force;
		    m_field_list[4].string_value = platform;
		    m_field_list[5].string_value = serverName;
		    m_field_list[6].double_value = score;
		    m_field_list[7].double_value = objId;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            // reset has already run, so a slot the read leaves untouched yields its 0 or ""
            // default instead of a value left from an earlier message.
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            index = fld.int32_value;

            fld = m_field_list[1];
            name = fld.string_value;

            fld = m_field_list[2];
            occ = fld.int32_value;

            fld = m_field_list[3];
            force = fld.double_value;

            fld = m_field_list[4];
            platform = fld.string_value;

            fld = m_field_list[5];
            serverName = fld.string_value;

            fld = m_field_list[6];
            score = fld.double_value;

            fld = m_field_list[7];
            objId = fld.double_value;

        }
    }
}
