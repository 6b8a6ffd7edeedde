/*
 * Carries two signed integers through a two-slot field list. Serialize copies starCount and
 * strongLevel into slots 0 and 1 and then encodes. Deserialize resets, decodes and copies both
 * slots back. Instances are taken from and returned to the ProtoFactory pool.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class BagExtendParam:ProtoMessage, IDisposable, IObjectInPool
	{
		public int starCount;//starCount
		public int strongLevel;//strongLevel
		public BagExtendParam()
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
			this.starCount=0;
			field=m_field_list[1];
			field.field_type = 1;
			field.int32_value=0;
			this.strongLevel=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<BagExtendParam>("BagExtendParam",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=starCount;
		   m_field_list[1].int32_value=strongLevel;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first puts both slots at zero, so a pooled instance starts blank before
			// decoding refills them.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			starCount = field.int32_value;
			field = m_field_list[1];
			strongLevel = field.int32_value;
		}
	}
}
