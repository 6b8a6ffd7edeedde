/*
 * Pooled fourteen-field message: slots 0–12 hold int32 and string values (server, uuid,
 * occupations, names, counters, stage) and slot 13 holds a repeated list of marryClientOperInfo.
 * reset() zeroes the scalars, disposes every held list element and links list to slot 13.
 * Serialize copies the scalars in and re-links the list before writing. Deserialize resets, reads
 * and copies the scalars out, then moves the elements the read left in slot 13 into list and
 * detaches the slot.
 */
using System.Collections;
using System;

using System.Collections.Generic;

namespace msg
{
	public class marryVideoInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int serverId;
		public string serverName = "";
		public string uuid = "";
		public int code;
		public int groomOcc;
		public int brideOcc;
		public string groomName = "";
		public string brideName = "";
		public int flowerNum;
		public int fireNum;
		public int likeNum;
		public int hotPoint;
		public int stage;
		public List<marryClientOperInfo> list = new List<marryClientOperInfo>();

		public marryVideoInfo():
		base(){
			// Fourteen slots, 0–13; the repeated field is the last one.
			m_field_size = 14;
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
			serverName = "";
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			uuid = "";
			_f = m_field_list[3];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			code = (int)0;
			_f = m_field_list[4];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			groomOcc = (int)0;
			_f = m_field_list[5];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			brideOcc = (int)0;
			_f = m_field_list[6];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			groomName = "";
			_f = m_field_list[7];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			brideName = "";
			_f = m_field_list[8];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			flowerNum = (int)0;
			_f = m_field_list[9];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			fireNum = (int)0;
			_f = m_field_list[10];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			likeNum = (int)0;
			_f = m_field_list[11];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			hotPoint = (int)0;
			_f = m_field_list[12];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			stage = (int)0;
			_f = m_field_list[13];
			_f.field_type = Descriptor.TYPE_REPEATED_STRUCT;
			_f.field_type_name = "marryClientOperInfo";
			// The null and Count checks skip disposal for an empty list; with 5 operations held, 5
			// marryClientOperInfo objects are recycled and Count drops to 0.
			if (list != null && list.Count > 0)
			{
				for (int i = 0; i < list.Count; i++)
				{
					list[i].Dispose();
				}
				list.Clear();
			}
			// When the slot is empty, as after Deserialize, it is linked to list; otherwise
			// whatever list it holds is cleared.
			if (_f.object_value == null)
			{
				_f.object_value = list;
			}
			else
			{
				(_f.object_value as IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("marryVideoInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = serverId;
			m_field_list[1].string_value = serverName;
			m_field_list[2].string_value = uuid;
			m_field_list[3].int32_value = code;
			m_field_list[4].int32_value = groomOcc;
			m_field_list[5].int32_value = brideOcc;
			m_field_list[6].string_value = groomName;
			m_field_list[7].string_value = brideName;
			m_field_list[8].int32_value = flowerNum;
			m_field_list[9].int32_value = fireNum;
			m_field_list[10].int32_value = likeNum;
			m_field_list[11].int32_value = hotPoint;
			m_field_list[12].int32_value = stage;
			// Deserialize leaves slot 13 null, so list must be assigned here for serialize_stream
			// to see the operations.
			m_field_list[13].object_value = list;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			IList _list = null;
			_f = m_field_list[0];
			serverId = _f.int32_value;
			_f = m_field_list[1];
			serverName = _f.string_value;
			_f = m_field_list[2];
			uuid = _f.string_value;
			_f = m_field_list[3];
			code = _f.int32_value;
			_f = m_field_list[4];
			groomOcc = _f.int32_value;
			_f = m_field_list[5];
			brideOcc = _f.int32_value;
			_f = m_field_list[6];
			groomName = _f.string_value;
			_f = m_field_list[7];
			brideName = _f.string_value;
			_f = m_field_list[8];
			flowerNum = _f.int32_value;
			_f = m_field_list[9];
			fireNum = _f.int32_value;
			_f = m_field_list[10];
			likeNum = _f.int32_value;
			_f = m_field_list[11];
			hotPoint = _f.int32_value;
			_f = m_field_list[12];
			stage = _f.int32_value;
			_f = m_field_list[13];
			_list = _f.object_value as IList;
			// Detaching slot 13 means the next reset() links it back to list instead of clearing
			// the read-side list.
			_f.object_value = null;
			if (_list != null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					// An entry that is not a marryClientOperInfo is stored as null by the 'as'
					// cast.
					list.Add(_list[i] as marryClientOperInfo);
				}
				// Copying and then clearing moves the elements from the read-side list into list;
				// e.g. 3 entries read give list.Count 3 and _list.Count 0.
				_list.Clear();
			}
		}
	}
}
