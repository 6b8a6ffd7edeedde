/*
 * Pooled ten-field message with int32 serverId, opt and code, four int32 counters (flowerNum,
 * fireNum, likeNum, hotPoint), and string uuid, name and content. Its slot order follows
 * declaration order, 0 through 9. Serialize pushes every field into its slot before
 * serialize_stream. Deserialize resets, reads and pulls every slot back, and Dispose recycles the
 * instance through the factory.
 */
using System;


namespace msg
{
	public class marryOperInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int serverId;
		public string uuid = "";
		public int opt;
		public string name = "";
		public int code;
		public int flowerNum;
		public int fireNum;
		public int likeNum;
		public int hotPoint;
		public string content = "";

		public marryOperInfo():
		base(){
			// Ten slots; reset(), Serialize and Deserialize each touch indices 0–9.
			m_field_size = 10;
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
			name = "";
			_f = m_field_list[4];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			code = (int)0;
			_f = m_field_list[5];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			flowerNum = (int)0;
			_f = m_field_list[6];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			fireNum = (int)0;
			_f = m_field_list[7];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			likeNum = (int)0;
			_f = m_field_list[8];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			hotPoint = (int)0;
			_f = m_field_list[9];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			content = "";
		}

		public void Dispose()
		{
			// Recycling does not clear the fields; a reused instance keeps its old values until
			// reset() runs, as it does at the start of Deserialize.
			ProtoFactory.Instance().recycle_instance("marryOperInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = serverId;
			m_field_list[1].string_value = uuid;
			m_field_list[2].int32_value = opt;
			m_field_list[3].string_value = name;
			// Slots 4–8 are all int32, so mixing up two counter indices here would swap values
			// rather than fail.
			m_field_list[4].int32_value = code;
			m_field_list[5].int32_value = flowerNum;
			m_field_list[6].int32_value = fireNum;
			m_field_list[7].int32_value = likeNum;
			m_field_list[8].int32_value = hotPoint;
			m_field_list[9].string_value = content;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset() comes first so fields and slots start at 0 or empty before
			// unserialize_stream fills the slots.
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
			name = _f.string_value;
			_f = m_field_list[4];
			code = _f.int32_value;
			_f = m_field_list[5];
			flowerNum = _f.int32_value;
			_f = m_field_list[6];
			fireNum = _f.int32_value;
			_f = m_field_list[7];
			likeNum = _f.int32_value;
			_f = m_field_list[8];
			hotPoint = _f.int32_value;
			_f = m_field_list[9];
			content = _f.string_value;
		}
	}
}
