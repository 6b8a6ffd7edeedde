/*
 * Pooled message holding a week number and a repeated WeddingState list in slot 1. reset()
 * disposes each held WeddingState and links stateList to slot 1. Deserialize copies the read
 * elements into stateList and detaches the slot, which is why Serialize re-links it.
 */
using System.Collections;
using System;

using System.Collections.Generic;

namespace msg
{
	public class WeddingTime : ProtoMessage, IDisposable, IObjectInPool
	{
		public int week;
		public List<WeddingState> stateList = new List<WeddingState>();

		public WeddingTime():
		base(){
			m_field_size = 2;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			week = (int)0;
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_REPEATED_STRUCT;
			_f.field_type_name = "WeddingState";
			// The null and Count checks skip the dispose loop for an empty list; a list of 7
			// states gives 7 Dispose calls before Clear.
			if (stateList != null && stateList.Count > 0)
			{
				for (int i = 0; i < stateList.Count; i++)
				{
					stateList[i].Dispose();
				}
				stateList.Clear();
			}
			if (_f.object_value == null)
			{
				_f.object_value = stateList;
			}
			else
			{
				(_f.object_value as IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("WeddingTime", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = week;
			m_field_list[1].object_value = stateList;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			IList _list = null;
			_f = m_field_list[0];
			week = _f.int32_value;
			_f = m_field_list[1];
			_list = _f.object_value as IList;
			_f.object_value = null;
			if (_list != null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					// Entries that are not WeddingState become null through the 'as' cast.
					stateList.Add(_list[i] as WeddingState);
				}
				_list.Clear();
			}
		}
	}
}
