/*
 * Carries seven int values, code through consumeShouliang, each held in one ProtoField slot
 * numbered 0 to 6 in declaration order. reset zeroes the slots and fields. Serialize copies the
 * fields into the slots and writes them with serialize_stream. Deserialize resets, decodes with
 * unserialize_stream, and copies the slots back. Instances are pooled through ProtoFactory.
 */
using System;

namespace msg
{
	public class FactionCopyInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int open;
		public int bossLv;
		public int times;
		public int totalTimes;
		public int shouliang;
		public int consumeShouliang;

		public FactionCopyInfo ()
		{
			// Seven slots are declared before init_fields, and reset then reads indices 0 to 6.
			m_field_size = 7;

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
			open = 0;

			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			bossLv = 0;

			field = m_field_list [3];
			field.field_type = 1;
			field.int32_value = 0;
			times = 0;

			field = m_field_list [4];
			field.field_type = 1;
			field.int32_value = 0;
			totalTimes = 0;

			field = m_field_list [5];
			field.field_type = 1;
			field.int32_value = 0;
			shouliang = 0;

			field = m_field_list [6];
			field.field_type = 1;
			field.int32_value = 0;
			consumeShouliang = 0;

		}

		public void Dispose ()
		{
			// Dispose does not clear any values itself; clearing happens in reset, which the
			// constructor and Deserialize call.
			ProtoFactory.Instance().recycle_instance<FactionCopyInfo>("FactionCopyInfo", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = code;
			m_field_list [1].int32_value = open;
			m_field_list [2].int32_value = bossLv;
			m_field_list [3].int32_value = times;
			m_field_list [4].int32_value = totalTimes;
			m_field_list [5].int32_value = shouliang;
			m_field_list [6].int32_value = consumeShouliang;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// reset runs before decoding so that any slot the stream leaves unset reads back as 0.
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			code = field.int32_value;

			field = m_field_list [1];
			open = field.int32_value;

			field = m_field_list [2];
			bossLv = field.int32_value;

			field = m_field_list [3];
			times = field.int32_value;

			field = m_field_list [4];
			totalTimes = field.int32_value;

			field = m_field_list [5];
			shouliang = field.int32_value;

			field = m_field_list [6];
			consumeShouliang = field.int32_value;
		}

	}

}
