/*
 * Three integers, day, state and extraState, map to slots 0, 1 and 2 with type code 1. The message
 * is the element type of Wuxianhaoli.stateList, and that parent's reset disposes it.
 */
using System;
namespace msg
{
	public class HaoliState : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int day;
		public int state;
		public int extraState;
		public HaoliState()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field;
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			day = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			state = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			extraState = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("HaoliState",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = day;
			m_field_list[1].int32_value = state;
			m_field_list[2].int32_value = extraState;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Zeroing first means extraState, for example, stays 0 when the read leaves slot 2 at
			// the value reset wrote, instead of keeping a value from earlier use.
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			day = field.int32_value;
			field = m_field_list[1];
			state = field.int32_value;
			field = m_field_list[2];
			extraState = field.int32_value;
		}
	}
}
