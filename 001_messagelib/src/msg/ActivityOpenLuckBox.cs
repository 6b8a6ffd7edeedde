/*
 * Returns a result code, a YuanBao amount and a nested ActivityLuckBoxDateInfo snapshot in three
 * slots. The slot order is code, YuanBao, then BaseDate, which differs from the declaration order,
 * so the wire order follows the slot index and not the field layout.
 */
using System;
namespace msg
{
	public class ActivityOpenLuckBox : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;

		public ActivityLuckBoxDateInfo BaseDate = ProtoFactory.Instance().create_instance("ActivityLuckBoxDateInfo") as ActivityLuckBoxDateInfo;

		public int YuanBao;

		public ActivityOpenLuckBox()
		{
			this.m_field_size = 3uL;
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
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.YuanBao = 0;
			// The nested message is reset in place, which also resets its two ActivityAddUpInfo
			// children; if BaseDate is null, a new one is taken from ProtoFactory.
			protoField = this.m_field_list[2];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityLuckBoxDateInfo";
			if (this.BaseDate != null)
			{
				this.BaseDate.reset();
			}
			else
			{
				this.BaseDate = (ProtoFactory.Instance().create_instance("ActivityLuckBoxDateInfo") as ActivityLuckBoxDateInfo);
			}
			protoField.object_value = this.BaseDate;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityOpenLuckBox>("ActivityOpenLuckBox", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].int32_value = this.YuanBao;
			this.m_field_list[2].object_value = this.BaseDate;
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
			this.YuanBao = protoField.int32_value;
			protoField = this.m_field_list[2];
			// The previous snapshot is recycled before the decoded one is adopted and the slot is
			// cleared.
			if (this.BaseDate != null)
			{
				this.BaseDate.Dispose();
			}
			this.BaseDate = (protoField.object_value as ActivityLuckBoxDateInfo);
			protoField.object_value = null;
		}
	}
}
