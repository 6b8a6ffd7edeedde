/*
 * Pairs two ints, IndexId in slot 0 and Index in slot 1. Serialize copies them into the slots
 * before the base write, and Deserialize resets, reads, and copies them back out.
 */
using System;
namespace msg
{
	public class ActivityComsume : ProtoMessage, IDisposable, IObjectInPool
	{
		public int IndexId;

		public int Index;

		public ActivityComsume()
		{
			this.m_field_size = 2uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.IndexId = 0;
			protoField = this.m_field_list[1];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.Index = 0;
		}

		public void Dispose()
		{
			// Returns this instance to the ProtoFactory pool; ActivityComsumeUpdate and
			// ActivityGetComsume call this on their children when they reset or replace them.
			ProtoFactory.Instance().recycle_instance<ActivityComsume>("ActivityComsume", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.IndexId;
			this.m_field_list[1].int32_value = this.Index;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.IndexId = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.Index = protoField.int32_value;
		}
	}
}
