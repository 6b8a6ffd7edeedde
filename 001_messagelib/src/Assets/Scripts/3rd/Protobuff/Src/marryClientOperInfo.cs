/*
 * Pooled five-field message: serverId and opt are int32 values in slots 0 and 2, and uuid, content
 * and name are strings in slots 1, 3 and 4. It is also the element type of the repeated list in
 * marryVideoInfo, whose reset() disposes these instances to the factory.
 */
using System;


namespace msg
{
	public class marryClientOperInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int serverId;
		public string uuid = "";
		public int opt;
		public string content = "";
		public string name = "";

		public marryClientOperInfo():
		base(){
			// Five slots, 0–4, in field declaration order.
			m_field_size = 5;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			serverId = (int)0;
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			uuid = "";
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			opt = (int)0;
			_f = m_field_list[3];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			content = "";
			_f = m_field_list[4];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			name = "";
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("marryClientOperInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			// Slot indices must match the types set in reset(): int32 for slots 0 and 2, string
			// for slots 1, 3 and 4.
			m_field_list[0].int32_value = serverId;
			m_field_list[1].string_value = uuid;
			m_field_list[2].int32_value = opt;
			m_field_list[3].string_value = content;
			m_field_list[4].string_value = name;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// Clears fields and slots first, so this pooled instance carries nothing from its
			// previous use into the read.
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			_f = m_field_list[0];
			serverId = _f.int32_value;
			_f = m_field_list[1];
			uuid = _f.string_value;
			_f = m_field_list[2];
			opt = _f.int32_value;
			_f = m_field_list[3];
			content = _f.string_value;
			_f = m_field_list[4];
			name = _f.string_value;
		}
	}
}
