/*
 * Pooled wire message carrying one Int32, count, held in slot 0 of the inherited field list.
 * Serialize copies count into the slot before writing. Deserialize resets, reads, then copies the
 * slot back, so a count missing from the stream keeps the zero that reset stored.
 */
using System;
namespace msg
{
	public class ActivityCommitYetiGold:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public Int32 count;
		public ActivityCommitYetiGold()
		{
			m_field_size = 1u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1u;
			field.int32_value = 0;
			this.count = default(Int32);
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityCommitYetiGold>("ActivityCommitYetiGold", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.count;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.count = field.int32_value;
			
		}
	}
}
