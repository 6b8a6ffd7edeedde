/*
 * Carries an integer code with current coordinates curX and curY as a pooled three-field message;
 * all three use the int32 slot. Deserialize resets before reading, so a slot the stream leaves
 * unset reads as zero rather than a value from earlier use.
 */
using System;
using msg;

namespace msg
{
	public class InstantMoveResult : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int curX;
		public int curY;

		public InstantMoveResult ()
		{
			m_field_size = 3;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.code = 0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.curX = 0;
			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			this.curY = 0;
		}

		public void Dispose ()
		{
			// Returns the object to the factory pool, so the instance should not be used
			// afterwards.
			ProtoFactory.Instance ().recycle_instance<InstantMoveResult> ("InstantMoveResult", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.code;
			m_field_list [1].int32_value = this.curX;
			m_field_list [2].int32_value = this.curY;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.code = field.int32_value;
			field = m_field_list [1];
			this.curX = field.int32_value;
			field = m_field_list [2];
			this.curY = field.int32_value;
		}

	}
}
