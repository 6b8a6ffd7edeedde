/*
 * Links a source and a destination object id, both doubles, in a pooled two-field message.
 * Serialize writes srcObjId to slot 0 and destObjId to slot 1, and Deserialize reads them in the
 * same order after reset.
 */
using System;
using msg;

namespace msg
{
	public class Thunderstreak : ProtoMessage, IDisposable, IObjectInPool
	{
		public double srcObjId;
		public double destObjId;

		public Thunderstreak ()
		{
			m_field_size = 2;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 6;
			field.double_value = 0.0;
			this.srcObjId = 0.0;
			field = m_field_list [1];
			field.field_type = 6;
			field.double_value = 0.0;
			this.destObjId = 0.0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<Thunderstreak> ("Thunderstreak", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.srcObjId;
			m_field_list [1].double_value = this.destObjId;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Reset before reading, so either id the stream does not set comes back as 0.0.
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.srcObjId = field.double_value;
			field = m_field_list [1];
			this.destObjId = field.double_value;
		}

	}
}
