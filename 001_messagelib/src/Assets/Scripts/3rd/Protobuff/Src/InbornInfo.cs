/*
 * Pooled message with two int32 values and a repeated InbornType list in slot 2. reset() disposes
 * any held InbornType elements and links inbornTypes to the slot. Serialize re-links the list
 * before writing. Deserialize moves the elements the read left in the slot into inbornTypes and
 * then detaches the slot.
 */
using System.Collections;
using System;

using System.Collections.Generic;

namespace msg
{
	public class InbornInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int remianPoint;
		public List<InbornType> inbornTypes = new List<InbornType>();

		public InbornInfo():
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
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			remianPoint = (int)0;
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_REPEATED_STRUCT;
			_f.field_type_name = "InbornType";
			// Each element is disposed back to the factory before the list is emptied; e.g. a list
			// of 3 InbornType objects gives 3 Dispose calls and then Count 0.
			if (inbornTypes != null && inbornTypes.Count > 0)
			{
				for (int i = 0; i < inbornTypes.Count; i++)
				{
					inbornTypes[i].Dispose();
				}
				inbornTypes.Clear();
			}
			if (_f.object_value == null)
			{
				_f.object_value = inbornTypes;
			}
			else
			{
				(_f.object_value as IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("InbornInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].int32_value = remianPoint;
			// Deserialize leaves slot 2 null, so the list must be re-linked here before
			// serialize_stream reads the slot.
			m_field_list[2].object_value = inbornTypes;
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
			remianPoint = _f.int32_value;
			_f = m_field_list[2];
			_list = _f.object_value as IList;
			_f.object_value = null;
			if (_list != null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					// The 'as' cast turns any element that is not an InbornType into a null entry
					// rather than throwing.
					inbornTypes.Add(_list[i] as InbornType);
				}
				_list.Clear();
			}
		}
	}
}
