/*
 * Pooled message that wraps one repeated list of marryVideoInfo in slot 0. reset() disposes held
 * videos and links list to the slot, and Serialize re-links it. Deserialize moves the read
 * elements into list and detaches the slot.
 */
using System.Collections;
using System;

using System.Collections.Generic;

namespace msg
{
	public class marryVideoInfoList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<marryVideoInfo> list = new List<marryVideoInfo>();

		public marryVideoInfoList():
		base(){
			m_field_size = 1;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_REPEATED_STRUCT;
			_f.field_type_name = "marryVideoInfo";
			if (list != null && list.Count > 0)
			{
				for (int i = 0; i < list.Count; i++)
				{
					// Disposing a marryVideoInfo only recycles it; its own list of operations is
					// emptied when its reset() runs.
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
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("marryVideoInfoList", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = list;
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
			// Nulling the slot lets the next reset() re-link it to list.
			_f.object_value = null;
			if (_list != null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					list.Add(_list[i] as marryVideoInfo);
				}
				_list.Clear();
			}
		}
	}
}
