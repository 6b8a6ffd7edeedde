/*
 * Pooled message holding two Int32 counters, itemTimes and goldTimes, in slots 0 and 1. Serialize
 * copies both into the slots before writing. Deserialize resets them to 0, reads the stream, and
 * copies the slot values back.
 */
using System;
namespace msg
{
	public class ActivityYetiPersonalCount:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		///  物品提交的次数
		/// </summary>
		public Int32 itemTimes;
		/// <summary>
		/// [DefaultValue = false]
		///  钻石提交的次数
		/// </summary>
		public Int32 goldTimes;
		public ActivityYetiPersonalCount()
		{
			m_field_size = 2u;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1u;
			field.int32_value = 0;
			this.itemTimes = default(Int32);
			
			field = m_field_list[1];
			field.field_type = 1u;
			field.int32_value = 0;
			this.goldTimes = default(Int32);
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiPersonalCount>("ActivityYetiPersonalCount", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.itemTimes;
			m_field_list[1].int32_value = this.goldTimes;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first matters for pooled reuse: a recycled instance would otherwise keep
			// its previous counts for any value the stream leaves out.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.itemTimes = field.int32_value;
			
			field = m_field_list[1];
			this.goldTimes = field.int32_value;
			
		}
	}
}
