/*
 * Carries an object id and an integer bossOwner as a pooled two-field message. Values live in
 * public fields. Serialize copies them into the base class slots before writing, and Deserialize
 * resets, reads the slots, then copies them back out.
 */
using System;
using msg;

namespace msg
{
	public class BossDropOwnerInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;
		public int bossOwner;
		public BossDropOwnerInfo ()
		{
			// The slot count is set before init_fields, and reset then indexes slots 0 and 1, so
			// the count must cover both.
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
			this.objId = 0.0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.bossOwner = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<BossDropOwnerInfo> ("BossDropOwnerInfo", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.objId;
			m_field_list [1].int32_value = this.bossOwner;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.objId = field.double_value;
			field = m_field_list [1];
			this.bossOwner = field.int32_value;
		}

	}
}
