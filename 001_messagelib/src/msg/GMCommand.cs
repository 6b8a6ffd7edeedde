/*
 * Pairs a double-valued objId with a command string in a two-slot message. Serialize writes objId
 * to slot 0 and command to slot 1 before encoding. Deserialize resets both to zero and empty,
 * decodes, and copies them back.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class GMCommand:ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;//objId
		public string command="";//command
		public GMCommand()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 6;
			field.double_value=0;
			this.objId=0;
			field=m_field_list[1];
			field.field_type = 7;
			field.string_value="";
			this.command="";
		}
		/// <summary>
		/// Hands this instance back to the factory pool, keyed by its class name, rather than
		/// freeing anything.
		/// </summary>
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<GMCommand>("GMCommand",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].double_value=objId;
		   m_field_list[1].string_value=command;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			objId = field.double_value;
			field = m_field_list[1];
			command = field.string_value;
		}
	}
}
