/*
 * Carries an object id, an integer reliveTired and a double reliveTiredTm as a pooled message.
 * Slots 0 and 2 use the double slot and slot 1 uses the int32 slot. Serialize and Deserialize must
 * use the same slot kind at each index.
 */
using System;
using msg;

namespace msg
{
	public class RelivePanel : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;
		public int reliveTired;
		public double reliveTiredTm;

		public RelivePanel ()
		{
			m_field_size = 3;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 6;
			field.double_value = 0.0;
			this.objId = 0.0;

			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.reliveTired = 0;
			field = m_field_list [2];
			field.field_type = 6;
			field.double_value = 0.0;
			this.reliveTiredTm = 0.0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<RelivePanel> ("RelivePanel", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.objId;
			m_field_list [1].int32_value = this.reliveTired;
			m_field_list [2].double_value = this.reliveTiredTm;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Reset first, so a stream that omits a slot yields zero rather than a value from the
			// pooled object's last use.
			reset ();

			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.objId = field.double_value;
			field = m_field_list [1];
			reliveTired = field.int32_value;
			field = m_field_list [2];
			this.reliveTiredTm = field.double_value;
		}

	}
}
