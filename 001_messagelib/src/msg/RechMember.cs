/*
 * Carries two ints and a string through three m_field_list slots. Serialize copies minGold,
 * maxGold and contact into slots 0 to 2 before serialize_stream writes them. Deserialize resets,
 * reads with unserialize_stream, and copies the slots back.
 */
using System;

namespace msg
{
    public class RechMember : ProtoMessage, IDisposable, IObjectInPool
    {
		public int minGold; // field 1
		public int maxGold; // field 2
		/// <summary>
		/// Starts as "" rather than null, and reset restores "" in both the field and slot 2.
		/// </summary>
		public string contact = ""; // field 3

        public RechMember()
        {
			m_field_size = 3;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			minGold = 0;
			m_field_list[1].field_type = 1;
			m_field_list[1].int32_value = 0;
			maxGold = 0;
			m_field_list[2].field_type = 7;
			m_field_list[2].string_value = "";
			contact = "";

        }
        public void Dispose()
        {
            // Returns this instance to ProtoFactory under the key "RechMember".
            ProtoFactory.Instance().recycle_instance("RechMember", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = minGold;
		    m_field_list[1].int32_value = maxGold;
		    m_field_list[2].string_value = contact;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            minGold = fld.int32_value;

            fld = m_field_list[1];
            maxGold = fld.int32_value;

            fld = m_field_list[2];
            contact = fld.string_value;

        }
    }
}
