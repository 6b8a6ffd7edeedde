/*
 * Two integers, type and index, travel through base field slots 0 and 1 with type code 1. The
 * members are the values callers use, and the slots are what the base stream methods work on.
 */
using System;
namespace msg
{
	public class AccumulationAward : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int type;
		public int index;
		public AccumulationAward()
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
			type = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			index = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("AccumulationAward",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			// Members are copied into the slots just before serialize_stream, so changes made to
			// type or index after construction reach the output.
			m_field_list[0].int32_value = type;
			m_field_list[1].int32_value = index;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			type = field.int32_value;
			field = m_field_list[1];
			index = field.int32_value;
		}
	}
}
