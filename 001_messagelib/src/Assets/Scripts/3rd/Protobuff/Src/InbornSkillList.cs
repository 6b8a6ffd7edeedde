/*
 * Pooled message carrying one repeated int32 list in slot 0. Unlike the struct lists, Deserialize
 * adopts the slot's List<int> object as list instead of copying elements.
 */
using System.Collections;
using System;

using System.Collections.Generic;

namespace msg
{
	public class InbornSkillList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<int> list = new List<int>();

		public InbornSkillList():
		base(){
			m_field_size = 1;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_REPEATED_INT32;
			list.Clear();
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
			ProtoFactory.Instance().recycle_instance("InbornSkillList", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			// Re-links the list because Deserialize leaves slot 0 null.
			m_field_list[0].object_value = list;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			_f = m_field_list[0];
			// If the slot holds null or anything other than a List<int>, list becomes null here.
			list = _f.object_value as List<int>;
			_f.object_value = null;
		}
	}
}
