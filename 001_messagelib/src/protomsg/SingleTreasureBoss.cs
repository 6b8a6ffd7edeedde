/*
 * Carries a mapId int, a name string, a tm double, a pass int and an objId double in slots 0 to 4.
 * reset zeroes the numbers and sets name to the empty string. Serialize copies the fields into the
 * slots and writes them. Deserialize resets, decodes, and copies each slot back. Dispose returns
 * the instance to the ProtoFactory pool.
 */
using System;

namespace msg
{
	public class SingleTreasureBoss : ProtoMessage, IDisposable, IObjectInPool
	{
		public int mapId;
		public string name = "";
		public double tm;
		public int pass;
		public double objId;

		public SingleTreasureBoss ()
		{
			m_field_size = 5;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			mapId = 0;

			field = m_field_list [1];
			field.field_type = 7;
			field.string_value = "";
			name = "";

			field = m_field_list [2];
			field.field_type = 6;
			field.double_value = 0;
			tm = 0;

			field = m_field_list [3];
			field.field_type = 1;
			field.int32_value = 0;
			pass = 0;

			field = m_field_list [4];
			field.field_type = 6;
			field.double_value = 0;
			objId = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<SingleTreasureBoss>("SingleTreasureBoss", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = mapId;
			m_field_list [1].string_value = name;
			m_field_list [2].double_value = tm;
			m_field_list [3].int32_value = pass;
			m_field_list [4].double_value = objId;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Resetting before decoding means unset numeric slots read back as 0 and an unset name
			// as the empty string, never a value left from an earlier message.
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			mapId = field.int32_value;

			field = m_field_list [1];
			name = field.string_value;

			field = m_field_list [2];
			tm = field.double_value;

			field = m_field_list [3];
			pass = field.int32_value;

			field = m_field_list [4];
			objId = field.double_value;
		}

	}

}
