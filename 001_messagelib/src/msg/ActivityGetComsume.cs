/*
 * Wraps a result code and one nested ActivityComsume, with code in slot 0 and Comsume in slot 1.
 * reset reuses the existing child by resetting it, or fetches a new one from ProtoFactory when
 * Comsume is null, and points slot 1 at it.
 */
using System;
namespace msg
{
	public class ActivityGetComsume : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;

		public ActivityComsume Comsume = ProtoFactory.Instance().create_instance("ActivityComsume") as ActivityComsume;

		public ActivityGetComsume()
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
			this.code = 0;
			protoField = this.m_field_list[1];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityComsume";
			if (this.Comsume != null)
			{
				this.Comsume.reset();
			}
			else
			{
				this.Comsume = (ProtoFactory.Instance().create_instance("ActivityComsume") as ActivityComsume);
			}
			protoField.object_value = this.Comsume;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityGetComsume>("ActivityGetComsume", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].object_value = this.Comsume;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = this.m_field_list[1];
			// The old child is recycled before the decoded object takes its place. If the slot
			// holds another type, Comsume stays null until the next reset creates a new one.
			if (this.Comsume != null)
			{
				this.Comsume.Dispose();
			}
			this.Comsume = (protoField.object_value as ActivityComsume);
			protoField.object_value = null;
		}
	}
}
