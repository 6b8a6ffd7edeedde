/*
 * Carries five numbers and two strings through seven m_field_list slots kept in field order, so
 * field n sits in slot n-1; for example leaderName, field 7, is slot 6. Serialize copies every
 * field into its slot before serialize_stream writes them. Deserialize first calls reset, so every
 * slot and field starts at 0 or "", then reads with unserialize_stream and copies the slots back.
 */
using System;

namespace msg
{
    public class MineralsRob : ProtoMessage, IDisposable, IObjectInPool
    {
		public int psId; // field 1
		public int boom; // field 2
		public float income; // field 3
		public int superStock; // field 4
		public int index; // field 5
		/// <summary>
		/// The strings default to "" rather than null, and reset restores "" in both the field and
		/// its slot.
		/// </summary>
		public string factionName = ""; // field 6
		public string leaderName = ""; // field 7

        public MineralsRob()
        {
			m_field_size = 7;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			psId = 0;
			m_field_list[1].field_type = 1;
			m_field_list[1].int32_value = 0;
			boom = 0;
			// income is staged in float_value, not int32_value, and its slot gets a different type
			// code from the int slots.
			m_field_list[2].field_type = 5;
			m_field_list[2].float_value = 0;
			income = 0;
			m_field_list[3].field_type = 1;
			m_field_list[3].int32_value = 0;
			superStock = 0;
			m_field_list[4].field_type = 1;
			m_field_list[4].int32_value = 0;
			index = 0;
			m_field_list[5].field_type = 7;
			m_field_list[5].string_value = "";
			factionName = "";
			m_field_list[6].field_type = 7;
			m_field_list[6].string_value = "";
			leaderName = "";

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("MineralsRob", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    // Every field is copied in here; a field left out would be written with whatever its
		    // slot last held.
		    m_field_list[0].int32_value = psId;
		    m_field_list[1].int32_value = boom;
		    m_field_list[2].float_value = income;
		    m_field_list[3].int32_value = superStock;
		    m_field_list[4].int32_value = index;
		    m_field_list[5].string_value = factionName;
		    m_field_list[6].string_value = leaderName;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            psId = fld.int32_value;

            fld = m_field_list[1];
            boom = fld.int32_value;

            fld = m_field_list[2];
            income = fld.float_value;

            fld = m_field_list[3];
            superStock = fld.int32_value;

            fld = m_field_list[4];
            index = fld.int32_value;

            fld = m_field_list[5];
            factionName = fld.string_value;

            fld = m_field_list[6];
            leaderName = fld.string_value;

        }
    }
}
