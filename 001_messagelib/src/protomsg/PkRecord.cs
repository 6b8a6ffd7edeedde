/*
 * Carries a tm double, a name string, an objId double and four ints (active, result, rank,
 * oldRank) in slots 0 to 6. reset zeroes the numbers and sets both the string slot and name to the
 * empty string. Serialize copies the fields into the slots and writes them. Deserialize resets,
 * decodes, and copies each slot back. Instances are pooled through ProtoFactory.
 */
using System;

namespace msg
{
	public class PkRecord : ProtoMessage, IDisposable, IObjectInPool
	{
		public double tm;
		public string name = "";
		public double objId;
		public int active;
		public int result;
		public int rank;
		public int oldRank;

		public PkRecord ()
		{
			m_field_size = 7;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 6;
			field.double_value = 0;
			tm = 0;

			field = m_field_list [1];
			// The string slot uses type code 7 with string_value; resetting it to an empty string
			// keeps name non-null after a reset.
			field.field_type = 7;
			field.string_value = "";
			name = "";

			field = m_field_list [2];
			field.field_type = 6;
			field.double_value = 0;
			objId = 0;

			field = m_field_list [3];
			field.field_type = 1;
			field.int32_value = 0;
			active = 0;

			field = m_field_list [4];
			field.field_type = 1;
			field.int32_value = 0;
			result = 0;

			field = m_field_list [5];
			field.field_type = 1;
			field.int32_value = 0;
			rank = 0;

			field = m_field_list [6];
			field.field_type = 1;
			field.int32_value = 0;
			oldRank = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<PkRecord>("PkRecord", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = tm;
			m_field_list [1].string_value = name;
			m_field_list [2].double_value = objId;
			m_field_list [3].int32_value = active;
			m_field_list [4].int32_value = result;
			m_field_list [5].int32_value = rank;
			m_field_list [6].int32_value = oldRank;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Resetting before decoding means unset numeric slots read back as 0 and an unset name
			// as the empty string.
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			tm = field.double_value;

			field = m_field_list [1];
			name = field.string_value;

			field = m_field_list [2];
			objId = field.double_value;

			field = m_field_list [3];
			active = field.int32_value;

			field = m_field_list [4];
			result = field.int32_value;

			field = m_field_list [5];
			rank = field.int32_value;

			field = m_field_list [6];
			oldRank = field.int32_value;
		}

	}

}
