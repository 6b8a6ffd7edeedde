/*
 * Carries a single signed index in slot 0. Serialize writes it there and encodes. Deserialize
 * resets it to zero, decodes, and reads slot 0 back.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class SynthetizeTicket:ProtoMessage, IDisposable, IObjectInPool
	{
		public int index;//index
		public SynthetizeTicket()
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
			this.index=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<SynthetizeTicket>("SynthetizeTicket",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=index;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting before decoding means index starts at zero.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			index = field.int32_value;
		}
	}
}
