/*
 * Names an item by uuid in slot 0, with a signed count in slot 1. Serialize writes both and
 * encodes. Deserialize resets them to empty and zero, decodes, and copies them back.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class UseItem:ProtoMessage, IDisposable, IObjectInPool
	{
		public string uuid="";//uuid
		public int count;//count
		public UseItem()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 7;
			field.string_value="";
			this.uuid="";
			field=m_field_list[1];
			field.field_type = 1;
			field.int32_value=0;
			this.count=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<UseItem>("UseItem",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].string_value=uuid;
		   m_field_list[1].int32_value=count;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			// Both values come back from the slot indexes Serialize wrote: uuid from 0 and count
			// from 1.
			field = m_field_list[0];
			uuid = field.string_value;
			field = m_field_list[1];
			count = field.int32_value;
		}
	}
}
