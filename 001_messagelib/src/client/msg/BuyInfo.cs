/*
 * Message of an int index, a double buyTm and an int count in three slots. The double uses type
 * code 6 with double_value, and the two integers use type code 1 with int32_value.
 */
using System;
namespace msg
{
	public class BuyInfo : ProtoMessage,IDisposable,global::IObjectInPool
	{
		public int index;
		public double buyTm;
		public int count;
		public BuyInfo()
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
			index = 0;
			field = m_field_list[1];
			// reset restores slot 1's type code to 6 and zeroes double_value, so buyTm reads 0
			// whenever the stream leaves that slot untouched.
			field.field_type = 6;
			field.double_value = 0;
			buyTm = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			count = 0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("BuyInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].double_value = buyTm;
			m_field_list[2].int32_value = count;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			index = field.int32_value;
			field = m_field_list[1];
			buyTm = field.double_value;
			field = m_field_list[2];
			count = field.int32_value;
		}
	}
}
