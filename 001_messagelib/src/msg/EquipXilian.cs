/*
 * Holds an unsigned number in slot 0, a text message in slot 1 and a second unsigned amount in
 * slot 2. Serialize moves the public fields into those slots and encodes. Deserialize clears
 * everything, decodes, then reads the slots back in the same index order.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class EquipXilian:ProtoMessage, IDisposable, IObjectInPool
	{
		public uint number;//number
		public string iMsg="";//iMsg
		public uint useDiamond;//useDiamond
		public EquipXilian()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 3;
			field.uint32_value=0;
			this.number=0;
			field=m_field_list[1];
			field.field_type = 7;
			// Strings reset to empty, not null, so an instance whose iMsg is never set still
			// encodes an empty text.
			field.string_value="";
			this.iMsg="";
			field=m_field_list[2];
			field.field_type = 3;
			field.uint32_value=0;
			this.useDiamond=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipXilian>("EquipXilian",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].uint32_value=number;
		   m_field_list[1].string_value=iMsg;
		   m_field_list[2].uint32_value=useDiamond;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			number = field.uint32_value;
			field = m_field_list[1];
			iMsg = field.string_value;
			field = m_field_list[2];
			useDiamond = field.uint32_value;
		}
	}
}
