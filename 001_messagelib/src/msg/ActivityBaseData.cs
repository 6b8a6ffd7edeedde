/*
 * Carries three int counts plus a nested ActivityGetPay message, mapped onto four slots for the
 * base stream code. The slot order differs from the declaration order: PayCount, Return and Number
 * take slots 0 to 2 and PayData takes slot 3, so the wire order follows the slot index. reset
 * keeps one ActivityGetPay object alive, resetting it in place or taking a new one from
 * ProtoFactory when it is null, and points slot 3 at it.
 */
using System;
namespace msg
{
	public class ActivityBaseData : ProtoMessage, IDisposable, IObjectInPool
	{
		public ActivityGetPay PayData = ProtoFactory.Instance().create_instance("ActivityGetPay") as ActivityGetPay;

		public int PayCount;

		public int Return;

		public int Number;

		public ActivityBaseData()
		{
			this.m_field_size = 4uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.PayCount = 0;
			protoField = this.m_field_list[1];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.Return = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.Number = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityGetPay";
			if (this.PayData != null)
			{
				this.PayData.reset();
			}
			else
			{
				this.PayData = (ProtoFactory.Instance().create_instance("ActivityGetPay") as ActivityGetPay);
			}
			protoField.object_value = this.PayData;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityBaseData>("ActivityBaseData", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.PayCount;
			this.m_field_list[1].int32_value = this.Return;
			this.m_field_list[2].int32_value = this.Number;
			this.m_field_list[3].object_value = this.PayData;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.PayCount = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.Return = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.Number = protoField.int32_value;
			protoField = this.m_field_list[3];
			// The previous child goes back to the pool before the decoded one replaces it; if slot
			// 3 holds something other than an ActivityGetPay, the as-cast makes PayData null, and
			// the next reset creates a fresh one.
			if (this.PayData != null)
			{
				this.PayData.Dispose();
			}
			this.PayData = (protoField.object_value as ActivityGetPay);
			// Clearing the slot leaves PayData as the only holder of the child; Serialize and
			// reset point the slot at it again.
			protoField.object_value = null;
		}
	}
}
