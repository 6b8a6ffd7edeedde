/*
 * Defines two pooled protocol messages: a flat record of four integers and a wrapper holding two
 * integers plus one nested record. Each class mirrors its public fields into base m_field_list
 * slots. The constructor sizes and fills the slots, and reset zeroes both the fields and the
 * slots. Serialize copies fields into slots before calling serialize_stream, and Deserialize
 * resets, runs unserialize_stream, then copies slots back into fields. Dispose hands the instance
 * to ProtoFactory by its type name string rather than freeing anything.
 */
using System;

namespace msg
{
	public class KaifuKHHumanLevel : ProtoMessage, IDisposable, IObjectInPool
	{
		public int index;
		public int award;
		public int rank;
		public int level;

		public KaifuKHHumanLevel()
		{
			// m_field_size must be set before init_fields and must cover every index reset
			// touches; 4 gives slots 0 to 3 for index, award, rank and level.
			m_field_size = 4ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.index = 0;
			protoField = base.m_field_list[1];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.award = 0;
			protoField = base.m_field_list[2];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.rank = 0;
			protoField = base.m_field_list[3];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.level = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<KaifuKHHumanLevel>("KaifuKHHumanLevel", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.index;
			base.m_field_list[1].int32_value = this.award;
			base.m_field_list[2].int32_value = this.rank;
			base.m_field_list[3].int32_value = this.level;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first means any slot unserialize_stream leaves untouched reads back as 0,
			// not as a value from an earlier use of this instance.
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			this.index = protoField.int32_value;
			protoField = base.m_field_list[1];
			this.award = protoField.int32_value;
			protoField = base.m_field_list[2];
			this.rank = protoField.int32_value;
			protoField = base.m_field_list[3];
			this.level = protoField.int32_value;
		}
	}

	public class KaifuKHLevelInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int state;
		public int tm;
		/// <summary>
		/// C# runs this initializer before the constructor body, so reset already finds a non-null
		/// human and resets it instead of creating a second one.
		/// </summary>
		public KaifuKHHumanLevel human = (ProtoFactory.Instance().create_instance("KaifuKHHumanLevel") as KaifuKHHumanLevel);


		public KaifuKHLevelInfo()
		{
			m_field_size = 3ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.state = 0;
			protoField = base.m_field_list[1];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.tm = 0;
			protoField = base.m_field_list[2];
			protoField.field_type = 8ul;
			protoField.field_type_name = "KaifuKHHumanLevel";
			if (this.human != null)
			{
				this.human.reset();
			}
			else
			{
				this.human = (ProtoFactory.Instance().create_instance("KaifuKHHumanLevel") as KaifuKHHumanLevel);
			}
			protoField.object_value = this.human;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<KaifuKHLevelInfo>("KaifuKHLevelInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.state;
			base.m_field_list[1].int32_value = this.tm;
			base.m_field_list[2].object_value = this.human;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			this.state = protoField.int32_value;
			protoField = base.m_field_list[1];
			this.tm = protoField.int32_value;
			protoField = base.m_field_list[2];
			// The human that reset placed in slot 2 is recycled, then replaced by whatever the
			// stream left in that slot. A value that is not a KaifuKHHumanLevel makes human null
			// through the as cast, and the next reset then creates a fresh one.
			if (this.human != null)
			{
				this.human.Dispose();
			}
			this.human = (protoField.object_value as KaifuKHHumanLevel);
			// Emptying the slot leaves the field as the only holder, and the next reset or
			// Serialize points the slot at this.human again.
			protoField.object_value = null;
		}
	}
}
