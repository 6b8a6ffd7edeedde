/*
 * Carries three ints, code, layer and pass, in ProtoField slots 0 to 2. Serialize copies them into
 * the slots before serialize_stream writes them. Deserialize resets, decodes, and copies the slots
 * back. Dispose returns the instance to the ProtoFactory pool.
 */
using System;

namespace msg
{
	public class FayinTowerCopyInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int layer;
		public int pass;

		public FayinTowerCopyInfo ()
		{
			m_field_size = 3;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			code = 0;

			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			layer = 0;

			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			pass = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<FayinTowerCopyInfo>("FayinTowerCopyInfo", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = code;
			m_field_list [1].int32_value = layer;
			m_field_list [2].int32_value = pass;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Zeroing first means an unset slot reads back as 0, not as a leftover value.
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			code = field.int32_value;

			field = m_field_list [1];
			layer = field.int32_value;

			field = m_field_list [2];
			pass = field.int32_value;
		}

	}

}
