/*
 * Holds seven values of an add-up record and moves them to and from a stream through the slot list
 * inherited from ProtoMessage. The constructor sets the slot count to 7 and calls reset, which
 * types each slot and zeroes it along with the matching public field. Serialize copies the fields
 * into slots 0 to 6 and then lets the base class write them. Deserialize resets, lets the base
 * class read into the slots, and then copies the slots back into the fields. Dispose returns the
 * instance to the ProtoFactory pool, so a caller must not keep using it afterwards.
 */
using System;
namespace msg
{
	public class ActivityAddUpInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;

		public int tab;

		public int AddUp;

		public int Number;

		public int RemainCount;

		public bool IsGetAddUp;

		public bool IsGetLuckBox;

		public ActivityAddUpInfo()
		{
			this.m_field_size = 7uL;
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
			this.tab = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.AddUp = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.Number = 0;
			protoField = this.m_field_list[4];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.RemainCount = 0;
			protoField = this.m_field_list[5];
			protoField.field_type = 10uL;
			protoField.int32_value = 0;
			this.IsGetAddUp = false;
			protoField = this.m_field_list[6];
			protoField.field_type = 10uL;
			protoField.int32_value = 0;
			this.IsGetLuckBox = false;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityAddUpInfo>("ActivityAddUpInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].int32_value = this.tab;
			this.m_field_list[2].int32_value = this.AddUp;
			this.m_field_list[3].int32_value = this.Number;
			this.m_field_list[4].int32_value = this.RemainCount;
			// Booleans travel as ints: true is written as 1 and false as 0.
			this.m_field_list[5].int32_value = ((!this.IsGetAddUp) ? 0 : 1);
			this.m_field_list[6].int32_value = ((!this.IsGetLuckBox) ? 0 : 1);
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first means a slot the base read does not fill keeps the zero set here,
			// not a value left over from an earlier pooled use.
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.tab = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.AddUp = protoField.int32_value;
			protoField = this.m_field_list[3];
			this.Number = protoField.int32_value;
			protoField = this.m_field_list[4];
			this.RemainCount = protoField.int32_value;
			protoField = this.m_field_list[5];
			// Any non-zero int reads back as true, so a 2 in this slot also gives true.
			this.IsGetAddUp = (protoField.int32_value != 0);
			protoField = this.m_field_list[6];
			this.IsGetLuckBox = (protoField.int32_value != 0);
		}
	}
}
