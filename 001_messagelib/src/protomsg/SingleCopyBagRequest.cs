/*
 * Carries one int, mapId, in slot 0. It is written by Serialize, restored by Deserialize, and
 * zeroed by reset.
 */
using System;

namespace msg
{
	public class SingleCopyBagRequest : ProtoMessage, IDisposable, IObjectInPool
	{
		public int mapId;

		public SingleCopyBagRequest ()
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
			mapId = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<SingleCopyBagRequest>("SingleCopyBagRequest", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = mapId;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Zeroing first means an unset slot reads back as 0.
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			mapId = field.int32_value;
		}
	}

}
