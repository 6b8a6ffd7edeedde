/*
 * Stores bagId in slot 0 and count in slot 1, both signed integers, and moves them between the
 * public fields and the slot list. Serialize writes them and encodes; Deserialize zeroes them,
 * decodes and reads them back.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class OpenGrid:ProtoMessage, IDisposable, IObjectInPool
	{
		public int bagId;//bagId
		public int count;//count
		public OpenGrid()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1;
			field.int32_value=0;
			this.bagId=0;
			field=m_field_list[1];
			field.field_type = 1;
			field.int32_value=0;
			this.count=0;
		}
		public void Dispose()
		{
			// Returns this object to the factory pool under its class name instead of freeing it.
			ProtoFactory.Instance().recycle_instance<OpenGrid>("OpenGrid",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=bagId;
		   m_field_list[1].int32_value=count;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			bagId = field.int32_value;
			field = m_field_list[1];
			count = field.int32_value;
		}
	}
}
