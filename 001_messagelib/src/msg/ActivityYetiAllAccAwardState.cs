/*
 * Pooled message holding two Int32 values, index and state, in slots 0 and 1. Serialize copies
 * them into the slots before writing, and Deserialize copies them back after reading.
 */
using System;
namespace msg
{
	public class ActivityYetiAllAccAwardState:ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// [DefaultValue = false]
		/// </summary>
		public Int32 index;
		/// <summary>
		/// [DefaultValue = false]
		///  奖励领取
		/// </summary>
		public Int32 state;
		public ActivityYetiAllAccAwardState()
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
			this.index = default(Int32);
			
			field = m_field_list[1];
			field.field_type = 1u;
			field.int32_value = 0;
			this.state = default(Int32);
			
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityYetiAllAccAwardState>("ActivityYetiAllAccAwardState", this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.index;
			m_field_list[1].int32_value = this.state;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset zeroes both slots first, so a value missing from the stream becomes 0 rather
			// than keeping the previous message's value.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			this.index = field.int32_value;
			
			field = m_field_list[1];
			this.state = field.int32_value;
			
		}
	}
}
