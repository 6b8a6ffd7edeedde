/*
 * Carries a single int, kill, in slot 0. It is written by Serialize, restored by Deserialize, and
 * zeroed by reset.
 */
using System;

namespace msg
{
	public class TelvarelJiePanel : ProtoMessage, IDisposable, IObjectInPool
	{
		public int kill;

		public TelvarelJiePanel ()
		{
			m_field_size = 1;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			kill = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<TelvarelJiePanel>("TelvarelJiePanel", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = kill;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Zeroing first means an unset slot reads back as 0.
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			kill = field.int32_value;
		}

	}

}
