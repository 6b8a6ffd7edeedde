/*
 * A flat message of five ints (code, indexId, index, Count, YuanBao) stored in slots 0 to 4.
 * ActivityBaseData uses it as a nested child and resets or recycles it along with itself. The
 * constructor fixes the slot count at 5 before init_fields and then zeroes everything through
 * reset. Serialize copies the ints into the slots in that order before the base write, and
 * Deserialize does the reverse after resetting.
 */
using System;
namespace msg
{
	public class ActivityGetPay : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;

		public int indexId;

		public int index;

		public int Count;

		public int YuanBao;

		public ActivityGetPay()
		{
			this.m_field_size = 5uL;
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
			this.indexId = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.index = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.Count = 0;
			protoField = this.m_field_list[4];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.YuanBao = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityGetPay>("ActivityGetPay", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].int32_value = this.indexId;
			this.m_field_list[2].int32_value = this.index;
			this.m_field_list[3].int32_value = this.Count;
			this.m_field_list[4].int32_value = this.YuanBao;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting before the base read keeps values from a previous use of this pooled
			// object out of any slot the read does not fill.
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.indexId = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.index = protoField.int32_value;
			protoField = this.m_field_list[3];
			this.Count = protoField.int32_value;
			protoField = this.m_field_list[4];
			this.YuanBao = protoField.int32_value;
		}
	}
}
