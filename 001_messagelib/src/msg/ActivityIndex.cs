/*
 * A single-int message: index sits in slot 0. Serialize copies it in before the base write, and
 * Deserialize copies it out after the reset and the base read.
 */
using System;
namespace msg
{
	public class ActivityIndex : ProtoMessage, IDisposable, IObjectInPool
	{
		public int index;

		public ActivityIndex()
		{
			this.m_field_size = 1uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.index = 0;
		}

		public void Dispose()
		{
			// Returns the object to the ProtoFactory pool; the object is not reset here.
			ProtoFactory.Instance().recycle_instance<ActivityIndex>("ActivityIndex", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.index;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.index = protoField.int32_value;
		}
	}
}
