/*
 * Carries a single unsigned number in a one-slot message. Serialize copies it into slot 0 and
 * encodes. Deserialize resets it to zero, decodes, and copies slot 0 back.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class OpenXilian:ProtoMessage, IDisposable, IObjectInPool
	{
		public uint number;//number
		public OpenXilian()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 3;
			field.uint32_value=0;
			this.number=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<OpenXilian>("OpenXilian",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].uint32_value=number;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Because reset runs first, number starts at zero before the decoded value replaces
			// it.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			number = field.uint32_value;
		}
	}
}
