/*
 * Pooled two-field message: objId is a double in slot 0 and type is an int32 in slot 1. Both are
 * copied into the slots for Serialize and back out after Deserialize reads the stream.
 */
using System;


namespace msg
{
	public class MarryReqInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;
		public int type;

		public MarryReqInfo():
		base(){
			m_field_size = 2;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			objId = (double)0;
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			type = (int)0;
		}

		public void Dispose()
		{
			// Recycles this instance through the factory; its field values stay as they are until
			// reset() runs.
			ProtoFactory.Instance().recycle_instance("MarryReqInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value = objId;
			m_field_list[1].int32_value = type;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			_f = m_field_list[0];
			objId = _f.double_value;
			_f = m_field_list[1];
			type = _f.int32_value;
		}
	}
}
