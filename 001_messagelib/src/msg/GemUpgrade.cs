/*
 * Stores uuid in slot 0 and the unsigned number in slot 1, the reverse of declaration order.
 * Serialize fills the slots and encodes. Deserialize resets to empty and zero, decodes, and reads
 * both slots back.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class GemUpgrade:ProtoMessage, IDisposable, IObjectInPool
	{
		public uint number;//number
		public string uuid="";//uuid
		public GemUpgrade()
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
			field.field_type = 3;
			field.uint32_value=0;
			this.number=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GemUpgrade>("GemUpgrade",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].string_value=uuid;
		   m_field_list[1].uint32_value=number;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first means both slots start at empty and zero before decoding.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			uuid = field.string_value;
			field = m_field_list[1];
			number = field.uint32_value;
		}
	}
}
