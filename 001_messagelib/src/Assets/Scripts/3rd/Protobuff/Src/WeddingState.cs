/*
 * Pooled message of three int32 values, indexId, state and week, held in slots 0–2 in declaration
 * order. Values move into the slots before serialize_stream and out of them after
 * unserialize_stream.
 */
using System;


namespace msg
{
	public class WeddingState : ProtoMessage, IDisposable, IObjectInPool
	{
		public int indexId;
		public int state;
		public int week;

		public WeddingState():
		base(){
			// Three slots, each typed TYPE_INT32 by reset().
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
			indexId = (int)0;
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			state = (int)0;
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			week = (int)0;
		}

		public void Dispose()
		{
			// WeddingState elements held in a WeddingTime list are recycled through this call when
			// that list's reset() runs.
			ProtoFactory.Instance().recycle_instance("WeddingState", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = indexId;
			m_field_list[1].int32_value = state;
			m_field_list[2].int32_value = week;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			_f = m_field_list[0];
			indexId = _f.int32_value;
			_f = m_field_list[1];
			state = _f.int32_value;
			_f = m_field_list[2];
			week = _f.int32_value;
		}
	}
}
