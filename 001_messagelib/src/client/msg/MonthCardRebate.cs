/*
 * Message of two integers, index and state, in slots 0 and 1 with type code 1. It is used as an
 * element of MonthCardInfo.rebates.
 */
using System;
namespace msg
{
	public class MonthCardRebate : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int index;
		public int state;
		public MonthCardRebate()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field;
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			index = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			state = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("MonthCardRebate",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = state;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset before reading clears what a reused instance held, so unset slots yield 0
			// rather than the values from its last use.
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			state = field.int32_value;
		}
	}
}
