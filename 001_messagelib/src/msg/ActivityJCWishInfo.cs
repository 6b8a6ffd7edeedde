/*
 * Groups a nested ActivityBase with three ints (state, type, freeWish). The nested message takes
 * slot 0 and the ints take slots 1 to 3. reset keeps a single ActivityBase alive by resetting it
 * in place, or takes a new one from ProtoFactory when baseInfo is null. It then points slot 0 at
 * that object so Serialize can pass it to the base writer.
 */
using System;
namespace msg
{
	public class ActivityJCWishInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;

		public int state;

		public int type;

		public int freeWish;

		public ActivityJCWishInfo()
		{
			this.m_field_size = 4uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityBase";
			if (this.baseInfo != null)
			{
				this.baseInfo.reset();
			}
			else
			{
				this.baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase);
			}
			protoField.object_value = this.baseInfo;
			protoField = this.m_field_list[1];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.state = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.type = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.freeWish = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityJCWishInfo>("ActivityJCWishInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].object_value = this.baseInfo;
			this.m_field_list[1].int32_value = this.state;
			this.m_field_list[2].int32_value = this.type;
			this.m_field_list[3].int32_value = this.freeWish;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			// The previous baseInfo goes back to the pool before the decoded object from slot 0
			// replaces it. A value of another type leaves baseInfo null, and the next reset makes
			// a new one. The slot is then nulled so only the field holds the child.
			if (this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			this.baseInfo = (protoField.object_value as ActivityBase);
			protoField.object_value = null;
			protoField = this.m_field_list[1];
			this.state = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.type = protoField.int32_value;
			protoField = this.m_field_list[3];
			this.freeWish = protoField.int32_value;
		}
	}
}
