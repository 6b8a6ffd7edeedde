/*
 * Carries code in slot 0 and copper in slot 1, both signed integers, as a pooled two-slot message.
 * Serialize fills the slots before encoding; Deserialize resets, decodes and reads them back in
 * the same order.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class SoldItem:ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;//code
		public int copper;//copper
		public SoldItem()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		public void reset()
		{
			// Both slots are zeroed here together with the public fields, which keeps each slot in
			// step with its field.
			ProtoField field=m_field_list[0];
			field.field_type = 1;
			field.int32_value=0;
			this.code=0;
			field=m_field_list[1];
			field.field_type = 1;
			field.int32_value=0;
			this.copper=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<SoldItem>("SoldItem",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=code;
		   m_field_list[1].int32_value=copper;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			copper = field.int32_value;
		}
	}
}
