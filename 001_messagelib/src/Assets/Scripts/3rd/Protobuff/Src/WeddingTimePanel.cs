/*
 * Pooled message with a code and a repeated WeddingTime list in slot 1; each WeddingTime in turn
 * holds a WeddingState list. reset() disposes held WeddingTime elements. Deserialize moves the
 * read elements into list and detaches slot 1.
 */
using System.Collections;
using System;

using System.Collections.Generic;

namespace msg
{
	public class WeddingTimePanel : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public List<WeddingTime> list = new List<WeddingTime>();

		public WeddingTimePanel():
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
			code = (int)0;
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_REPEATED_STRUCT;
			_f.field_type_name = "WeddingTime";
			if (list != null && list.Count > 0)
			{
				for (int i = 0; i < list.Count; i++)
				{
					// Each WeddingTime.Dispose only recycles that object; its own stateList is
					// cleared when its reset() runs, not here.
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
			ProtoFactory.Instance().recycle_instance("WeddingTimePanel", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			// Re-linked because Deserialize leaves slot 1 null.
			m_field_list[1].object_value = list;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			IList _list = null;
			_f = m_field_list[0];
			code = _f.int32_value;
			_f = m_field_list[1];
			_list = _f.object_value as IList;
			_f.object_value = null;
			if (_list != null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					list.Add(_list[i] as WeddingTime);
				}
				// After the copy the elements are held in list, and the next reset() disposes
				// them.
				_list.Clear();
			}
		}
	}
}
