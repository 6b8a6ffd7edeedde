/*
 * Carries mID in slot 0 and sID in slot 1, both signed, as a pooled two-slot message. Serialize
 * copies them in and encodes. Deserialize resets both to zero, decodes, and copies them out.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class SynthetizeMaterial:ProtoMessage, IDisposable, IObjectInPool
	{
		public int mID;//mID
		public int sID;//sID
		public SynthetizeMaterial()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		public void reset()
		{
			// Returns both the slots and the public fields to zero, so an instance taken from the
			// pool starts blank.
			ProtoField field=m_field_list[0];
			field.field_type = 1;
			field.int32_value=0;
			this.mID=0;
			field=m_field_list[1];
			field.field_type = 1;
			field.int32_value=0;
			this.sID=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<SynthetizeMaterial>("SynthetizeMaterial",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=mID;
		   m_field_list[1].int32_value=sID;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			mID = field.int32_value;
			field = m_field_list[1];
			sID = field.int32_value;
		}
	}
}
