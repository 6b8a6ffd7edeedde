/*
 * Describes one award entry with a double itemId, two ints and three flags, kept in six slots. It
 * is the element type of the list in ActivityUpdeteJCWish, which disposes these entries back to
 * the pool when it resets. Serialize and Deserialize copy between the public fields and slots 0 to
 * 5 around the base stream calls.
 */
using System;
namespace msg
{
	public class ActivityJCAward : ProtoMessage, IDisposable, IObjectInPool
	{
		public double itemId;

		public int index;

		public int count;

		public bool state;

		public bool bigPrize;

		public bool isPresent;

		public ActivityJCAward()
		{
			this.m_field_size = 6uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			// itemId is the only slot given this type code, and it is set and read through
			// double_value while every other slot here uses int32_value.
			protoField.field_type = 6uL;
			protoField.double_value = 0.0;
			this.itemId = 0.0;
			protoField = this.m_field_list[1];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.index = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.count = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 10uL;
			protoField.int32_value = 0;
			this.state = false;
			protoField = this.m_field_list[4];
			protoField.field_type = 10uL;
			protoField.int32_value = 0;
			this.bigPrize = false;
			protoField = this.m_field_list[5];
			protoField.field_type = 10uL;
			protoField.int32_value = 0;
			this.isPresent = false;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityJCAward>("ActivityJCAward", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].double_value = this.itemId;
			this.m_field_list[1].int32_value = this.index;
			this.m_field_list[2].int32_value = this.count;
			// The three flags are written as 1 for true and 0 for false.
			this.m_field_list[3].int32_value = ((!this.state) ? 0 : 1);
			this.m_field_list[4].int32_value = ((!this.bigPrize) ? 0 : 1);
			this.m_field_list[5].int32_value = ((!this.isPresent) ? 0 : 1);
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.itemId = protoField.double_value;
			protoField = this.m_field_list[1];
			this.index = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.count = protoField.int32_value;
			protoField = this.m_field_list[3];
			// Any non-zero value reads back as true.
			this.state = (protoField.int32_value != 0);
			protoField = this.m_field_list[4];
			this.bigPrize = (protoField.int32_value != 0);
			protoField = this.m_field_list[5];
			this.isPresent = (protoField.int32_value != 0);
		}
	}
}
