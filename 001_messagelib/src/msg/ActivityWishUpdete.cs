/*
 * Carries five ints for a wish update (code, state, score, freeWish, wishCount) in slots 0 to 4.
 * It holds the same counters as ActivityUpdeteJCWish but in a different slot order: state comes
 * second here and fifth there. It also has no award list or flag.
 */
using System;
namespace msg
{
	public class ActivityWishUpdete : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;

		public int state;

		public int score;

		public int freeWish;

		public int wishCount;

		public ActivityWishUpdete()
		{
			// The slot count of 5 must cover the highest index used by reset and Serialize, which
			// is slot 4.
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
			this.state = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.score = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.freeWish = 0;
			protoField = this.m_field_list[4];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.wishCount = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityWishUpdete>("ActivityWishUpdete", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].int32_value = this.state;
			this.m_field_list[2].int32_value = this.score;
			this.m_field_list[3].int32_value = this.freeWish;
			this.m_field_list[4].int32_value = this.wishCount;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// The reset comes before the read so a slot the base read leaves alone comes out as 0,
			// not as a value from the object's earlier pooled use.
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.state = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.score = protoField.int32_value;
			protoField = this.m_field_list[3];
			this.freeWish = protoField.int32_value;
			protoField = this.m_field_list[4];
			this.wishCount = protoField.int32_value;
		}
	}
}
