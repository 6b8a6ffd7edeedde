/*
 * Pooled three-field message whose slot order differs from field declaration order: code is slot
 * 0, objId (double) is slot 1 and name (string) is slot 2. Serialize, Deserialize and reset all
 * use that slot order.
 */
using System;


namespace msg
{
	public class MarryMeMsg : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public string name = "";
		public double objId;

		public MarryMeMsg():
		base(){
			m_field_size = 3;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			code = (int)0;
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			objId = (double)0;
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			name = "";
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("MarryMeMsg", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			// Slot indices here must match the types reset() assigned; e.g. objId goes to slot 1
			// as TYPE_DOUBLE, not slot 2.
			m_field_list[0].int32_value = code;
			m_field_list[1].double_value = objId;
			m_field_list[2].string_value = name;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			_f = m_field_list[0];
			code = _f.int32_value;
			_f = m_field_list[1];
			objId = _f.double_value;
			_f = m_field_list[2];
			name = _f.string_value;
		}
	}
}
