/*
 * A single-field pooled message carrying an integer type. reset zeroes it, Serialize copies it to
 * slot 0, and Deserialize reads it back after reset.
 */
using System;
using msg;

namespace msg
{
	public class Relive : ProtoMessage, IDisposable, IObjectInPool
	{
		public int type;

		public Relive ()
		{
			m_field_size = 1;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<Relive> ("Relive", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.type;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Clears the value left from the object's previous pooled use before reading.
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.type = field.int32_value;
		}
	}
}
