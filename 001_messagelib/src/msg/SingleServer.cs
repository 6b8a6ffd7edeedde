/*
 * Carries seven ints, a float and three strings through eleven m_field_list slots in field order,
 * with field n at slot n-1; for example leaderName, field 11, is slot 10. Serialize copies every
 * field into its slot and then calls serialize_stream. Deserialize calls reset so all slots start
 * at 0 or "", reads with unserialize_stream, and copies the slots back. WorldServer holds a list
 * of these and disposes them when it resets.
 */
using System;

namespace msg
{
    public class SingleServer : ProtoMessage, IDisposable, IObjectInPool
    {
		public int psId; // field 1
		/// <summary>
		/// sNm and the other strings start as "" rather than null, and reset restores "" in both
		/// the field and its slot.
		/// </summary>
		public string sNm = ""; // field 2
		public int totalLevel; // field 3
		public int activeCount; // field 4
		public int worldLevel; // field 5
		public int boom; // field 6
		/// <summary>
		/// income is the only float and goes through float_value; every other numeric field here
		/// uses int32_value.
		/// </summary>
		public float income; // field 7
		public int superStock; // field 8
		public int index; // field 9
		public string factionName = ""; // field 10
		public string leaderName = ""; // field 11

        public SingleServer()
        {
			// There are eleven slots, indexed 0 to 10. Adding a field means raising this count and
			// extending reset, Serialize and Deserialize with the new slot index together.
			m_field_size = 11;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			psId = 0;
			m_field_list[1].field_type = 7;
			m_field_list[1].string_value = "";
			sNm = "";
			m_field_list[2].field_type = 1;
			m_field_list[2].int32_value = 0;
			totalLevel = 0;
			m_field_list[3].field_type = 1;
			m_field_list[3].int32_value = 0;
			activeCount = 0;
			m_field_list[4].field_type = 1;
			m_field_list[4].int32_value = 0;
			worldLevel = 0;
			m_field_list[5].field_type = 1;
			m_field_list[5].int32_value = 0;
			boom = 0;
			m_field_list[6].field_type = 5;
			m_field_list[6].float_value = 0;
			income = 0;
			m_field_list[7].field_type = 1;
			m_field_list[7].int32_value = 0;
			superStock = 0;
			m_field_list[8].field_type = 1;
			m_field_list[8].int32_value = 0;
			index = 0;
			m_field_list[9].field_type = 7;
			m_field_list[9].string_value = "";
			factionName = "";
			m_field_list[10].field_type = 7;
			m_field_list[10].string_value = "";
			leaderName = "";

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("SingleServer", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    // A field left out here would be written with whatever its slot last held, such as a
		    // value from the previous message serialized with this instance.
		    m_field_list[0].int32_value = psId;
		    m_field_list[1].string_value = sNm;
		    m_field_list[2].int32_value = totalLevel;
		    m_field_list[3].int32_value = activeCount;
		    m_field_list[4].int32_value = worldLevel;
		    m_field_list[5].int32_value = boom;
		    m_field_list[6].float_value = income;
		    m_field_list[7].int32_value = superStock;
		    m_field_list[8].int32_value = index;
		    m_field_list[9].string_value = factionName;
		    m_field_list[10].string_value = leaderName;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            // reset has already zeroed every slot, so a slot the read does not fill gives 0 or ""
            // rather than stale data.
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            psId = fld.int32_value;

            fld = m_field_list[1];
            sNm = fld.string_value;

            fld = m_field_list[2];
            totalLevel = fld.int32_value;

            fld = m_field_list[3];
            activeCount = fld.int32_value;

            fld = m_field_list[4];
            worldLevel = fld.int32_value;

            fld = m_field_list[5];
            boom = fld.int32_value;

            fld = m_field_list[6];
            income = fld.float_value;

            fld = m_field_list[7];
            superStock = fld.int32_value;

            fld = m_field_list[8];
            index = fld.int32_value;

            fld = m_field_list[9];
            factionName = fld.string_value;

            fld = m_field_list[10];
            leaderName = fld.string_value;

        }
    }
}
