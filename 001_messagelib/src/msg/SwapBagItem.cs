/*
 * Three-slot message: swapType and all are signed integers in slots 0 and 2, with the uuid string
 * in slot 1 between them. Serialize moves the fields into those slots and encodes. Deserialize
 * resets, decodes, and reads them back by the same indexes.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class SwapBagItem:ProtoMessage, IDisposable, IObjectInPool
	{
		public int swapType;//swapType
		public string uuid="";//uuid
		public int all;//all
		public SwapBagItem()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1;
			field.int32_value=0;
			this.swapType=0;
			field=m_field_list[1];
			field.field_type = 7;
			field.string_value="";
			this.uuid="";
			field=m_field_list[2];
			field.field_type = 1;
			field.int32_value=0;
			this.all=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<SwapBagItem>("SwapBagItem",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=swapType;
		   m_field_list[1].string_value=uuid;
		   m_field_list[2].int32_value=all;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Reads back by index, so slot 1 gives uuid and slot 2 gives all, matching the writes
			// in Serialize.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			swapType = field.int32_value;
			field = m_field_list[1];
			uuid = field.string_value;
			field = m_field_list[2];
			all = field.int32_value;
		}
	}
}
