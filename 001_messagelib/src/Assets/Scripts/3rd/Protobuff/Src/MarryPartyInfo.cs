/*
 * Pooled message with a repeated MarryParty list in slot 0, plus isToday (int32) and time
 * (double). reset() disposes held MarryParty elements and links list to slot 0. Deserialize copies
 * the elements out of the list the read left in the slot, then detaches the slot.
 */
using System.Collections;
using System;

using System.Collections.Generic;

namespace msg
{
	public class MarryPartyInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<MarryParty> list = new List<MarryParty>();
		public int isToday;
		public double time;

		public MarryPartyInfo():
		base(){
			m_field_size = 3;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_REPEATED_STRUCT;
			_f.field_type_name = "MarryParty";
			// Example: with two parties held, both are disposed to the factory, then list.Count
			// becomes 0.
			if (list != null && list.Count > 0)
			{
				for (int i = 0; i < list.Count; i++)
				{
					list[i].Dispose();
				}
				list.Clear();
			}
			if (_f.object_value == null)
			{
				_f.object_value = list;
			}
			else
			{
				(_f.object_value as IList).Clear();
			}
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			isToday = (int)0;
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			time = (double)0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("MarryPartyInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			// Needed because Deserialize nulls slot 0.
			m_field_list[0].object_value = list;
			m_field_list[1].int32_value = isToday;
			m_field_list[2].double_value = time;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			IList _list = null;
			_f = m_field_list[0];
			_list = _f.object_value as IList;
			// Detaching the slot makes the next reset() link slot 0 back to list instead of
			// clearing the read-side list.
			_f.object_value = null;
			if (_list != null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					list.Add(_list[i] as MarryParty);
				}
				_list.Clear();
			}
			_f = m_field_list[1];
			isToday = _f.int32_value;
			_f = m_field_list[2];
			time = _f.double_value;
		}
	}
}
