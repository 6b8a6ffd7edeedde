/*
 * Pooled eight-field message held in slots 0 through 7 in declaration order: three strings (uuid,
 * groom, bride), two int32 occupation values, two double times and an int32 stage. Fields are
 * copied into the slots before serialize_stream and back out after unserialize_stream, and reset()
 * zeroes both sides first.
 */
using System;


namespace msg
{
	public class MarryParty : ProtoMessage, IDisposable, IObjectInPool
	{
		public string uuid = "";
		public string groom = "";
		public string bride = "";
		public int groomOcc;
		public int brideOcc;
		public double startTm;
		public double overTm;
		public int stage;

		public MarryParty():
		base(){
			// Matches the eight slots 0–7 that reset(), Serialize and Deserialize index.
			m_field_size = 8;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			uuid = "";
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			groom = "";
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			bride = "";
			_f = m_field_list[3];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			groomOcc = (int)0;
			_f = m_field_list[4];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			brideOcc = (int)0;
			_f = m_field_list[5];
			// startTm and overTm are typed TYPE_DOUBLE, so Serialize writes them through
			// double_value.
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			startTm = (double)0;
			_f = m_field_list[6];
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			overTm = (double)0;
			_f = m_field_list[7];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			stage = (int)0;
		}

		public void Dispose()
		{
			// Recycles the instance without clearing it; reset() runs at the start of Deserialize,
			// not here.
			ProtoFactory.Instance().recycle_instance("MarryParty", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].string_value = uuid;
			m_field_list[1].string_value = groom;
			m_field_list[2].string_value = bride;
			m_field_list[3].int32_value = groomOcc;
			m_field_list[4].int32_value = brideOcc;
			m_field_list[5].double_value = startTm;
			m_field_list[6].double_value = overTm;
			m_field_list[7].int32_value = stage;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset() precedes the read so both fields and slots start from zero or empty values
			// for this pooled instance.
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			_f = m_field_list[0];
			uuid = _f.string_value;
			_f = m_field_list[1];
			groom = _f.string_value;
			_f = m_field_list[2];
			bride = _f.string_value;
			_f = m_field_list[3];
			groomOcc = _f.int32_value;
			_f = m_field_list[4];
			brideOcc = _f.int32_value;
			_f = m_field_list[5];
			startTm = _f.double_value;
			_f = m_field_list[6];
			overTm = _f.double_value;
			_f = m_field_list[7];
			stage = _f.int32_value;
		}
	}
}
