/*
 * Carries an int code and two doubles, hp and maxHp, in ProtoField slots 0 to 2. Serialize copies
 * the fields into the slots and writes them. Deserialize resets, decodes, and copies the slots
 * back. Dispose returns the instance to the ProtoFactory pool.
 */
using System;

namespace msg
{
	public class FactionCopyMonster : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public double hp;
		public double maxHp;

		public FactionCopyMonster ()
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
			field.field_type = 6;
			field.double_value = 0;
			hp = 0;

			field = m_field_list [2];
			field.field_type = 6;
			field.double_value = 0;
			maxHp = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<FactionCopyMonster>("FactionCopyMonster", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = code;
			m_field_list [1].double_value = hp;
			m_field_list [2].double_value = maxHp;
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
			hp = field.double_value;

			field = m_field_list [2];
			maxHp = field.double_value;
		}

	}

}
